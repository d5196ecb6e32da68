/*
 * Maps the header of a SaleOrdMst, with its lines in SaleOrdDet; that collection is the inverse of
 * SaleOrdDet.SaleOrd and is keyed by SaleOrdId. Apart from its key, it declares the same columns
 * as SaleInqMst, in a different order.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleOrdMst
{
    public class SaleOrdMst
    {
        /// <summary>
        /// The empty SaleOrdDet list lets lines be added to a new order before it is saved.
        /// </summary>
        public SaleOrdMst()
        {
            SaleOrdDet = new List<SaleOrdDet>();
        }

        public int SaleOrdId { get; set; }
        public int? AccId { get; set; }
        public int? AgentId { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public string Code { get; set; }
        public int? CrtBy { get; set; }
        public double? CurrencyAmt { get; set; }
        public int? CurrencyId { get; set; }
        public double? CurrencyRate { get; set; }
        public string Entry { get; set; }
        public int? HasteId { get; set; }
        public string LocalOgs { get; set; }
        public DateTime? LrDt { get; set; }
        public string LrNo { get; set; }
        public string OrdChr { get; set; }
        public DateTime? OrdDt { get; set; }
        public int? OrdNo { get; set; }
        public string OrdNoStr { get; set; }
        public string PtyRefNo { get; set; }
        public string Remarks { get; set; }
        public int? StationId { get; set; }
        public int? TransportId { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        /// <summary>
        /// TCGstAmt, TIGstAmt and TSGstAmt are stored as given, not summed from the SaleOrdDet
        /// lines.
        /// </summary>
        public double? TCGstAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TSGstAmt { get; set; }

        public virtual ICollection<SaleOrdDet> SaleOrdDet { get; set; }
    }
}
