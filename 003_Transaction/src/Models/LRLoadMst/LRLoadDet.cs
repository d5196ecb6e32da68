/*
 * Holds one line of an LR load, owned by its LRLoadMst by cascade and pointing at a sale challan
 * header and a sale bill header through SaleChlnId and SaleId.
 */
using System;

namespace Transaction.Models.LRLoadMst
{
    public class LRLoadDet
    {
        public int LRLoadDetId { get; set; }
        public double? Amt { get; set; }
        public double? FinalAmt { get; set; }
        public int? LRLoadId { get; set; }
        public int? SaleChlnId { get; set; }
        public int? SaleId { get; set; }
        public double? TGAmt { get; set; }
        public double? TPbox { get; set; }
        public double? TPcase { get; set; }
        public double? TPcs { get; set; }
        public int? SrNo { get; set; }
        /// <summary>
        /// AccName, CityName, TransportName and the other names are columns of this row, not
        /// navigations. They hold whatever was written when the line was saved.
        /// </summary>
        public string AccName { get; set; }
        public string BookName { get; set; }
        public string ChlInvNo { get; set; }
        public string CityName { get; set; }
        public string InvChr { get; set; }
        public DateTime? InvDt { get; set; }
        public int? InvNo { get; set; }
        public int? ItemId { get; set; }
        public DateTime? LrDt { get; set; }
        public string LrNo { get; set; }
        public int? PrefixId { get; set; }
        public string StateName { get; set; }
        public string TransportName { get; set; }
        public int? UnitId { get; set; }
        public int? VehicleId { get; set; }
        public string VehicleNumber { get; set; }
        public double? DedBillAmt { get; set; }
        public string DriverName { get; set; }

        /// <summary>
        /// Unlike LRLoad, SaleChln and Sale are plain references, so deleting this line leaves the
        /// challan and bill untouched.
        /// </summary>
        public virtual LRLoadMst LRLoad { get; set; }
        public virtual Transaction.Models.SaleChlnMst.SaleChlnMst SaleChln { get; set; }
        public virtual Transaction.Models.SaleMst.SaleMst Sale { get; set; }
    }
}
