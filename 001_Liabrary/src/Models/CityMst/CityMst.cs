/*
 * A plain property bag with no behavior; every column except CityId accepts null, and IsPrint is
 * kept as text.
 */
using System;

namespace Liabrary.Models.CityMst
{
    /// <summary>
    /// A row of the city master.
    /// </summary>
    public class CityMst
    {
        public int CityId { get; set; }
        public string CityName { get; set; }
        public int? StateId { get; set; }
        public double? Distance { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
    }
}
