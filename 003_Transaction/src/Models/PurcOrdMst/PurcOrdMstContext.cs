/*
 * Exposes PurcOrdMst and PurcOrdDet sets on a CompanyContext. The constructors take nothing, typed
 * EF Core options or a connection string, and each passes its input to the base class.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.PurcOrdMst
{
    public class PurcOrdMstContext : CompanyContext
    {
        public PurcOrdMstContext()
        {
        }

        public PurcOrdMstContext(DbContextOptions<PurcOrdMstContext> options)
            : base(options)
        {
        }

        public PurcOrdMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<PurcOrdMst> PurcOrdMst { get; set; }
        public virtual DbSet<PurcOrdDet> PurcOrdDet { get; set; }
    }
}
