/*
 * Configures an EF Core model on SQL Server for the Transaction documents. Each document has a
 * header entity, detail lines and, for several, sub-detail lines, with cascade delete running down
 * that chain and plain foreign keys from a line to the line or header of another document it
 * points to. Derived contexts add the DbSets. The connection comes either from options given to a
 * constructor or from a connection string rewritten to the company catalog, which OnConfiguring
 * applies only when the options name no provider. Once the relationships are set, every DateTime
 * and DateTime? property is typed as SQL Server datetime.
 */
using System;
using System.Linq;
using Liabrary;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models
{
    /// <summary>
    /// Base of the Transaction contexts. Each of them maps the same company tables, so a document
    /// and the challan, order or bill its lines point to are read through one context. The tables
    /// live in the company database GlobalVars.gCurDatabase, the one the screens' SQL names.
    /// </summary>
    public abstract class CompanyContext : DbContext
    {
        /// <summary>
        /// Only the string constructor assigns this field, and being readonly it cannot change
        /// afterwards. After the other two constructors it stays empty, and OnConfiguring reads it
        /// only when the options carry no provider.
        /// </summary>
        private readonly string ConnString = "";

        /// <summary>
        /// Leaves ConnString empty, so with no options passed, OnConfiguring hands UseSqlServer an
        /// empty string.
        /// </summary>
        protected CompanyContext()
        {
        }

        /// <summary>
        /// Options that already call a provider make IsConfigured true, so OnConfiguring leaves
        /// them alone. ConnString, still empty on this path, is never used, and the options alone
        /// decide server and catalog.
        /// </summary>
        protected CompanyContext(DbContextOptions options)
            : base(options)
        {
        }

        /// <summary>
        /// GlobalVars.gCurDatabase is read once here, so the company must be open before
        /// construction.
        /// </summary>
        protected CompanyContext(string CONNSTRING)
        {
            // The builder parses CONNSTRING and replaces only its catalog, while server,
            // credentials and other keys pass through unchanged. A string naming some other
            // Initial Catalog therefore reaches SQL Server pointing at the company database. A
            // string the builder cannot parse throws here in the constructor, not at the first
            // query.
            ConnString = new SqlConnectionStringBuilder(CONNSTRING) { InitialCatalog = GlobalVars.gCurDatabase }.ConnectionString;
        }

        /// <summary>
        /// EF Core calls this on first use of the context, after the constructor has run.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // This test keeps options passed in from being overridden by ConnString.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);
            }
        }

        /// <summary>
        /// Only keys and relationships are set here; table names and non-date column types come
        /// from EF Core conventions on the entity classes and the derived contexts' DbSets.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Headers get only a key; their line collections are wired from the detail side below.
            modelBuilder.Entity<SaleMst.SaleMst>(entity =>
            {
                entity.HasKey(e => e.SaleId);
            });

            modelBuilder.Entity<SaleMst.SaleDet>(entity =>
            {
                entity.HasKey(e => e.SaleDetId);

                // Deleting a SaleMst cascades to its SaleDet rows, and those cascade to SaleSubDet
                // below. Removing a loaded header with its lines and sub-lines therefore marks all
                // three levels deleted on SaveChanges.
                entity.HasOne(d => d.Sale)
                    .WithMany(p => p.SaleDet)
                    .HasForeignKey(d => d.SaleId)
                    .OnDelete(DeleteBehavior.Cascade);

                // These link a bill line to the challan line and order line it refers to.
                // WithMany() with no argument gives SaleChlnDet and SaleOrdDet no collection of
                // bill lines. With no OnDelete, these relationships keep EF Core's default for
                // their key's nullability rather than Cascade.
                entity.HasOne(d => d.SaleChlnDet)
                    .WithMany()
                    .HasForeignKey(d => d.SaleChlnDetId);

                entity.HasOne(d => d.SaleOrdDet)
                    .WithMany()
                    .HasForeignKey(d => d.SaleOrdDetId);
            });

            modelBuilder.Entity<SaleMst.SaleSubDet>(entity =>
            {
                entity.HasKey(e => e.SaleSubDetId);

                entity.HasOne(d => d.SaleDet)
                    .WithMany(p => p.SaleSubDet)
                    .HasForeignKey(d => d.SaleDetId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<SaleChlnMst.SaleChlnMst>(entity =>
            {
                entity.HasKey(e => e.SaleChlnId);
            });

            modelBuilder.Entity<SaleChlnMst.SaleChlnDet>(entity =>
            {
                entity.HasKey(e => e.SaleChlnDetId);

                entity.HasOne(d => d.SaleChln)
                    .WithMany(p => p.SaleChlnDet)
                    .HasForeignKey(d => d.SaleChlnId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<SaleChlnMst.SaleChlnSubDet>(entity =>
            {
                entity.HasKey(e => e.SaleChlnSubDetId);

                entity.HasOne(d => d.SaleChlnDet)
                    .WithMany(p => p.SaleChlnSubDet)
                    .HasForeignKey(d => d.SaleChlnDetId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Orders and inquiries stop at two levels, header and detail, with no sub-detail
            // entity.
            modelBuilder.Entity<SaleOrdMst.SaleOrdMst>(entity =>
            {
                entity.HasKey(e => e.SaleOrdId);
            });

            modelBuilder.Entity<SaleOrdMst.SaleOrdDet>(entity =>
            {
                entity.HasKey(e => e.SaleOrdDetId);

                entity.HasOne(d => d.SaleOrd)
                    .WithMany(p => p.SaleOrdDet)
                    .HasForeignKey(d => d.SaleOrdId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<SaleInqMst.SaleInqMst>(entity =>
            {
                entity.HasKey(e => e.SaleInqId);
            });

            modelBuilder.Entity<SaleInqMst.SaleInqDet>(entity =>
            {
                entity.HasKey(e => e.SaleInqDetId);

                entity.HasOne(d => d.SaleInq)
                    .WithMany(p => p.SaleInqDet)
                    .HasForeignKey(d => d.SaleInqId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<SaleRtnMst.SaleRtnMst>(entity =>
            {
                entity.HasKey(e => e.SaleRtnId);
            });

            modelBuilder.Entity<SaleRtnMst.SaleRtnDet>(entity =>
            {
                entity.HasKey(e => e.SaleRtnDetId);

                entity.HasOne(d => d.SaleRtn)
                    .WithMany(p => p.SaleRtnDet)
                    .HasForeignKey(d => d.SaleRtnId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<SaleRtnMst.SaleRtnSubDet>(entity =>
            {
                entity.HasKey(e => e.SaleRtnSubDetId);

                entity.HasOne(d => d.SaleRtnDet)
                    .WithMany(p => p.SaleRtnSubDet)
                    .HasForeignKey(d => d.SaleRtnDetId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // An adjustment row belongs to its return by cascade. Deleting a return removes its
            // adjustment rows but never the AdjBillMst or sale bill they point to, since those are
            // principals here, not dependents.
            modelBuilder.Entity<SaleRtnMst.SaleRtnAdjDet>(entity =>
            {
                entity.HasKey(e => e.SaleRtnAdjDetId);

                entity.HasOne(d => d.SaleRtn)
                    .WithMany(p => p.SaleRtnAdjDet)
                    .HasForeignKey(d => d.SaleRtnId)
                    .OnDelete(DeleteBehavior.Cascade);

                entity.HasOne(d => d.AdjBill)
                    .WithMany()
                    .HasForeignKey(d => d.AdjBillId);

                entity.HasOne(d => d.Sale)
                    .WithMany()
                    .HasForeignKey(d => d.SaleId);
            });

            // The purchase side repeats the sale side's shape: PurcDet links to PurcChlnDet and
            // PurcOrdDet, and PurcRtnAdjDet links to AdjBill and PurcMst.
            modelBuilder.Entity<PurcMst.PurcMst>(entity =>
            {
                entity.HasKey(e => e.PurcId);
            });

            modelBuilder.Entity<PurcMst.PurcDet>(entity =>
            {
                entity.HasKey(e => e.PurcDetId);

                entity.HasOne(d => d.Purc)
                    .WithMany(p => p.PurcDet)
                    .HasForeignKey(d => d.PurcId)
                    .OnDelete(DeleteBehavior.Cascade);

                entity.HasOne(d => d.PurcChlnDet)
                    .WithMany()
                    .HasForeignKey(d => d.PurcChlnDetId);

                entity.HasOne(d => d.PurcOrdDet)
                    .WithMany()
                    .HasForeignKey(d => d.PurcOrdDetId);
            });

            modelBuilder.Entity<PurcMst.PurcSubDet>(entity =>
            {
                entity.HasKey(e => e.PurcSubDetId);

                entity.HasOne(d => d.PurcDet)
                    .WithMany(p => p.PurcSubDet)
                    .HasForeignKey(d => d.PurcDetId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<PurcChlnMst.PurcChlnMst>(entity =>
            {
                entity.HasKey(e => e.PurcChlnId);
            });

            modelBuilder.Entity<PurcChlnMst.PurcChlnDet>(entity =>
            {
                entity.HasKey(e => e.PurcChlnDetId);

                entity.HasOne(d => d.PurcChln)
                    .WithMany(p => p.PurcChlnDet)
                    .HasForeignKey(d => d.PurcChlnId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<PurcChlnMst.PurcChlnSubDet>(entity =>
            {
                entity.HasKey(e => e.PurcChlnSubDetId);

                entity.HasOne(d => d.PurcChlnDet)
                    .WithMany(p => p.PurcChlnSubDet)
                    .HasForeignKey(d => d.PurcChlnDetId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<PurcOrdMst.PurcOrdMst>(entity =>
            {
                entity.HasKey(e => e.PurcOrdId);
            });

            modelBuilder.Entity<PurcOrdMst.PurcOrdDet>(entity =>
            {
                entity.HasKey(e => e.PurcOrdDetId);

                entity.HasOne(d => d.PurcOrd)
                    .WithMany(p => p.PurcOrdDet)
                    .HasForeignKey(d => d.PurcOrdId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<PurcInqMst.PurcInqMst>(entity =>
            {
                entity.HasKey(e => e.PurcInqId);
            });

            modelBuilder.Entity<PurcInqMst.PurcInqDet>(entity =>
            {
                entity.HasKey(e => e.PurcInqDetId);

                entity.HasOne(d => d.PurcInq)
                    .WithMany(p => p.PurcInqDet)
                    .HasForeignKey(d => d.PurcInqId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<PurcRtnMst.PurcRtnMst>(entity =>
            {
                entity.HasKey(e => e.PurcRtnId);
            });

            modelBuilder.Entity<PurcRtnMst.PurcRtnDet>(entity =>
            {
                entity.HasKey(e => e.PurcRtnDetId);

                entity.HasOne(d => d.PurcRtn)
                    .WithMany(p => p.PurcRtnDet)
                    .HasForeignKey(d => d.PurcRtnId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<PurcRtnMst.PurcRtnSubDet>(entity =>
            {
                entity.HasKey(e => e.PurcRtnSubDetId);

                entity.HasOne(d => d.PurcRtnDet)
                    .WithMany(p => p.PurcRtnSubDet)
                    .HasForeignKey(d => d.PurcRtnDetId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<PurcRtnMst.PurcRtnAdjDet>(entity =>
            {
                entity.HasKey(e => e.PurcRtnAdjDetId);

                entity.HasOne(d => d.PurcRtn)
                    .WithMany(p => p.PurcRtnAdjDet)
                    .HasForeignKey(d => d.PurcRtnId)
                    .OnDelete(DeleteBehavior.Cascade);

                entity.HasOne(d => d.AdjBill)
                    .WithMany()
                    .HasForeignKey(d => d.AdjBillId);

                entity.HasOne(d => d.Purc)
                    .WithMany()
                    .HasForeignKey(d => d.PurcId);
            });

            modelBuilder.Entity<LRLoadMst.LRLoadMst>(entity =>
            {
                entity.HasKey(e => e.LRLoadId);
            });

            modelBuilder.Entity<LRLoadMst.LRLoadDet>(entity =>
            {
                entity.HasKey(e => e.LRLoadDetId);

                entity.HasOne(d => d.LRLoad)
                    .WithMany(p => p.LRLoadDet)
                    .HasForeignKey(d => d.LRLoadId)
                    .OnDelete(DeleteBehavior.Cascade);

                // LR load lines point at whole sale challan and sale bill headers, not at their
                // lines. These keys are separate from the cascade from LRLoadMst.
                entity.HasOne(d => d.SaleChln)
                    .WithMany()
                    .HasForeignKey(d => d.SaleChlnId);

                entity.HasOne(d => d.Sale)
                    .WithMany()
                    .HasForeignKey(d => d.SaleId);
            });

            modelBuilder.Entity<LRUnLoadMst.LRUnLoadMst>(entity =>
            {
                entity.HasKey(e => e.LRUnLoadId);
            });

            modelBuilder.Entity<LRUnLoadMst.LRUnLoadDet>(entity =>
            {
                entity.HasKey(e => e.LRUnLoadDetId);

                entity.HasOne(d => d.LRUnLoad)
                    .WithMany(p => p.LRUnLoadDet)
                    .HasForeignKey(d => d.LRUnLoadId)
                    .OnDelete(DeleteBehavior.Cascade);

                // Unload lines carry only the challan link, with no sale bill reference.
                entity.HasOne(d => d.SaleChln)
                    .WithMany()
                    .HasForeignKey(d => d.SaleChlnId);
            });

            modelBuilder.Entity<ProdMst.ProdMst>(entity =>
            {
                entity.HasKey(e => e.ProdId);
            });

            modelBuilder.Entity<ProdMst.ProdDet>(entity =>
            {
                entity.HasKey(e => e.ProdDetId);

                entity.HasOne(d => d.Prod)
                    .WithMany(p => p.ProdDet)
                    .HasForeignKey(d => d.ProdId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<IssueMst.IssueMst>(entity =>
            {
                entity.HasKey(e => e.IssueId);
            });

            modelBuilder.Entity<IssueMst.IssueDet>(entity =>
            {
                entity.HasKey(e => e.IssueDetId);

                entity.HasOne(d => d.Issue)
                    .WithMany(p => p.IssueDet)
                    .HasForeignKey(d => d.IssueId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<RcvdMst.RcvdMst>(entity =>
            {
                entity.HasKey(e => e.RcvdId);
            });

            modelBuilder.Entity<RcvdMst.RcvdDet>(entity =>
            {
                entity.HasKey(e => e.RcvdDetId);

                entity.HasOne(d => d.Rcvd)
                    .WithMany(p => p.RcvdDet)
                    .HasForeignKey(d => d.RcvdId)
                    .OnDelete(DeleteBehavior.Cascade);

                // A receipt line refers back to an issue line, and IssueDet gets no collection of
                // receipt lines.
                entity.HasOne(d => d.IssueDet)
                    .WithMany()
                    .HasForeignKey(d => d.IssueDetId);
            });

            // AdjBillMst comes from Liabrary's model; registering its key here lets the adjustment
            // rows above navigate to it through this context.
            modelBuilder.Entity<Liabrary.Models.BankMst.AdjBillMst>(entity =>
            {
                entity.HasKey(e => e.AdjBillId);
            });

            // Dates are SQL Server datetime columns, as the screens' SQL converts them.
            foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(t => t.GetProperties())
                .Where(p => p.ClrType == typeof(DateTime) || p.ClrType == typeof(DateTime?)))
            {
                // The loop runs last so it sees each entity type registered above, plus any EF
                // Core added through their navigations. An entity configured after it would keep
                // EF Core's SQL Server default of datetime2. For example, both IssueMst.ChlDt
                // (DateTime?) and any plain DateTime map to datetime.
                property.SetColumnType("datetime");
            }
        }
    }
}
