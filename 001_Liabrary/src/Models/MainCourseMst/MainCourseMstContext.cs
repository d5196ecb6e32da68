/*
 * EF Core context for courses, their detail and sub-detail rows, standards and subjects on SQL
 * Server. Construction and OnConfiguring follow the other contexts: either an options constructor,
 * or a connection string whose master catalog is replaced with GlobalVars.gComDatabase.
 * OnModelCreating gives each entity its column types and lengths. It also wires the chain
 * MainCourseMst to MainCourseDet to MainCourseSubDet, with StandardMst referenced from the detail
 * level and SubjectMst from the sub-detail level.
 */
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.MainCourseMst
{
    public class MainCourseMstContext : DbContext
    {
        private readonly string ConnString = "";

        public MainCourseMstContext()
        {
        }

        public MainCourseMstContext(DbContextOptions<MainCourseMstContext> options)
            : base(options)
        {
        }
        /// <summary>
        /// The database name is read from GlobalVars.gComDatabase once, when the context is built,
        /// and the result is kept in the readonly ConnString.
        /// </summary>
        public MainCourseMstContext(string CONNSTRING = "")
        {
            string oldValue; string newValue;

            oldValue = "Initial Catalog=master"; newValue = "Initial Catalog=" + GlobalVars.gComDatabase;

            CONNSTRING = BaseClass.ReplaceString(CONNSTRING, oldValue, newValue);

            ConnString = CONNSTRING;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Contexts built with options already have a configured builder, so ConnString applies
            // only to the other constructors.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);
            }
        }

        public virtual DbSet<MainCourseDet> MainCourseDet { get; set; }
        public virtual DbSet<MainCourseMst> MainCourseMst { get; set; }
        public virtual DbSet<MainCourseSubDet> MainCourseSubDet { get; set; }
        public virtual DbSet<StandardMst> StandardMst { get; set; }
        public virtual DbSet<SubjectMst> SubjectMst { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "2.2.2-servicing-10034");

            // No HasKey is given for this entity, so EF Core falls back to its key convention: a
            // property named Id, or the type name followed by Id.
            modelBuilder.Entity<MainCourseDet>(entity =>
            {
                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint)
                    .HasMaxLength(2);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.Remarks)
                    .HasMaxLength(100);

                // Each detail row belongs to a course through MainCourseId and points to a
                // standard through StandardId. The inverse collections are
                // MainCourseMst.MainCourseDet and StandardMst.MainCourseDet.
                entity.HasOne(d => d.MainCourse)
                    .WithMany(p => p.MainCourseDet)
                    .HasForeignKey(d => d.MainCourseId);

                entity.HasOne(d => d.Standard)
                    .WithMany(p => p.MainCourseDet)
                    .HasForeignKey(d => d.StandardId);
            });

            modelBuilder.Entity<MainCourseMst>(entity =>
            {
                entity.HasKey(e => e.MainCourseId)
                    .HasName("PK__MainCour__FA9516F0AE95170C");

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                // IsPrint is capped at two characters on all five entities in this context.
                entity.Property(e => e.IsPrint)
                    .HasMaxLength(2);

                entity.Property(e => e.MainCourseName)
                    .HasMaxLength(100);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");
            });

            // Without HasKey, EF Core picks MainCourseSubDetId as the key by convention, because
            // it is the type name followed by Id.
            modelBuilder.Entity<MainCourseSubDet>(entity =>
            {
                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint)
                    .HasMaxLength(2);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.Remarks)
                    .HasMaxLength(100);

                // MainCourseDetId is a non-nullable int, so every sub-detail row must reference a
                // detail row, and by EF Core convention deleting a detail row cascades to its
                // sub-detail rows. SubjectId is nullable, so the subject link below is optional.
                entity.HasOne(d => d.MainCourseDet)
                    .WithMany(p => p.MainCourseSubDet)
                    .HasForeignKey(d => d.MainCourseDetId);

                entity.HasOne(d => d.Subject)
                    .WithMany(p => p.MainCourseSubDet)
                    .HasForeignKey(d => d.SubjectId);
            });

            modelBuilder.Entity<StandardMst>(entity =>
            {
                entity.HasKey(e => e.StandardId)
                    .HasName("PK__Standard__BB33D20C0822EC9A");

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint)
                    .HasMaxLength(2);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.StandardName)
                    .HasMaxLength(100);
            });

            modelBuilder.Entity<SubjectMst>(entity =>
            {
                entity.HasKey(e => e.SubjectId)
                    .HasName("PK__SubjectM__AC1BA3A887A74598");

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint)
                    .HasMaxLength(2);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.SubjectName)
                    .HasMaxLength(100);
            });
        }
    }
}
