/*
 * Holds one record's header values alongside a collection of PurcOrdDet rows. The class has no
 * logic of its own beyond starting that collection empty, so any caller reads and writes the
 * properties directly.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcOrdMst
{
    public class PurcOrdMst
    {
        public PurcOrdMst()
        {
            // Starting with an empty list lets callers add detail rows right away without a null
            // check, though the public setter can still replace it, even with null.
            PurcOrdDet = new List<PurcOrdDet>();
        }

        /// <summary>
        /// This is the only non-nullable number, so it reads 0 until set, while the nullable values
        /// read null when unset.
        /// </summary>
        public int PurcOrdId { get; set; }
        public int? AccId { get; set; }
        public int? AgentId { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public string Code { get; set; }
        public int? CrtBy { get; set; }
        public string Entry { get; set; }
        public int? HasteId { get; set; }
        public string LocalOgs { get; set; }
        public string LrNo { get; set; }
        public double? NetAmt { get; set; }
        public string OrdChr { get; set; }
        public DateTime? OrdDt { get; set; }
        public int? OrdNo { get; set; }
        public string PtyRefNo { get; set; }
        public string Remarks { get; set; }
        public int? StationId { get; set; }
        public double? TAmt { get; set; }
        public double? TGAmt { get; set; }
        public int? TransportId { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public double? CurrencyAmt { get; set; }
        public int? CurrencyId { get; set; }
        public double? TCGstAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TSGstAmt { get; set; }

        /// <summary>
        /// Being virtual, a derived type may override this collection.
        /// </summary>
        public virtual ICollection<PurcOrdDet> PurcOrdDet { get; set; }
    }
}
