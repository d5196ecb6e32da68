/*
 * EF Core context over the single CompMst entity, built from options or from a connection string
 * whose database part is forced to the common database. Its configuration mirrors BankMstContext:
 * options take the place of OnConfiguring, and dates map to SQL datetime.
 */
using System;
using System.Linq;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.CompMst
{
    /// <summary>
    /// The company master, in the common database GlobalVars.gComDatabase (as read at
    /// construction).
    /// </summary>
    public class CompMstContext : DbContext
    {
        private readonly string ConnString = "";

        /// <summary>
        /// The parameterless and options forms leave ConnString empty; only the string form fills
        /// it.
        /// </summary>
        public CompMstContext()
        {
        }

        public CompMstContext(DbContextOptions<CompMstContext> options)
            : base(options)
        {
        }

        public CompMstContext(string CONNSTRING = "")
        {
            // The rest of CONNSTRING is kept, so the same server and login reach gComDatabase
            // instead of whatever database CONNSTRING names.
            ConnString = new SqlConnectionStringBuilder(CONNSTRING) { InitialCatalog = GlobalVars.gComDatabase }.ConnectionString;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);
            }
        }

        public virtual DbSet<CompMst> CompMst { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<CompMst>(entity =>
            {
                entity.HasKey(e => e.CompId);

                entity.Property(e => e.CompLogo).HasColumnType("image");
            });

            // Without this loop, the SQL Server provider would map DateTime properties to
            // datetime2.
            foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(t => t.GetProperties())
                .Where(p => p.ClrType == typeof(DateTime) || p.ClrType == typeof(DateTime?)))
            {
                property.SetColumnType("datetime");
            }
        }
    }
}
