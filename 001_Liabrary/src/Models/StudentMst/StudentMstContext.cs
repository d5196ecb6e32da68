/*
 * EF Core context over four tables: main courses, standards, student fee rows and students. The
 * string constructor passes its master catalog setting and the company catalog from
 * GlobalVars.gComDatabase to BaseClass.ReplaceString and stores the result. OnConfiguring hands
 * that stored string to SQL Server only when no options came through the options constructor.
 * OnModelCreating maps keys with fixed constraint names, column sizes and types, and the foreign
 * keys that tie students to a course and a standard and fee rows to students.
 */
using Liabrary.Models.CityMst;
using Liabrary.Models.StateMst;
using Microsoft.EntityFrameworkCore;
using System;

namespace Liabrary.Models.StudentMst
{
    public class StudentMstContext : DbContext
    {
        /// <summary>
        /// Set only by the string constructor; the other two constructors leave it empty, and
        /// OnConfiguring reads it only when no options were supplied.
        /// </summary>
        private readonly string ConnString = "";
        /// <summary>
        /// A call of new StudentMstContext() with no argument binds here, not to the string
        /// constructor, because C# prefers the overload that needs no default values filled in, so
        /// ConnString stays empty on that path.
        /// </summary>
        public StudentMstContext()
        {
        }

        /// <summary>
        /// If these options already name a provider, IsConfigured is true and OnConfiguring leaves
        /// them alone.
        /// </summary>
        public StudentMstContext(DbContextOptions<StudentMstContext> options)
            : base(options)
        {
        }

        public StudentMstContext(string CONNSTRING = "")
        {
            // The company database name is read once at construction, so changing
            // GlobalVars.gComDatabase later does not affect an existing context.
            String comp_nm = GlobalVars.gComDatabase;
            string replace_from = "Initial Catalog=master";
            // For a company database named Comp01, replace_to becomes "Initial Catalog=Comp01",
            // the value given to ReplaceString alongside the master catalog text.
            string replace_to = "Initial Catalog=" + comp_nm;
            CONNSTRING = BaseClass.ReplaceString(CONNSTRING, replace_from, replace_to);
            ConnString = CONNSTRING;


        }


        /// <summary>
        /// The IsConfigured check keeps options given to the options constructor from being
        /// replaced by the stored string.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlServer(ConnString);

            }
        }

       


        /// <summary>
        /// Each set below is a table this context can query and save, and these are the same four
        /// types configured in OnModelCreating.
        /// </summary>
        public virtual DbSet<MainCourseMst> MainCourseMst { get; set; }
        public virtual DbSet<StandardMst> StandardMst { get; set; }
        public virtual DbSet<StudentFeesDet> StudentFeesDet { get; set; }
        public virtual DbSet<StudentMst> StudentMst { get; set; }
        
        
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Stores a product version annotation on the model; it is metadata and changes no
            // table or column mapping.
            modelBuilder.HasAnnotation("ProductVersion", "2.2.2-servicing-10034");

            modelBuilder.Entity<MainCourseMst>(entity =>
            {
                // Fixing the constraint name means a schema built from this model uses exactly
                // this name instead of the EF default.
                entity.HasKey(e => e.MainCourseId)
                    .HasName("PK__MainCour__FA9516F05B154E5C");

                // Maps to SQL Server datetime rather than the EF default datetime2, which has a
                // smaller range and lower precision.
                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.IsPrint).HasMaxLength(2);

                entity.Property(e => e.MainCourseName).HasMaxLength(100);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");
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

            modelBuilder.Entity<StudentFeesDet>(entity =>
            {
                // No HasKey is set for fee rows, so EF finds their key by convention.
                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                // IsPrint is one character for fee rows but two for every other entity in this
                // context.
                entity.Property(e => e.IsPrint).HasMaxLength(1);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.Quota).HasMaxLength(15);

                // Each fee row points to its student through StudentId and appears in that
                // student's StudentFeesDet collection.
                entity.HasOne(d => d.Student)
                    .WithMany(p => p.StudentFeesDet)
                    .HasForeignKey(d => d.StudentId);
            });

            modelBuilder.Entity<StudentMst>(entity =>
            {
                entity.HasKey(e => e.StudentId)
                    .HasName("PK__StudentM__32C52B9924F864C4");

                // The picture and signature byte arrays map to the SQL Server image type, which
                // has no fixed length cap.
                entity.Property(e => e.AadharImg).HasColumnType("image");

                entity.Property(e => e.AadharNo).HasMaxLength(30);

                entity.Property(e => e.Achivement).HasMaxLength(100);

                entity.Property(e => e.Address1).HasMaxLength(200);

                entity.Property(e => e.Address2).HasMaxLength(200);

                entity.Property(e => e.AdminCat).HasMaxLength(30);

                entity.Property(e => e.AdmissionDate).HasColumnType("datetime");

                entity.Property(e => e.AdmissionType).HasMaxLength(30);

                entity.Property(e => e.ApplicationDt).HasColumnType("datetime");

                entity.Property(e => e.BirthDate).HasColumnType("datetime");

                entity.Property(e => e.BloodGroup).HasMaxLength(12);

                entity.Property(e => e.BookNo).HasMaxLength(20);

                entity.Property(e => e.Cast).HasMaxLength(30);

                // Course, CourseWithdrawn and Intership allow at most two characters.
                entity.Property(e => e.Course).HasMaxLength(2);

                entity.Property(e => e.CourseWithdrawn).HasMaxLength(2);

                entity.Property(e => e.CrtDate).HasColumnType("datetime");

                entity.Property(e => e.EnrollDate).HasColumnType("datetime");

                entity.Property(e => e.FailedSameClass).HasMaxLength(20);

                entity.Property(e => e.FatherName).HasMaxLength(120);

                entity.Property(e => e.GamePlayed).HasMaxLength(100);

                entity.Property(e => e.Gender).HasMaxLength(12);

                entity.Property(e => e.GeneralConduct).HasMaxLength(100);

                entity.Property(e => e.Intership).HasMaxLength(2);

                entity.Property(e => e.IsPrint).HasMaxLength(2);

                entity.Property(e => e.IssueDt).HasColumnType("datetime");

                entity.Property(e => e.JoiningDt).HasColumnType("datetime");

                entity.Property(e => e.LandMark).HasMaxLength(200);

                entity.Property(e => e.LastResult).HasMaxLength(200);

                entity.Property(e => e.LastStudied).HasMaxLength(40);

                entity.Property(e => e.LeavingReason).HasMaxLength(200);

                entity.Property(e => e.MdfDate).HasColumnType("datetime");

                entity.Property(e => e.MobNo).HasMaxLength(100);

                entity.Property(e => e.MobNo1).HasMaxLength(100);

                entity.Property(e => e.MotherName).HasMaxLength(120);

                entity.Property(e => e.NCC).HasMaxLength(100);

                entity.Property(e => e.Nationality).HasMaxLength(30);

                entity.Property(e => e.PAddress1).HasMaxLength(200);

                entity.Property(e => e.PAddress2).HasMaxLength(200);

                entity.Property(e => e.PLandMark).HasMaxLength(200);

                entity.Property(e => e.PPinCode).HasMaxLength(40);

                entity.Property(e => e.PStreet).HasMaxLength(200);

                entity.Property(e => e.PaidDuesDt).HasColumnType("datetime");

                entity.Property(e => e.ParentImg).HasColumnType("image");

                entity.Property(e => e.PinCode).HasMaxLength(40);

                entity.Property(e => e.PresentDay).HasMaxLength(40);

                entity.Property(e => e.PromoClass).HasMaxLength(100);

                entity.Property(e => e.Quota).HasMaxLength(30);

                entity.Property(e => e.Reason).HasMaxLength(200);

                entity.Property(e => e.Religion).HasMaxLength(30);

                entity.Property(e => e.Remarks).HasMaxLength(100);

                entity.Property(e => e.SrNo).HasMaxLength(20);

                entity.Property(e => e.Street).HasMaxLength(200);

                entity.Property(e => e.StudImg).HasColumnType("image");

                entity.Property(e => e.StudSign).HasColumnType("image");

                entity.Property(e => e.StudType).HasMaxLength(30);

                entity.Property(e => e.StudentName).HasMaxLength(100);

                entity.Property(e => e.Sub1).HasMaxLength(100);

                entity.Property(e => e.Sub2).HasMaxLength(100);

                entity.Property(e => e.Sub3).HasMaxLength(100);

                entity.Property(e => e.Sub4).HasMaxLength(100);

                entity.Property(e => e.Sub5).HasMaxLength(100);

                entity.Property(e => e.Sub6).HasMaxLength(100);

                entity.Property(e => e.WhichClass).HasMaxLength(100);

                entity.Property(e => e.WithdrawnFromdate).HasColumnType("datetime");

                entity.Property(e => e.WithdrawnTodate).HasColumnType("datetime");

                entity.Property(e => e.WorkDay).HasMaxLength(40);

                // MainCourseId is a nullable int, so this link is optional and a student can be
                // saved without a course.
                entity.HasOne(d => d.MainCourse)
                    .WithMany(p => p.StudentMst)
                    .HasForeignKey(d => d.MainCourseId);

                // Same optional link for standards, through StandardId.
                entity.HasOne(d => d.Standard)
                    .WithMany(p => p.StudentMst)
                    .HasForeignKey(d => d.StandardId);
            });

            
        }

    }
}
