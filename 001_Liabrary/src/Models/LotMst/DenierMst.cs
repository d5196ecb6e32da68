/*
 * Entity for a denier row that groups lot rows through its LotMst collection. It also carries a
 * nullable ItemId and nullable audit fields for creator and modifier.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.LotMst
{
    public class DenierMst
    {
        public DenierMst()
        {
            // Starting with an empty list lets callers add lots to a new instance without a null
            // check, though a loader may replace the collection.
            LotMst = new List<LotMst>();
        }

        public int DenierId { get; set; }
        public string DenierName { get; set; }
        public int? ItemId { get; set; }
        public string Remarks { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<LotMst> LotMst { get; set; }
    }
}
