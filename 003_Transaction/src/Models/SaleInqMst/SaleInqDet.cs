using System;

namespace Transaction.Models.SaleInqMst
{
    public class SaleInqDet
    {
        public int SaleInqDetId { get; set; }
        public int? SaleInqId { get; set; }
        public int? SrNo { get; set; }

        public virtual SaleInqMst SaleInq { get; set; }
    }
}
