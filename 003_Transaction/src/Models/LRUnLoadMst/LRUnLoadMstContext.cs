/*
 * Exposes LRUnLoadMst and LRUnLoadDet sets on a CompanyContext. Through LRUnLoadDet's SaleChln
 * navigation, EF Core also discovers SaleChlnMst and adds it to this context's model.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.LRUnLoadMst
{
    public class LRUnLoadMstContext : CompanyContext
    {
        public LRUnLoadMstContext()
        {
        }

        public LRUnLoadMstContext(DbContextOptions<LRUnLoadMstContext> options)
            : base(options)
        {
        }

        public LRUnLoadMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<LRUnLoadMst> LRUnLoadMst { get; set; }
        public virtual DbSet<LRUnLoadDet> LRUnLoadDet { get; set; }
    }
}
