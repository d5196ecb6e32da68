/*
 * Entity for one state row, sitting between a country and its cities: a nullable CountryId with
 * its Country navigation, plus child collections of CityMst and StudentMst rows.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.StudentMst
{
    /// <summary>
    /// Represents a row in state master.
    /// </summary>
    public class StateMst
    {
        public StateMst()
        {
            // Both collections start empty, so cities and students can be attached to a new state
            // before saving.
            CityMst = new List<CityMst>();
            StudentMst = new List<StudentMst>();
        }

        public int StateId { get; set; }
        public string StateName { get; set; }
        /// <summary>
        /// Nullable, so a state need not belong to a country; when set, it pairs with the Country
        /// navigation below and the country's StateMst collection.
        /// </summary>
        public int? CountryId { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual CountryMst Country { get; set; }
        public virtual ICollection<CityMst> CityMst { get; set; }
        public virtual ICollection<StudentMst> StudentMst { get; set; }
    }
}
