/*
 * Exposes the SaleOrdMst and SaleOrdDet sets on a CompanyContext, and its constructors only pass
 * their arguments to the base. new SaleOrdMstContext() binds to the parameterless constructor.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.SaleOrdMst
{
    public class SaleOrdMstContext : CompanyContext
    {
        public SaleOrdMstContext()
        {
        }

        public SaleOrdMstContext(DbContextOptions<SaleOrdMstContext> options)
            : base(options)
        {
        }

        public SaleOrdMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<SaleOrdMst> SaleOrdMst { get; set; }
        public virtual DbSet<SaleOrdDet> SaleOrdDet { get; set; }
    }
}
