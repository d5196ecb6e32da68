/*
 * Maps the header of a SaleChlnMst document, with its lines in the SaleChlnDet collection; that
 * collection is the inverse of SaleChlnDet.SaleChln and is keyed by SaleChlnId. Besides ids, it
 * stores two address blocks: Add1–Add3 with CityID, PinCode, ContactNo and TinNo, and D-prefixed
 * copies with DCityID and DHasteId. Amounts, rates and tax sums are nullable doubles that nothing
 * in the class derives, so whoever saves the header sets them.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleChlnMst
{
    public class SaleChlnMst
    {
        /// <summary>
        /// The list starts empty so lines can be added before the first save, and EF Core reuses
        /// this instance when it loads lines.
        /// </summary>
        public SaleChlnMst()
        {
            SaleChlnDet = new List<SaleChlnDet>();
        }

        public int SaleChlnId { get; set; }
        public int? AccId { get; set; }
        public string Add1 { get; set; }
        public string Add2 { get; set; }
        public string Add3 { get; set; }
        public double? AddAmt { get; set; }
        public double? AddPer { get; set; }
        public int? AgentId { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public string CadNo { get; set; }
        public string ChlChr { get; set; }
        public DateTime? ChlDt { get; set; }
        public int? ChlNo { get; set; }
        public DateTime? ChlTime { get; set; }
        /// <summary>
        /// CityID and DCityID keep an upper-case ID where most ids end in Id. EF Core maps each
        /// under its name as spelled.
        /// </summary>
        public int? CityID { get; set; }
        public string Code { get; set; }
        public string ContactNo { get; set; }
        public string ContainerNo { get; set; }
        public string ContainerSealNo { get; set; }
        public int? CrtBy { get; set; }
        public double? CstAmt { get; set; }
        public double? CstPer { get; set; }
        public double? CurrencyAmt { get; set; }
        public int? CurrencyId { get; set; }
        public double? CurrencyRate { get; set; }
        public int? DAccId { get; set; }
        public string DAdd1 { get; set; }
        public string DAdd2 { get; set; }
        public string DAdd3 { get; set; }
        public int? DCityID { get; set; }
        public string DContactNo { get; set; }
        public int? DHasteId { get; set; }
        public string DPinCode { get; set; }
        public string DTinNo { get; set; }
        public string DeliveryAt { get; set; }
        public string Dimension { get; set; }
        public double? DoorDelivery { get; set; }
        public int? DriverId { get; set; }
        public string ERIRNo { get; set; }
        public string Entry { get; set; }
        /// <summary>
        /// fromAcc and ToAcc are strings, unlike the int? AccId and DAccId, so they hold text and
        /// join to nothing through EF.
        /// </summary>
        public string fromAcc { get; set; }
        public int? HasteId { get; set; }
        public double? HireRate { get; set; }
        public int? InsCompId { get; set; }
        public string InvNo { get; set; }
        /// <summary>
        /// The header has its own ItemId, Qty, Pcs and Wt. These are separate columns, not sums of
        /// the lines, and no code here keeps them in step.
        /// </summary>
        public int? ItemId { get; set; }
        public double? LessAmt { get; set; }
        public double? LessPer { get; set; }
        public double? LocalCollection { get; set; }
        public string LocalOgs { get; set; }
        public DateTime? LrDt { get; set; }
        public string LrNo { get; set; }
        public string Mode { get; set; }
        public double? NetAmt { get; set; }
        public int? OHasteId { get; set; }
        public string OrderNo { get; set; }
        public string OwnerRisk { get; set; }
        public double? PaybleAmt { get; set; }
        public double? Pcs { get; set; }
        public string PinCode { get; set; }
        public int? PrefixId { get; set; }
        public double? Qty { get; set; }
        public double? RAmt { get; set; }
        public string RdUrd { get; set; }
        /// <summary>
        /// Remark and Remarks are two separate columns; setting one leaves the other unchanged.
        /// </summary>
        public string Remark { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// SaleOrdDetId is a plain int with no navigation on the header, so reaching that order
        /// line needs a lookup by id.
        /// </summary>
        public int? SaleOrdDetId { get; set; }
        public int? StationId { get; set; }
        public double? TAmt { get; set; }
        public double? TCessAmt { get; set; }
        public double? TDSAmt { get; set; }
        public double? TDSPer { get; set; }
        public double? TDisc1Amt { get; set; }
        public double? TDisc2Amt { get; set; }
        public double? TDiscAmt { get; set; }
        public double? TGAmt { get; set; }
        public int? TStationId { get; set; }
        public double? TVatAmt { get; set; }
        public string TaxType { get; set; }
        public string TinNo { get; set; }
        public string ToAcc { get; set; }
        public int? TransportId { get; set; }
        public int? UnitId { get; set; }
        public int? VehicleId { get; set; }
        public double? Wt { get; set; }
        public DateTime? eBillDt { get; set; }
        public string eBillNo { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public string FromOrdChl { get; set; }
        public double? HireAmt { get; set; }
        /// <summary>
        /// TCGstAmt, TSGstAmt and TIGstAmt sit beside TFCGstAmt, TFSGstAmt and TFIGstAmt. Each is
        /// stored as given, and none is summed here from SaleChlnDet rows.
        /// </summary>
        public double? TCGstAmt { get; set; }
        public double? TFCGstAmt { get; set; }
        public double? TFIGstAmt { get; set; }
        public double? TFSGstAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TSGstAmt { get; set; }

        public virtual ICollection<SaleChlnDet> SaleChlnDet { get; set; }
    }
}
