/*
 * Entity for one country row holding a key, name, nullable CurrId, audit-style fields and IsPrint,
 * with two child collections: its StateMst rows and its StudentMst rows.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.StudentMst
{
    /// <summary>
    /// Represents a row in the country master.
    /// </summary>
    public class CountryMst
    {
        public CountryMst()
        {
            // Both collections start empty rather than null, so new countries can gather states
            // and students before saving; StateMst.Country and StateMst.CountryId point back here.
            StateMst = new List<StateMst>();
            StudentMst = new List<StudentMst>();
        }

        public int CountryId { get; set; }
        public string CountryName { get; set; }
        public int? CurrId { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<StateMst> StateMst { get; set; }
        public virtual ICollection<StudentMst> StudentMst { get; set; }
    }
}
