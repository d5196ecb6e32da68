/*
 * Entity for one main-course row: integer key, name, nullable CrtBy/CrtDate/MdfBy/MdfDate, an
 * IsPrint string, and the StudentMst rows related to it.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.StudentMst
{
    /// <summary>
    /// Represents a row in the Course master.
    /// </summary>
    public class MainCourseMst
    {
        public MainCourseMst()
        {
            // Starts empty instead of null, so callers can add students to a course created in
            // code without first creating the list.
            StudentMst = new List<StudentMst>();
        }

        public int MainCourseId { get; set; }
        public string MainCourseName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<StudentMst> StudentMst { get; set; }
    }
}
