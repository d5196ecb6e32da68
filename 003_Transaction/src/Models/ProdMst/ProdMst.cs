/*
 * Maps a ProdMst header and holds its ProdDet lines in a collection that EF Core links to the
 * ProdDet rows whose ProdId points here.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.ProdMst
{
    public class ProdMst
    {
        public ProdMst()
        {
            // Set to an empty list rather than null, so code can add lines to a new record or loop
            // over them without a null check.
            ProdDet = new List<ProdDet>();
        }

        public int ProdId { get; set; }
        public string BatchNo { get; set; }
        public int? BranchId { get; set; }
        public string Code { get; set; }
        public string Entry { get; set; }
        public string IsPrint { get; set; }
        public int? ItemGrpId { get; set; }
        public int? ItemId { get; set; }
        public string LotNo { get; set; }
        /// <summary>
        /// Nullable, so arithmetic on it yields null when it is unset: NetQty * 2 is null, not 0,
        /// unless it is written (NetQty ?? 0) * 2.
        /// </summary>
        public double? NetQty { get; set; }
        public string Remarks { get; set; }
        public DateTime? SerialDt { get; set; }
        public int? SerialNo { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }

        public virtual ICollection<ProdDet> ProdDet { get; set; }
    }
}
