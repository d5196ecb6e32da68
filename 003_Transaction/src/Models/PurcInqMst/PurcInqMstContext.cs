/*
 * Exposes PurcInqMst and PurcInqDet sets on a CompanyContext.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.PurcInqMst
{
    public class PurcInqMstContext : CompanyContext
    {
        public PurcInqMstContext()
        {
        }

        public PurcInqMstContext(DbContextOptions<PurcInqMstContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// A bare new PurcInqMstContext() binds to the parameterless constructor, because C#
        /// prefers an overload with no omitted optional arguments; this constructor runs when a
        /// string is passed.
        /// </summary>
        public PurcInqMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<PurcInqMst> PurcInqMst { get; set; }
        public virtual DbSet<PurcInqDet> PurcInqDet { get; set; }
    }
}
