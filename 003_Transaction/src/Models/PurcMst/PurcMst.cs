using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcMst
{
    public class PurcMst
    {
        public PurcMst()
        {
            PurcDet = new List<PurcDet>();
        }

        public int PurcId { get; set; }
        public int? AccId { get; set; }
        public double? AddAmt { get; set; }
        public int? AgentId { get; set; }
        public int? AreaId { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public double? Cess0Amt { get; set; }
        public double? Cess12Amt { get; set; }
        public double? Cess4Amt { get; set; }
        public DateTime? ChlDt { get; set; }
        public int? ChlNo { get; set; }
        public string Code { get; set; }
        public int? CrtBy { get; set; }
        public int? DriverId { get; set; }
        public DateTime? DueDate { get; set; }
        public int? DueDays { get; set; }
        public string Entry { get; set; }
        public double? FinalAmt { get; set; }
        public DateTime? InvDt { get; set; }
        public int? InvNo { get; set; }
        public double? LessAmt { get; set; }
        public string LocalOgs { get; set; }
        public string LrNo { get; set; }
        public double? NetAmt { get; set; }
        public DateTime? OrdDt { get; set; }
        public int? OrdNo { get; set; }
        public string RdUrd { get; set; }
        public string Remarks { get; set; }
        public double? RndOffAmt { get; set; }
        public string SerialChr { get; set; }
        public DateTime? SerialDt { get; set; }
        public int? SerialNo { get; set; }
        public string Status { get; set; }
        public double? TAddAmt { get; set; }
        public double? TAmt { get; set; }
        public double? TCGstAmt { get; set; }
        public double? TCSAmt { get; set; }
        public double? TCSPer { get; set; }
        public double? TCessAmt { get; set; }
        public double? TDisc1Amt { get; set; }
        public double? TDisc2Amt { get; set; }
        public double? TDiscAmt { get; set; }
        public double? TGAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TSGstAmt { get; set; }
        public double? TVatAmt { get; set; }
        public string TaxType { get; set; }
        public int? TransportId { get; set; }
        public double? Vat0Amt { get; set; }
        public double? Vat12Amt { get; set; }
        public double? Vat4Amt { get; set; }
        public int? VehicleId { get; set; }
        public DateTime? eBillDt { get; set; }
        public double? gAmt0 { get; set; }
        public double? gAmt12 { get; set; }
        public double? gAmt4 { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<PurcDet> PurcDet { get; set; }
    }
}
