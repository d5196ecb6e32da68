/*
 * Entity for one area row: an integer key, a name, nullable CrtBy/CrtDate/MdfBy/MdfDate fields, an
 * IsPrint string, and a collection of related StudentMst rows.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.StudentMst
{
    /// <summary>
    /// Represents a row in the Area Master
    /// </summary>
    public class AreaMst
    {
        public AreaMst()
        {
            // Starts the collection empty instead of null, so StudentMst rows can be added to a
            // new area before anything loads it.
            StudentMst = new List<StudentMst>();
        }

        public int AreaId { get; set; }
        public string AreaName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<StudentMst> StudentMst { get; set; }
    }
}
