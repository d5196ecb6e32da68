/*
 * Entity Framework Core context for LstMst rows on SQL Server. It is built either from injected
 * options or from a connection string whose master catalog is retargeted to
 * GlobalVars.gComDatabase during construction.
 */
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.LstMst
{
    public class LstMstContext : DbContext
    {
        private readonly string ConnString = "";

        public LstMstContext()
        {
        }

        public LstMstContext(DbContextOptions<LstMstContext> options)
            : base(options)
        {
        }
        /// <summary>
        /// This constructor runs only when an argument is passed, because new LstMstContext() binds
        /// to the parameterless constructor. GlobalVars.gComDatabase is read once here, so later
        /// changes to it do not affect this instance.
        /// </summary>
        public LstMstContext(string CONNSTRING = "")
        {
            string oldValue; string newValue;

            oldValue = "Initial Catalog=master"; newValue = "Initial Catalog=" + GlobalVars.gComDatabase;

            CONNSTRING = BaseClass.ReplaceString(CONNSTRING, oldValue, newValue);

            ConnString = CONNSTRING;
        }


        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Options supplied through the options constructor win. ConnString is used only when
            // nothing has configured the builder yet.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);
            }
        }

        public virtual DbSet<LstMst> LstMst { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "2.2.2-servicing-10034");

            modelBuilder.Entity<LstMst>(entity =>
            {
                entity.HasKey(e => e.LstId)
                    .HasName("PK__LstMst__3E9065AAEBBA2E68");

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                // These lengths cap the column sizes EF expects: IsPrint at 2 characters and
                // LstName at 80.
                entity.Property(e => e.IsPrint)
                    .HasMaxLength(2);

                entity.Property(e => e.LstName)
                    .HasMaxLength(80);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");
            });
        }
    }
}
