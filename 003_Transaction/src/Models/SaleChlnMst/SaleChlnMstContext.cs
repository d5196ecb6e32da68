/*
 * Exposes the SaleChlnMst, SaleChlnDet and SaleChlnSubDet sets on a CompanyContext, one per level
 * of the document tree. The constructors only hand their arguments to the base.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.SaleChlnMst
{
    public class SaleChlnMstContext : CompanyContext
    {
        public SaleChlnMstContext()
        {
        }

        public SaleChlnMstContext(DbContextOptions<SaleChlnMstContext> options)
            : base(options)
        {
        }

        public SaleChlnMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<SaleChlnMst> SaleChlnMst { get; set; }
        public virtual DbSet<SaleChlnDet> SaleChlnDet { get; set; }
        public virtual DbSet<SaleChlnSubDet> SaleChlnSubDet { get; set; }
    }
}
