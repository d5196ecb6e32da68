/*
 * Exposes PurcChlnMst, PurcChlnDet and PurcChlnSubDet sets on a CompanyContext, so all three
 * levels of a PurcChlnMst record can be queried and saved through one context instance and one
 * SaveChanges.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.PurcChlnMst
{
    public class PurcChlnMstContext : CompanyContext
    {
        public PurcChlnMstContext()
        {
        }

        public PurcChlnMstContext(DbContextOptions<PurcChlnMstContext> options)
            : base(options)
        {
        }

        public PurcChlnMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<PurcChlnMst> PurcChlnMst { get; set; }
        public virtual DbSet<PurcChlnDet> PurcChlnDet { get; set; }
        public virtual DbSet<PurcChlnSubDet> PurcChlnSubDet { get; set; }
    }
}
