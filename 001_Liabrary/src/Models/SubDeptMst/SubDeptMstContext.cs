/*
 * EF Core context for SubDeptMst rows in SQL Server. It is built either from injected options or
 * from a connection string that is passed through BaseClass.ReplaceString with the text "Initial
 * Catalog=master" and the catalog named by GlobalVars.gComDatabase. OnConfiguring uses that string
 * only when no options already set a provider, and OnModelCreating fixes the key name, the
 * datetime column types and the string lengths.
 */
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.SubDeptMst
{
    public class SubDeptMstContext : DbContext
    {
        /// <summary>
        /// Readonly, so only a constructor can set it; the parameterless and options constructors
        /// leave it at its initial value.
        /// </summary>
        private readonly string ConnString = "";
        public SubDeptMstContext()
        {
        }

        public SubDeptMstContext(DbContextOptions<SubDeptMstContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor above, because C#
        /// prefers an overload that needs no default values, so this body runs only when a string
        /// is passed.
        /// </summary>
        public SubDeptMstContext(string CONNSTRING = "")
        {
            string gComDatabase = GlobalVars.gComDatabase;
            string toBeReplaced = "Initial Catalog=master",
                   replacementString = "Initial Catalog=" + gComDatabase;


            // GlobalVars.gComDatabase is read on each construction; if it is "Lib01" and
            // ReplaceString swaps the first text for the second, "...;Initial Catalog=master;..."
            // turns into "...;Initial Catalog=Lib01;...".
            CONNSTRING = BaseClass.ReplaceString(CONNSTRING, toBeReplaced, replacementString);
            ConnString = CONNSTRING;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // This is true when the options constructor already supplied a provider; in that case
            // ConnString is ignored.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);
            }
        }

        public virtual DbSet<SubDeptMst> SubDeptMst { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "2.2.2-servicing-10034");

            modelBuilder.Entity<SubDeptMst>(entity =>
            {
                // Gives the primary key constraint a fixed name instead of EF's default
                // PK_SubDeptMst.
                entity.HasKey(e => e.SubDeptId)
                    .HasName("PK__SubDeptM__E273C395BAB1CDE6");

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                // This context caps IsPrint at one character, while SubjectMstContext allows two
                // for its entities.
                entity.Property(e => e.IsPrint).HasMaxLength(1);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.SubDeptName).HasMaxLength(50);
            });
        }
    }
}
