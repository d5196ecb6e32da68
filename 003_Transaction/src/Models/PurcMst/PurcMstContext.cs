/*
 * Exposes PurcMst, PurcDet and PurcSubDet sets on a CompanyContext. PurcDet's navigations also
 * bring the PurcChlnDet and PurcOrdDet types into this context's model.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.PurcMst
{
    public class PurcMstContext : CompanyContext
    {
        public PurcMstContext()
        {
        }

        public PurcMstContext(DbContextOptions<PurcMstContext> options)
            : base(options)
        {
        }

        public PurcMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<PurcMst> PurcMst { get; set; }
        public virtual DbSet<PurcDet> PurcDet { get; set; }
        public virtual DbSet<PurcSubDet> PurcSubDet { get; set; }
    }
}
