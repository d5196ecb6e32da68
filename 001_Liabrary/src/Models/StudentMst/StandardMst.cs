/*
 * Entity for one standard row in this namespace: key, name, nullable audit-style fields, IsPrint
 * and a collection of related StudentMst rows.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.StudentMst
{
    /// <summary>
    /// Represents a row in the Standard master.
    /// </summary>
    public class StandardMst
    {
        public StandardMst()
        {
            // An empty list rather than null lets a new standard take StudentMst rows at once.
            StudentMst = new List<StudentMst>();
        }

        public int StandardId { get; set; }
        public string StandardName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<StudentMst> StudentMst { get; set; }
    }
}
