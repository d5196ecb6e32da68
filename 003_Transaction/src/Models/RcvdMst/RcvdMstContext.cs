/*
 * Exposes RcvdMst and RcvdDet on a CompanyContext. IssueDet joins the model too, because EF Core
 * includes types reachable through navigations.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.RcvdMst
{
    public class RcvdMstContext : CompanyContext
    {
        public RcvdMstContext()
        {
        }

        public RcvdMstContext(DbContextOptions<RcvdMstContext> options)
            : base(options)
        {
        }

        public RcvdMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<RcvdMst> RcvdMst { get; set; }
        public virtual DbSet<RcvdDet> RcvdDet { get; set; }
    }
}
