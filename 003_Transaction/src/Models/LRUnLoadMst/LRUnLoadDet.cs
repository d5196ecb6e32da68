/*
 * Maps one detail row under an LRUnLoadMst record, tied to that master and to a SaleChlnMst by
 * nullable id columns that pair with the two navigations below.
 */
using System;

namespace Transaction.Models.LRUnLoadMst
{
    public class LRUnLoadDet
    {
        public int LRUnLoadDetId { get; set; }
        public int? LRUnLoadId { get; set; }
        public int? SaleChlnId { get; set; }
        public int? SrNo { get; set; }
        public int? ItemId { get; set; }
        public double? Remarks { get; set; }
        public int? UnitId { get; set; }

        public virtual LRUnLoadMst LRUnLoad { get; set; }
        /// <summary>
        /// Written in full because SaleChlnMst is also a namespace name, and a short name would
        /// resolve to that namespace first.
        /// </summary>
        public virtual Transaction.Models.SaleChlnMst.SaleChlnMst SaleChln { get; set; }
    }
}
