/*
 * Maps one line of a PurcRtnMst record for EF Core. It is linked to its master by PurcRtnId and
 * the PurcRtn navigation, and holds PurcRtnSubDet rows through a collection. Item, lot, quantity,
 * rate, discount, tax and amount columns are stored as nullable doubles or strings, and the class
 * computes none of them.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcRtnMst
{
    public class PurcRtnDet
    {
        public PurcRtnDet()
        {
            // Starts empty, so a new line can be given sub-rows and saved with them in one
            // SaveChanges.
            PurcRtnSubDet = new List<PurcRtnSubDet>();
        }

        /// <summary>
        /// Key by the class name plus Id convention. Leave it at 0 on new rows and read it back
        /// after saving.
        /// </summary>
        public int PurcRtnDetId { get; set; }
        public double? AddAmt { get; set; }
        public double? AddPer { get; set; }
        /// <summary>
        /// Null stays null through arithmetic: Amt - DiscAmt is null if either is unset, so default
        /// each with ?? 0 before summing lines.
        /// </summary>
        public double? Amt { get; set; }
        public double? Box { get; set; }
        public double? CGstAmt { get; set; }
        public double? CGstPer { get; set; }
        public double? CessAmt { get; set; }
        public double? CessPer { get; set; }
        public double? Disc1Amt { get; set; }
        public double? Disc1Per { get; set; }
        public double? Disc2Amt { get; set; }
        public double? Disc2Per { get; set; }
        public double? DiscAmt { get; set; }
        public double? DiscPer { get; set; }
        public string ExpDt { get; set; }
        public double? FBox { get; set; }
        public double? FCase { get; set; }
        public double? FPcs { get; set; }
        public double? GAmt { get; set; }
        public double? GstGAmt { get; set; }
        public double? IGstAmt { get; set; }
        public double? IGstPer { get; set; }
        /// <summary>
        /// A string flag rather than a bool, so filters must match the exact stored text.
        /// </summary>
        public string IsRSP { get; set; }
        public int? ItemId { get; set; }
        public int? LotId { get; set; }
        public double? Mrp { get; set; }
        public double? MstRate { get; set; }
        public double? NMrp { get; set; }
        public double? NMrpPer { get; set; }
        public double? NetPcs { get; set; }
        public double? PCase { get; set; }
        public double? PackPer { get; set; }
        public double? Pcs { get; set; }
        public int? PurcRtnId { get; set; }
        public double? Rate { get; set; }
        public string RateApp { get; set; }
        public double? RatePerUnit { get; set; }
        public string Remarks { get; set; }
        public double? SGstAmt { get; set; }
        public double? SGstPer { get; set; }
        public int? SrNo { get; set; }
        public double? VatAmt { get; set; }
        public double? VatGAmt { get; set; }
        public double? VatPer { get; set; }
        public int? ItemSubGrpId { get; set; }
        public double? PRate { get; set; }
        public double? PTR { get; set; }
        public double? PTS { get; set; }
        /// <summary>
        /// A plain string column. Nothing in this class splits it or builds PurcRtnSubDet rows from
        /// it.
        /// </summary>
        public string SubString { get; set; }
        public double? FCGstAmt { get; set; }
        public double? FCGstPer { get; set; }
        public double? FGstGAmt { get; set; }
        public double? FIGstAmt { get; set; }
        public double? FIGstPer { get; set; }
        public double? FNetPcs { get; set; }
        public double? FSGstAmt { get; set; }
        public double? FSGstPer { get; set; }
        public string PkgDt { get; set; }
        public string Type { get; set; }
        public string RateAppOnField { get; set; }
        public double? FAmt { get; set; }

        public virtual PurcRtnMst PurcRtn { get; set; }
        public virtual ICollection<PurcRtnSubDet> PurcRtnSubDet { get; set; }
    }
}
