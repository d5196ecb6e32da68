/*
 * Entity for a standard row with a key, a name that MainCourseMstContext caps at 100 characters,
 * audit fields, and the detail rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.MainCourseMst
{
    public class StandardMst
    {
        public StandardMst()
        {
            // Starting with an empty list lets a new standard collect detail rows without a null
            // check.
            MainCourseDet = new List<MainCourseDet>();
        }

        public int StandardId { get; set; }
        public string StandardName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<MainCourseDet> MainCourseDet { get; set; }
    }
}
