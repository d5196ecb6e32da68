/*
 * EF Core context over four SQL Server tables: FacultyMst, StandardMst, SubjectDet and SubjectMst.
 * It is constructed the same way as SubDeptMstContext, from injected options or from a connection
 * string whose catalog part is passed through BaseClass.ReplaceString with
 * GlobalVars.gComDatabase. OnModelCreating names three primary keys, sets datetime column types
 * and string lengths, and wires SubjectDet to faculty, standard and subject through their id
 * properties. The HashSet collections in the three parent classes are the inverse navigations of
 * those links.
 */
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.SubjectMst
{
    public class SubjectMstContext : DbContext
    {
        /// <summary>
        /// Readonly; only the string constructor assigns it, and OnConfiguring reads it only when
        /// no options were supplied.
        /// </summary>
        private readonly string ConnString = "";
        /// <summary>
        /// new SubjectMstContext() binds here rather than to the string overload, so no catalog
        /// rewrite happens and ConnString keeps its initial value.
        /// </summary>
        public SubjectMstContext()
        {
        }

        /// <summary>
        /// Options passed here usually configure the provider already, which makes OnConfiguring
        /// skip UseSqlServer.
        /// </summary>
        public SubjectMstContext(DbContextOptions<SubjectMstContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// Only reached when an argument is given; an explicit "" still runs the rewrite logic on
        /// that value.
        /// </summary>
        public SubjectMstContext(string CONNSTRING = "")
        {
            // Read at construction time, so changing GlobalVars.gComDatabase later does not affect
            // contexts that already exist.
            string gComDatabase = GlobalVars.gComDatabase;
            string toBeReplaced = "Initial Catalog=master",
                   replacementString = "Initial Catalog=" + gComDatabase;

            // The rewrite only has an effect if the incoming string contains "Initial
            // Catalog=master" in that exact form.
            CONNSTRING = BaseClass.ReplaceString(CONNSTRING, toBeReplaced, replacementString);
            ConnString = CONNSTRING;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Checked so that a provider set through the options constructor is not overridden by
            // ConnString.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);
            }
        }

        /// <summary>
        /// One DbSet per entity; SubjectDet has its own set as well as being reachable through the
        /// three parent collections.
        /// </summary>
        public virtual DbSet<FacultyMst> FacultyMst { get; set; }
        public virtual DbSet<StandardMst> StandardMst { get; set; }
        public virtual DbSet<SubjectDet> SubjectDet { get; set; }
        public virtual DbSet<SubjectMst> SubjectMst { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "2.2.2-servicing-10034");

            modelBuilder.Entity<FacultyMst>(entity =>
            {
                // The three entities with an explicit HasKey get fixed constraint names instead of
                // EF's default PK_<table> names.
                entity.HasKey(e => e.FacultyId)
                    .HasName("PK__FacultyM__306F630EBEC1F4DF");

                entity.Property(e => e.Address1).HasMaxLength(200);

                entity.Property(e => e.Address2).HasMaxLength(200);

                // This and the other date fields map to SQL datetime rather than EF's default
                // datetime2, so stored values follow datetime's range and precision.
                entity.Property(e => e.BirthDate).HasColumnType("datetime");

                entity.Property(e => e.BloodGroup).HasMaxLength(12);

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.FacultyName).HasMaxLength(200);

                entity.Property(e => e.Gender).HasMaxLength(12);

                entity.Property(e => e.IsActive).HasMaxLength(20);

                // Two characters here and for the other three entities, unlike the one character
                // in SubDeptMstContext.
                entity.Property(e => e.IsPrint).HasMaxLength(2);

                entity.Property(e => e.JobType).HasMaxLength(40);

                entity.Property(e => e.JoiningDt).HasColumnType("datetime");

                entity.Property(e => e.LandMark).HasMaxLength(200);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                // MobNo allows 100 characters, MobNo1 only 50, and PhoneNo 100.
                entity.Property(e => e.MobNo).HasMaxLength(100);

                entity.Property(e => e.MobNo1).HasMaxLength(50);

                entity.Property(e => e.Nationality).HasMaxLength(30);

                entity.Property(e => e.PhoneNo).HasMaxLength(100);

                entity.Property(e => e.PinCode).HasMaxLength(40);

                entity.Property(e => e.ShortName).HasMaxLength(40);

                entity.Property(e => e.Street).HasMaxLength(200);
            });

            modelBuilder.Entity<StandardMst>(entity =>
            {
                entity.HasKey(e => e.StandardId)
                    .HasName("PK__Standard__BB33D20C0822EC9A");

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint).HasMaxLength(2);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.StandardName).HasMaxLength(100);
            });

            // SubjectDet has no HasKey call, so it keeps the conventional key on SubjectDetId with
            // EF's default constraint name.
            modelBuilder.Entity<SubjectDet>(entity =>
            {
                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint).HasMaxLength(2);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.Remarks).HasMaxLength(100);

                // FacultyId is int?, so this link is optional and a SubjectDet row may exist
                // without a faculty.
                entity.HasOne(d => d.Faculty)
                    .WithMany(p => p.SubjectDet)
                    .HasForeignKey(d => d.FacultyId);

                // StandardId is also nullable, so this is an optional link to
                // SubjectMst.StandardMst rows.
                entity.HasOne(d => d.Standard)
                    .WithMany(p => p.SubjectDet)
                    .HasForeignKey(d => d.StandardId);

                // SubjectId is a non-nullable int, which makes this a required relationship; by
                // EF's default, deleting a subject cascades to its SubjectDet rows.
                entity.HasOne(d => d.Subject)
                    .WithMany(p => p.SubjectDet)
                    .HasForeignKey(d => d.SubjectId);
            });

            modelBuilder.Entity<SubjectMst>(entity =>
            {
                // Subject keys are the target of the required SubjectDet relationship above.
                entity.HasKey(e => e.SubjectId)
                    .HasName("PK__SubjectM__AC1BA3A8EA736356");

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint).HasMaxLength(2);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.Remarks).HasMaxLength(100);

                // SubjectName and Remarks are both capped at 100 characters, the same limit as
                // SubjectDet.Remarks.
                entity.Property(e => e.SubjectName).HasMaxLength(100);
            });
        }
    }
}
