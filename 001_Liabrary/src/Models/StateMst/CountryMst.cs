/*
 * Entity for a country row with nullable audit columns and a StateMst collection that links the
 * country to its state rows.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.StateMst
{
    public class CountryMst
    {
        public CountryMst()
        {
            // Starts the state collection empty so a new country can take states without a null
            // check.
            StateMst = new List<StateMst>();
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
    }
}
