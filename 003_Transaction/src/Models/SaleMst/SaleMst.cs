using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleMst
{
    public class SaleMst
    {
        public SaleMst()
        {
            SaleDet = new List<SaleDet>();
        }

        public int SaleId { get; set; }
        public int? AccId { get; set; }
        public double? AddAmt { get; set; }
        public double? AddPer { get; set; }
        public int? AgentId { get; set; }
        public int? AreaId { get; set; }
        public string BillNoStr { get; set; }
        public string BlockNo { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public double? Cess0Amt { get; set; }
        public double? Cess12Amt { get; set; }
        public double? Cess4Amt { get; set; }
        public DateTime? ChlDt { get; set; }
        public string ChlNo { get; set; }
        public int? CityId { get; set; }
        public string Code { get; set; }
        public string ContainerNo { get; set; }
        public string ContainerSealNo { get; set; }
        public int? CrtBy { get; set; }
        public double? CstAmt { get; set; }
        public double? CstPer { get; set; }
        public double? CurrencyAmt { get; set; }
        public int? CurrencyId { get; set; }
        public double? CurrencyRate { get; set; }
        public int? DAccId { get; set; }
        public int? DelvLoadNo { get; set; }
        public double? DoorDelivery { get; set; }
        public int? DriverId { get; set; }
        public DateTime? DueDate { get; set; }
        public int? DueDays { get; set; }
        public DateTime? EDate { get; set; }
        public string Entry { get; set; }
        public int? FAccId { get; set; }
        public double? FinalAmt { get; set; }
        public string GrSrNo { get; set; }
        public int? HasteId { get; set; }
        public string InvChr { get; set; }
        public DateTime? InvDt { get; set; }
        public int? InvNo { get; set; }
        public DateTime? InvTime { get; set; }
        public string IsRcm { get; set; }
        public string LandMark { get; set; }
        public double? LessAmt { get; set; }
        public double? LessPer { get; set; }
        public string LocalOgs { get; set; }
        public DateTime? LrDt { get; set; }
        public string LrNo { get; set; }
        public string MobNo { get; set; }
        public string Mode { get; set; }
        public double? NetAmt { get; set; }
        public DateTime? OrdDt { get; set; }
        public int? OrdNo { get; set; }
        public string RdUrd { get; set; }
        public string RefName { get; set; }
        public string Remarks { get; set; }
        public double? RndOffAmt { get; set; }
        public DateTime? SDate { get; set; }
        public int? SaleChlnId { get; set; }
        public int? SerialNo { get; set; }
        public string Status { get; set; }
        public string Street { get; set; }
        public double? TAddAmt { get; set; }
        public double? TAmt { get; set; }
        public double? TCGstAmt { get; set; }
        public double? TCSAmt { get; set; }
        public double? TCSPer { get; set; }
        public double? TCessAmt { get; set; }
        public double? TDisc1Amt { get; set; }
        public double? TDisc2Amt { get; set; }
        public double? TDiscAmt { get; set; }
        public double? TFCGstAmt { get; set; }
        public double? TFIGstAmt { get; set; }
        public double? TFSGstAmt { get; set; }
        public double? TGAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TSGstAmt { get; set; }
        public double? TVatAmt { get; set; }
        public int? TableId { get; set; }
        public string TaxType { get; set; }
        public int? TransportId { get; set; }
        public double? Vat0Amt { get; set; }
        public double? Vat12Amt { get; set; }
        public double? Vat4Amt { get; set; }
        public int? VehicleId { get; set; }
        public double? Wt { get; set; }
        public DateTime? eBillDt { get; set; }
        public string eBillNo { get; set; }
        public DateTime? eInvoiceAckDt { get; set; }
        public string eInvoiceAckNo { get; set; }
        public string eInvoiceIrn { get; set; }
        public double? gAmt0 { get; set; }
        public double? gAmt12 { get; set; }
        public double? gAmt4 { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<SaleDet> SaleDet { get; set; }
    }
}
