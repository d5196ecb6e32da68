/*
 * Maps one line of a PurcMst record for EF Core and links it in several ways: up to its PurcMst by
 * PurcId, to a PurcChlnDet line by PurcChlnDetId and to a PurcOrdDet line by PurcOrdDetId, each
 * with a navigation, and down to its PurcSubDet rows. Many of PurcChlnDet's item, rate, discount,
 * tax and amount columns recur here as nullable doubles or text, and the class computes none of
 * them.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcMst
{
    public class PurcDet
    {
        public PurcDet()
        {
            // Empty list, so sub-rows can be attached before the first save.
            PurcSubDet = new List<PurcSubDet>();
        }

        /// <summary>
        /// Follows the class name plus Id key convention. A new row holds 0 until the database
        /// assigns its value on save.
        /// </summary>
        public int PurcDetId { get; set; }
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
        public string IsRSP { get; set; }
        public int? ItemId { get; set; }
        public int? ItemSubGrpId { get; set; }
        public int? LotId { get; set; }
        public double? Mrp { get; set; }
        public double? MstRate { get; set; }
        public double? PCase { get; set; }
        public double? PackPer { get; set; }
        public double? Pcs { get; set; }
        /// <summary>
        /// Nullable, so a line need not refer to a PurcChlnDet. Together with the PurcChlnDet
        /// navigation, it forms an optional link under the naming convention.
        /// </summary>
        public int? PurcChlnDetId { get; set; }
        public int? PurcId { get; set; }
        /// <summary>
        /// Same pattern for an order line. With both ids null, the line stands alone.
        /// </summary>
        public int? PurcOrdDetId { get; set; }
        public double? Qty { get; set; }
        public double? Rate { get; set; }
        public string RateApp { get; set; }
        public double? RatePerUnit { get; set; }
        public string Remarks { get; set; }
        public double? SGstAmt { get; set; }
        public double? SGstPer { get; set; }
        public double? SaleRate { get; set; }
        public int? ScreenId { get; set; }
        public int? SrNo { get; set; }
        public double? VatAmt { get; set; }
        public double? VatGAmt { get; set; }
        public double? VatPer { get; set; }
        public double? Weight { get; set; }
        public double? AddAmt { get; set; }
        public double? AddPer { get; set; }
        public double? FAmt { get; set; }
        public double? FCGstAmt { get; set; }
        public double? FGstGAmt { get; set; }
        public double? FIGstAmt { get; set; }
        public double? FSGstAmt { get; set; }
        public double? GRate { get; set; }
        public double? NMrp { get; set; }
        public double? NMrpPer { get; set; }
        public double? NetPcs { get; set; }
        public int? UnitId { get; set; }
        public double? FCGstPer { get; set; }
        public double? FIGstPer { get; set; }
        public double? FNetPcs { get; set; }
        public double? FSGstPer { get; set; }
        public string PkgDt { get; set; }
        public string Type { get; set; }

        public virtual PurcMst Purc { get; set; }
        /// <summary>
        /// Full names are used because this file imports neither namespace. Through these
        /// navigations, PurcChlnDet, PurcOrdDet and the types they reach join any EF Core model
        /// that includes PurcDet.
        /// </summary>
        public virtual Transaction.Models.PurcChlnMst.PurcChlnDet PurcChlnDet { get; set; }
        public virtual Transaction.Models.PurcOrdMst.PurcOrdDet PurcOrdDet { get; set; }
        public virtual ICollection<PurcSubDet> PurcSubDet { get; set; }
    }
}
