/*
 * Maps one line of a ProdMst record, tied to it by the nullable ProdId column, which matches the
 * Prod navigation under EF Core's naming convention.
 */
using System;

namespace Transaction.Models.ProdMst
{
    public class ProdDet
    {
        public int ProdDetId { get; set; }
        public int? ItemId { get; set; }
        public int? ProdId { get; set; }
        public double? Qty { get; set; }
        public int? ScreenId { get; set; }
        public int? SrNo { get; set; }
        public double? ProdPer { get; set; }

        public virtual ProdMst Prod { get; set; }
    }
}
