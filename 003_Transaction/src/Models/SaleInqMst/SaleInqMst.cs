/*
 * Maps the header of a SaleInqMst, with its lines in SaleInqDet; that collection is the inverse of
 * SaleInqDet.SaleInq and is keyed by SaleInqId. It carries the OrdChr/OrdNo/OrdDt group plus
 * OrdNoStr, ids such as AccId and TransportId, and the CrtBy/CrtDate/MdfBy/MdfDate columns.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleInqMst
{
    public class SaleInqMst
    {
        /// <summary>
        /// Starts SaleInqDet empty so lines can be added before the header is saved.
        /// </summary>
        public SaleInqMst()
        {
            SaleInqDet = new List<SaleInqDet>();
        }

        public int SaleInqId { get; set; }
        public int? AccId { get; set; }
        public int? AgentId { get; set; }
        public int? BranchId { get; set; }
        public string Code { get; set; }
        public string Entry { get; set; }
        public string LrNo { get; set; }
        public string OrdChr { get; set; }
        public DateTime? OrdDt { get; set; }
        /// <summary>
        /// OrdNo is int? and OrdNoStr is a separate string. Nothing here derives one from the
        /// other, so both must be set together.
        /// </summary>
        public int? OrdNo { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public int? BookId { get; set; }
        public double? CurrencyAmt { get; set; }
        public int? CurrencyId { get; set; }
        public string LocalOgs { get; set; }
        public string OrdNoStr { get; set; }
        public double? TCGstAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TSGstAmt { get; set; }
        public int? TransportId { get; set; }
        public double? CurrencyRate { get; set; }
        public int? HasteId { get; set; }
        public DateTime? LrDt { get; set; }
        public string PtyRefNo { get; set; }
        public string Remarks { get; set; }
        public int? StationId { get; set; }

        public virtual ICollection<SaleInqDet> SaleInqDet { get; set; }
    }
}
