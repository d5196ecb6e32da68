/*
 * Exposes ProdMst and ProdDet sets on a CompanyContext, so a header and its lines are queried and
 * saved through one context instance.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.ProdMst
{
    public class ProdMstContext : CompanyContext
    {
        public ProdMstContext()
        {
        }

        public ProdMstContext(DbContextOptions<ProdMstContext> options)
            : base(options)
        {
        }

        public ProdMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<ProdMst> ProdMst { get; set; }
        public virtual DbSet<ProdDet> ProdDet { get; set; }
    }
}
