using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcRtnMst
{
    public class PurcRtnMst
    {
        public PurcRtnMst()
        {
            PurcRtnDet = new List<PurcRtnDet>();
            PurcRtnAdjDet = new List<PurcRtnAdjDet>();
        }

        public int PurcRtnId { get; set; }
        public int? AccId { get; set; }
        public double? AddAmt { get; set; }
        public string AdjBills { get; set; }
        public int? AgentId { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public double? Cess0Amt { get; set; }
        public double? Cess12Amt { get; set; }
        public double? Cess4Amt { get; set; }
        public string Code { get; set; }
        public int? CrtBy { get; set; }
        public double? CurrencyAmt { get; set; }
        public int? CurrencyId { get; set; }
        public double? CurrencyRate { get; set; }
        public int? DAccId { get; set; }
        public DateTime? DocDt { get; set; }
        public string DocNo { get; set; }
        public string Entry { get; set; }
        public double? FinalAmt { get; set; }
        public string FromOrdChl { get; set; }
        public string LocalOgs { get; set; }
        public DateTime? LrDt { get; set; }
        public string LrNo { get; set; }
        public string Mode { get; set; }
        public double? NetAmt { get; set; }
        public string Remarks { get; set; }
        public double? RndOffAmt { get; set; }
        public DateTime? SerialDt { get; set; }
        public int? SerialNo { get; set; }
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

        public virtual ICollection<PurcRtnDet> PurcRtnDet { get; set; }
        public virtual ICollection<PurcRtnAdjDet> PurcRtnAdjDet { get; set; }
    }
}
