/*
 * Entity for one subject line under a course detail row. It holds SrNo, Theory and Practical
 * values with matching MarkTheory and MarkPractical values, plus audit fields. Its two navigations
 * connect it to MainCourseDet and SubjectMst.
 */
using System;

namespace Liabrary.Models.MainCourseMst
{
    public class MainCourseSubDet
    {
        public int MainCourseSubDetId { get; set; }
        public int MainCourseDetId { get; set; }
        public int? SrNo { get; set; }
        public int? SubjectId { get; set; }
        /// <summary>
        /// Theory, Practical and both mark fields are nullable doubles, so a missing value is null
        /// rather than 0.
        /// </summary>
        public double? Theory { get; set; }
        public double? Practical { get; set; }
        public double? MarkTheory { get; set; }
        public double? MarkPractical { get; set; }
        public string Remarks { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual MainCourseDet MainCourseDet { get; set; }
        public virtual SubjectMst Subject { get; set; }
    }
}
