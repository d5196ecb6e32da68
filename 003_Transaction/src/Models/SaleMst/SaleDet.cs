/*
 * Maps one line of a SaleMst document and owns its SaleSubDet rows. Beyond its header link through
 * SaleId and the Sale navigation, the line can point at rows of other documents. SaleChlnDet and
 * SaleOrdDet are reached through navigations into their namespaces. PurcChlnDetId, PurcChlnId,
 * PurcSubDetId, RcvdDetId and EstimateSaleDetId are plain ids with no navigation. The line also
 * carries columns that the RcvdMst and SaleChlnMst headers hold, such as AccId, ChlNo, LrNo,
 * VehicleId and HasteId, so each line records them on its own.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleMst
{
    public class SaleDet
    {
        /// <summary>
        /// The empty list lets SaleSubDet.Add work on a new line, and EF Core reuses it when
        /// loading.
        /// </summary>
        public SaleDet()
        {
            SaleSubDet = new List<SaleSubDet>();
        }

        public int SaleDetId { get; set; }
        public int? AccId { get; set; }
        public double? AddAmt { get; set; }
        public double? AddPer { get; set; }
        public double? Amt { get; set; }
        public double? Box { get; set; }
        public double? CGstAmt { get; set; }
        public double? CGstPer { get; set; }
        public double? CessAmt { get; set; }
        public double? CessPer { get; set; }
        /// <summary>
        /// ChlChr, ChlDt and ChlNo are stored values on the line, not read through the SaleChlnDet
        /// navigation, so they can differ from the linked SaleChlnDet.
        /// </summary>
        public string ChlChr { get; set; }
        public DateTime? ChlDt { get; set; }
        public int? ChlNo { get; set; }
        public int? CityId { get; set; }
        public int? DAccId { get; set; }
        public int? DCityId { get; set; }
        public int? DHasteId { get; set; }
        public int? Days { get; set; }
        public string DeliveryAt { get; set; }
        public double? Disc1Amt { get; set; }
        public double? Disc1Per { get; set; }
        public double? Disc2Amt { get; set; }
        public double? Disc2Per { get; set; }
        public double? DiscAmt { get; set; }
        public double? DiscPer { get; set; }
        public int? EstimateSaleDetId { get; set; }
        /// <summary>
        /// ExpDt and PkgDt are text, so they compare character by character, while FDate, TDate and
        /// the Scm dates are DateTime?.
        /// </summary>
        public string ExpDt { get; set; }
        public double? FBox { get; set; }
        public double? FCGstAmt { get; set; }
        public double? FCase { get; set; }
        public DateTime? FDate { get; set; }
        public double? FGstGAmt { get; set; }
        public double? FIGstAmt { get; set; }
        public double? FNetPcs { get; set; }
        public double? FPcs { get; set; }
        public double? FSGstAmt { get; set; }
        public double? GAmt { get; set; }
        public double? GstGAmt { get; set; }
        public int? HasteId { get; set; }
        public double? HireAmt { get; set; }
        public double? HireRate { get; set; }
        public double? IGstAmt { get; set; }
        public double? IGstPer { get; set; }
        public string IsRSP { get; set; }
        public int? ItemId { get; set; }
        public int? ItemSubGrpId { get; set; }
        public string LocalOgs { get; set; }
        public int? LotId { get; set; }
        public string LrNo { get; set; }
        public double? Mrp { get; set; }
        public double? MstRate { get; set; }
        public double? NMrp { get; set; }
        public double? NMrpPer { get; set; }
        public double? NetPcs { get; set; }
        public double? PCase { get; set; }
        public double? PRate { get; set; }
        public double? PTR { get; set; }
        public double? PTS { get; set; }
        public double? PackPer { get; set; }
        public double? Pcs { get; set; }
        public string PkgDt { get; set; }
        public int? PrefixId { get; set; }
        public int? PurcChlnDetId { get; set; }
        public int? PurcChlnId { get; set; }
        public int? PurcSubDetId { get; set; }
        public double? Qty { get; set; }
        public double? Rate { get; set; }
        public string RateApp { get; set; }
        public double? RatePerUnit { get; set; }
        public int? RcvdDetId { get; set; }
        public string Remarks { get; set; }
        public double? SGstAmt { get; set; }
        public double? SGstPer { get; set; }
        /// <summary>
        /// SaleChlnDetId pairs with the SaleChlnDet navigation and SaleOrdDetId with SaleOrdDet. A
        /// null id leaves that navigation null, so code that reads through them must check for null
        /// first.
        /// </summary>
        public int? SaleChlnDetId { get; set; }
        /// <summary>
        /// SaleChlnId has no navigation here, so loading that header means querying SaleChlnMst by
        /// this id.
        /// </summary>
        public int? SaleChlnId { get; set; }
        public int? SaleId { get; set; }
        public int? SaleOrdDetId { get; set; }
        public DateTime? ScmFDate { get; set; }
        public int? ScreenId { get; set; }
        public int? SrNo { get; set; }
        public DateTime? TDate { get; set; }
        public double? TDisc1Amt { get; set; }
        /// <summary>
        /// TDisc1Amt, TDiscAmt and TVatAmt are stored on each line as given; the class computes
        /// none of them.
        /// </summary>
        public double? TDiscAmt { get; set; }
        public double? TVatAmt { get; set; }
        public double? VatAmt { get; set; }
        public double? VatGAmt { get; set; }
        public double? VatPer { get; set; }
        public int? VehicleId { get; set; }
        public double? Weight { get; set; }
        public double? Wt { get; set; }
        public int? oHasteId { get; set; }
        public double? FAmt { get; set; }
        public double? GRate { get; set; }
        /// <summary>
        /// RateApp and RateAppOnField are two independent strings; nothing here ties one to the
        /// other.
        /// </summary>
        public string RateAppOnField { get; set; }
        public DateTime? ScmDFDate { get; set; }
        public DateTime? ScmDTDate { get; set; }
        public double? ScmDiscAmt { get; set; }
        public double? ScmDiscPer { get; set; }
        public double? ScmFreePcs { get; set; }
        public double? ScmOnSalePcs { get; set; }
        public DateTime? ScmTDate { get; set; }
        public string SubString { get; set; }
        public double? FCGstPer { get; set; }
        public double? FIGstPer { get; set; }
        public double? FSGstPer { get; set; }
        public int? SchemeItemDetId { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// Because SaleChlnDet and SaleOrdDet are reachable from here, a context built over SaleDet
        /// also brings those types and their headers into its model.
        /// </summary>
        public virtual SaleMst Sale { get; set; }
        public virtual Transaction.Models.SaleChlnMst.SaleChlnDet SaleChlnDet { get; set; }
        public virtual Transaction.Models.SaleOrdMst.SaleOrdDet SaleOrdDet { get; set; }
        public virtual ICollection<SaleSubDet> SaleSubDet { get; set; }
    }
}
