/*
 * EF Core context for BankMst, BankDet, AdjBillMst and AccMst. It can be built from options, which
 * then take the place of OnConfiguring, or from a connection string whose database part is
 * replaced. Relations and column types are set in OnModelCreating.
 */
using System;
using System.Linq;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.BankMst
{
    /// <summary>
    /// Cash and bank vouchers, their bill-adjustment lines, the bills those lines settle and the
    /// bills' accounts, in the open company's database (GlobalVars.gCurDatabase, as read at
    /// construction).
    /// </summary>
    public class BankMstContext : DbContext
    {
        /// <summary>
        /// Stays "" unless the string constructor runs; only OnConfiguring reads it.
        /// </summary>
        private readonly string ConnString = "";

        public BankMstContext()
        {
        }

        public BankMstContext(DbContextOptions<BankMstContext> options)
            : base(options)
        {
        }

        public BankMstContext(string CONNSTRING = "")
        {
            // Server and login come from CONNSTRING, while the builder overwrites any database
            // named in it; "Server=S;Database=X" with gCurDatabase Y connects to Y.
            ConnString = new SqlConnectionStringBuilder(CONNSTRING) { InitialCatalog = GlobalVars.gCurDatabase }.ConnectionString;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Options passed to the constructor mark the builder as configured, so ConnString is
            // then ignored.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);
            }
        }

        public virtual DbSet<BankMst> BankMst { get; set; }
        public virtual DbSet<BankDet> BankDet { get; set; }
        public virtual DbSet<AdjBillMst> AdjBillMst { get; set; }
        public virtual DbSet<AccMst> AccMst { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<BankMst>(entity =>
            {
                entity.HasKey(e => e.BankId);
            });

            modelBuilder.Entity<BankDet>(entity =>
            {
                entity.HasKey(e => e.BankDetId);

                entity.HasOne(d => d.Bank)
                    .WithMany(p => p.BankDet)
                    .HasForeignKey(d => d.BankId)
                    .OnDelete(DeleteBehavior.Cascade);

                entity.HasOne(d => d.AdjBill)
                    .WithMany()
                    .HasForeignKey(d => d.AdjBillId);

                // Without this, EF would treat BillAcc as a navigation to AccMst that needs a key
                // column.
                entity.Ignore(d => d.BillAcc);
            });

            modelBuilder.Entity<AdjBillMst>(entity =>
            {
                entity.HasKey(e => e.AdjBillId);
            });

            modelBuilder.Entity<AccMst>(entity =>
            {
                entity.HasKey(e => e.AccId);
            });

            // EF Core's SQL Server provider maps DateTime to datetime2 by default. This runs after
            // the entity blocks, so it covers the date properties of all four types.
            foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(t => t.GetProperties())
                .Where(p => p.ClrType == typeof(DateTime) || p.ClrType == typeof(DateTime?)))
            {
                property.SetColumnType("datetime");
            }
        }
    }
}
