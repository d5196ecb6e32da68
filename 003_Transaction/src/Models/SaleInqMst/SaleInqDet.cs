/*
 * Maps one line of a SaleInqMst, linked by SaleInqId and the SaleInq navigation. It carries item,
 * Rate, Disc and Gst columns. Unlike RcvdDet and SaleChlnDet, it has no LotId and no F-prefixed
 * columns.
 */
using System;

namespace Transaction.Models.SaleInqMst
{
    public class SaleInqDet
    {
        public int SaleInqDetId { get; set; }
        public int? SaleInqId { get; set; }
        public int? SrNo { get; set; }
        /// <summary>
        /// The line amount is named Amount here, where RcvdDet and SaleChlnDet use Amt, so code
        /// shared across line types must map the two names.
        /// </summary>
        public double? Amount { get; set; }
        public double? CGstAmt { get; set; }
        public double? CGstPer { get; set; }
        public double? Disc1Amt { get; set; }
        public double? Disc1Per { get; set; }
        public double? DiscAmt { get; set; }
        public double? DiscPer { get; set; }
        public double? GAmt { get; set; }
        public double? GstGAmt { get; set; }
        public double? IGstAmt { get; set; }
        public double? IGstPer { get; set; }
        public int? ItemSubGrpId { get; set; }
        public double? PackPer { get; set; }
        public double? Rate { get; set; }
        public string RateApp { get; set; }
        public double? RatePerUnit { get; set; }
        public double? SGstAmt { get; set; }
        public double? SGstPer { get; set; }
        public int? ItemId { get; set; }
        public double? Box { get; set; }
        public double? Mrp { get; set; }
        public double? MstRate { get; set; }
        public double? PCase { get; set; }
        public double? Pcs { get; set; }

        public virtual SaleInqMst SaleInq { get; set; }
    }
}
