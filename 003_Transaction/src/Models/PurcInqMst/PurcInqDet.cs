/*
 * Maps one line of a PurcInqMst record for EF Core, with item, quantity, rate, tax and amount
 * columns. It links to its master through PurcInqId and the PurcInq navigation and has no rows
 * beneath it.
 */
using System;

namespace Transaction.Models.PurcInqMst
{
    public class PurcInqDet
    {
        public int PurcInqDetId { get; set; }
        public double? Amount { get; set; }
        public double? Box { get; set; }
        public double? CGstAmt { get; set; }
        public double? CGstPer { get; set; }
        /// <summary>
        /// A real DateTime? here, unlike the text date columns on the other detail classes, so
        /// queries compare it as a date rather than as a string.
        /// </summary>
        public DateTime? DispDate { get; set; }
        public double? FBox { get; set; }
        public double? FCase { get; set; }
        public double? FNetPcs { get; set; }
        public double? FPcs { get; set; }
        public double? GAmt { get; set; }
        public double? GstGAmt { get; set; }
        public double? IGstAmt { get; set; }
        public double? IGstPer { get; set; }
        public int? ItemId { get; set; }
        public double? MstRate { get; set; }
        public double? NetPcs { get; set; }
        public double? PCase { get; set; }
        public double? PackPer { get; set; }
        public double? Pcs { get; set; }
        public int? PurcInqId { get; set; }
        public double? Rate { get; set; }
        public string RateApp { get; set; }
        public string Remarks { get; set; }
        public double? SGstAmt { get; set; }
        public double? SGstPer { get; set; }
        public int? SrNo { get; set; }
        public int? ItemSubGrpId { get; set; }
        /// <summary>
        /// Kept beside RateApp as a separate string, and nothing here ties their values together.
        /// </summary>
        public string RateAppOnField { get; set; }
        public double? RatePerUnit { get; set; }

        public virtual PurcInqMst PurcInq { get; set; }
    }
}
