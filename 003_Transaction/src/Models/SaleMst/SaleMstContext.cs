/*
 * Exposes the SaleMst, SaleDet and SaleSubDet sets on a CompanyContext. Types reachable from
 * SaleDet's navigations, such as SaleChlnDet and SaleOrdDet, join the model by EF Core discovery.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.SaleMst
{
    public class SaleMstContext : CompanyContext
    {
        public SaleMstContext()
        {
        }

        public SaleMstContext(DbContextOptions<SaleMstContext> options)
            : base(options)
        {
        }

        public SaleMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<SaleMst> SaleMst { get; set; }
        public virtual DbSet<SaleDet> SaleDet { get; set; }
        public virtual DbSet<SaleSubDet> SaleSubDet { get; set; }
    }
}
