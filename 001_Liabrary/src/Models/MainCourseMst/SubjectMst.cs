/*
 * Entity for a subject row whose MainCourseSubDet collection gathers the sub-detail rows that name
 * it through their nullable SubjectId.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.MainCourseMst
{
    public class SubjectMst
    {
        public SubjectMst()
        {
            // The collection starts empty, so adding sub-detail rows to a new subject needs no
            // null check.
            MainCourseSubDet = new List<MainCourseSubDet>();
        }

        public int SubjectId { get; set; }
        public string SubjectName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<MainCourseSubDet> MainCourseSubDet { get; set; }
    }
}
