/*
 * Entity for one city row: key, name, nullable StateId with its State navigation, a nullable
 * Distance, the audit-style fields and IsPrint, plus related StudentMst rows.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.StudentMst
{
    /// <summary>
    /// Represents a row in City Master
    /// </summary>
    public class CityMst
    {
        public CityMst()
        {
            // Empty list up front, so a new city can take StudentMst rows without a null check.
            StudentMst = new List<StudentMst>();
        }

        public int CityId { get; set; }
        public string CityName { get; set; }
        /// <summary>
        /// Nullable, so a city may have no state; State is the navigation for this id.
        /// </summary>
        public int? StateId { get; set; }
        public double? Distance { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual StateMst State { get; set; }
        public virtual ICollection<StudentMst> StudentMst { get; set; }
    }
}
