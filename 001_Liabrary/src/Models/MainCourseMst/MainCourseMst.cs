/*
 * A course header: its name, its creation and change stamps, and the MainCourseDet rows listed
 * under it.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.MainCourseMst
{
    public class MainCourseMst
    {
        public MainCourseMst()
        {
            // Starts as an empty list, so details can be added to a new course without a null
            // check.
            MainCourseDet = new List<MainCourseDet>();
        }

        public int MainCourseId { get; set; }
        public string MainCourseName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<MainCourseDet> MainCourseDet { get; set; }
    }
}
