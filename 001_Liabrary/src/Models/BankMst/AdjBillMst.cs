/*
 * A bill that bank voucher lines adjust against, held as plain properties with no behavior.
 * BankMstContext keys it on AdjBillId, and each BankDet points to at most one through its
 * AdjBillId, with no collection leading back. Every other column is nullable, so code that reads
 * the amounts must allow for null, for instance with GetValueOrDefault.
 */
using System;

namespace Liabrary.Models.BankMst
{
    public class AdjBillMst
    {
        /// <summary>
        /// Key; several BankDet rows may carry the same value.
        /// </summary>
        public int AdjBillId { get; set; }
        public double? AcEfctTotLess { get; set; }
        public double? Amount { get; set; }
        public double? BalAmt { get; set; }
        public string BillNoChr { get; set; }
        public double? Cheese { get; set; }
        public string Code { get; set; }
        public int? CrAcId { get; set; }
        public DateTime? Date { get; set; }
        public int? DrAcId { get; set; }
        public string Entry { get; set; }
        public string FormName { get; set; }
        public int? ItemId { get; set; }
        public string Mode { get; set; }
        public double? Mtr { get; set; }
        public double? Pcs { get; set; }
        public double? PrevRecAmt { get; set; }
        public double? PrevReturnAmt { get; set; }
        public double? PrevTotAdd { get; set; }
        public double? PrevTotLess { get; set; }
        public double? Qty { get; set; }
        public double? RecAmt { get; set; }
        public int? RecordId { get; set; }
        public double? ReturnAmt { get; set; }
        public string Status { get; set; }
        public double? TdsAmt { get; set; }
        public double? TotLess { get; set; }
        public string VouChr { get; set; }
        public int? VouNo { get; set; }
        public double? Wt { get; set; }
        public double? AcEfctTotAdd { get; set; }
        public double? TGAmt { get; set; }
        public double? TotAdd { get; set; }
    }
}
