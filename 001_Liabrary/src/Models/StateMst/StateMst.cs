/*
 * Entity for a state row with nullable audit columns, linked to its CountryMst through the
 * nullable CountryId and the Country navigation.
 */
using System;

namespace Liabrary.Models.StateMst
{
    public class StateMst
    {
        public int StateId { get; set; }
        public string StateName { get; set; }
        /// <summary>
        /// Nullable, so a state row can exist with no country linked.
        /// </summary>
        public int? CountryId { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual CountryMst Country { get; set; }
    }
}
