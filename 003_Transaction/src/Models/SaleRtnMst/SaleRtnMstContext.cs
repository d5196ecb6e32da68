/*
 * Exposes sale return headers, lines, sub-lines and adjustment lines as DbSets over
 * CompanyContext, and each constructor only forwards to the base.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.SaleRtnMst
{
    public class SaleRtnMstContext : CompanyContext
    {
        public SaleRtnMstContext()
        {
        }

        public SaleRtnMstContext(DbContextOptions<SaleRtnMstContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor above, not to this one
        /// with its default, so only an explicit string reaches the base string constructor.
        /// </summary>
        public SaleRtnMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<SaleRtnMst> SaleRtnMst { get; set; }
        public virtual DbSet<SaleRtnDet> SaleRtnDet { get; set; }
        public virtual DbSet<SaleRtnSubDet> SaleRtnSubDet { get; set; }
        public virtual DbSet<SaleRtnAdjDet> SaleRtnAdjDet { get; set; }
    }
}
