/*
 * Entity for a course-year row with nullable CourseYear, Months and Terms values. A required
 * MainCourseId links it to MainCourseMst through the MainCourse navigation.
 */
using System;

namespace Liabrary.Models.MainCourseMst
{
    public class MainCourseYearDet
    {
        public int MainCourseYearDetId { get; set; }
        /// <summary>
        /// This field is not nullable, so each row must name a course.
        /// </summary>
        public int MainCourseId { get; set; }
        public int? SrNo { get; set; }
        public int? CourseYear { get; set; }
        public int? Months { get; set; }
        public int? Terms { get; set; }
        public string Remarks { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual MainCourseMst MainCourse { get; set; }
    }
}
