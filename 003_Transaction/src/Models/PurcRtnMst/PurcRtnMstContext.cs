/*
 * Groups the PurcRtnMst, PurcRtnDet, PurcRtnSubDet and PurcRtnAdjDet sets on a CompanyContext. The
 * constructors add nothing beyond calling the base constructor.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.PurcRtnMst
{
    public class PurcRtnMstContext : CompanyContext
    {
        public PurcRtnMstContext()
        {
        }

        public PurcRtnMstContext(DbContextOptions<PurcRtnMstContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// A bare new PurcRtnMstContext() binds to the parameterless constructor, not to this one
        /// with its default argument.
        /// </summary>
        public PurcRtnMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<PurcRtnMst> PurcRtnMst { get; set; }
        public virtual DbSet<PurcRtnDet> PurcRtnDet { get; set; }
        public virtual DbSet<PurcRtnSubDet> PurcRtnSubDet { get; set; }
        public virtual DbSet<PurcRtnAdjDet> PurcRtnAdjDet { get; set; }
    }
}
