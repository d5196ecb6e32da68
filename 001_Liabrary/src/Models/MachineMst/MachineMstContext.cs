/*
 * EF Core context for departments and machines on SQL Server. The string constructor swaps the
 * master catalog for GlobalVars.gComDatabase, and OnModelCreating sets keys, column types, lengths
 * and the department-to-machine link.
 */
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.MachineMst
{
    public class MachineMstContext : DbContext
    {
        private readonly string ConnString = "";

        public MachineMstContext()
        {
        }

        public MachineMstContext(DbContextOptions<MachineMstContext> options)
            : base(options)
        {
        }
        /// <summary>
        /// The result of the replacement becomes ConnString, which is readonly and therefore fixed
        /// for this instance. The database name comes from GlobalVars.gComDatabase at construction
        /// time.
        /// </summary>
        public MachineMstContext(string CONNSTRING = "")
        {
            string oldValue; string newValue;

            oldValue = "Initial Catalog=master"; newValue = "Initial Catalog=" + GlobalVars.gComDatabase;

            CONNSTRING = BaseClass.ReplaceString(CONNSTRING, oldValue, newValue);

            ConnString = CONNSTRING;
        }


        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // When options reach the options constructor, the builder is already configured and
            // ConnString is ignored.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);
            }
        }

        public virtual DbSet<DeptMst> DeptMst { get; set; }
        public virtual DbSet<MachineMst> MachineMst { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "2.2.2-servicing-10034");

            modelBuilder.Entity<DeptMst>(entity =>
            {
                entity.HasKey(e => e.DeptId)
                    .HasName("PK__DeptMst__014881AE2FDE9FF6");

                // The datetime column type maps to SQL Server datetime rather than EF Core's
                // default datetime2, so values keep the coarser datetime precision.
                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.DeptName)
                    .HasMaxLength(50);

                // Both entities cap IsPrint at one character here, while LstMstContext allows two.
                entity.Property(e => e.IsPrint)
                    .HasMaxLength(1);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");
            });

            modelBuilder.Entity<MachineMst>(entity =>
            {
                entity.HasKey(e => e.MachineId)
                    .HasName("PK__MachineM__44EE5B382AECC372");

                entity.Property(e => e.BeamChr)
                    .HasMaxLength(3);

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint)
                    .HasMaxLength(1);

                entity.Property(e => e.MachineName)
                    .HasMaxLength(50);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                // DeptId is nullable, so the relationship is optional: a machine may have no
                // department, and Dept then stays null.
                entity.HasOne(d => d.Dept)
                    .WithMany(p => p.MachineMst)
                    .HasForeignKey(d => d.DeptId);
            });
        }
    }
}
