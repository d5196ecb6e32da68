/*
 * Exposes the SaleInqMst and SaleInqDet sets on a CompanyContext. A bare new SaleInqMstContext()
 * picks the parameterless constructor rather than the string one with its default.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.SaleInqMst
{
    public class SaleInqMstContext : CompanyContext
    {
        public SaleInqMstContext()
        {
        }

        public SaleInqMstContext(DbContextOptions<SaleInqMstContext> options)
            : base(options)
        {
        }

        public SaleInqMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<SaleInqMst> SaleInqMst { get; set; }
        public virtual DbSet<SaleInqDet> SaleInqDet { get; set; }
    }
}
