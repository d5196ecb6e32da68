/*
 * Exposes the LRLoadMst and LRLoadDet sets through a CompanyContext subclass, whose constructors
 * take no arguments, typed EF Core options or a connection string, each passed to the base class.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.LRLoadMst
{
    public class LRLoadMstContext : CompanyContext
    {
        public LRLoadMstContext()
        {
        }

        public LRLoadMstContext(DbContextOptions<LRLoadMstContext> options)
            : base(options)
        {
        }

        public LRLoadMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<LRLoadMst> LRLoadMst { get; set; }
        public virtual DbSet<LRLoadDet> LRLoadDet { get; set; }
    }
}
