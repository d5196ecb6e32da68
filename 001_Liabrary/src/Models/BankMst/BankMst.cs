/*
 * Voucher header whose lines live in BankDet, keyed on BankId in BankMstContext. Apart from the
 * key, every column is nullable, and IsPrint, Multi and Mode are kept as text.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.BankMst
{
    public class BankMst
    {
        public BankMst()
        {
            // Starting with an empty list lets a new voucher add lines without a null check; EF
            // fills it only when the lines are loaded, for instance with Include.
            BankDet = new List<BankDet>();
        }

        public int BankId { get; set; }
        public int? AccId { get; set; }
        public string AdjBills { get; set; }
        public double? Amount { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public int? ChqBankId { get; set; }
        public DateTime? ChqDate { get; set; }
        public string ChqName { get; set; }
        public string ChqNo { get; set; }
        public DateTime? ClrDate { get; set; }
        public int? CostProId { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? Date { get; set; }
        public string Entry { get; set; }
        public string Mode { get; set; }
        public string Multi { get; set; }
        public string Remarks { get; set; }
        public int? SlipNo { get; set; }
        public int? Voucher { get; set; }
        public string VoucherChr { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public double? AdjAmt { get; set; }
        public string AdjBill { get; set; }
        public double? AmountUSD { get; set; }
        public int? CurrencyId { get; set; }
        public double? UnAdjAmt { get; set; }

        /// <summary>
        /// BankDet.BankId is the link, so a line added here gets the header's key on SaveChanges.
        /// </summary>
        public virtual ICollection<BankDet> BankDet { get; set; }
    }
}
