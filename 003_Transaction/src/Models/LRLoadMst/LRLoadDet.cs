using System;

namespace Transaction.Models.LRLoadMst
{
    public class LRLoadDet
    {
        public int LRLoadDetId { get; set; }
        public double? Amt { get; set; }
        public double? FinalAmt { get; set; }
        public int? LRLoadId { get; set; }
        public int? SaleChlnId { get; set; }
        public int? SaleId { get; set; }
        public double? TGAmt { get; set; }
        public double? TPbox { get; set; }
        public double? TPcase { get; set; }
        public double? TPcs { get; set; }
        public int? SrNo { get; set; }

        public virtual LRLoadMst LRLoad { get; set; }
        public virtual Transaction.Models.SaleChlnMst.SaleChlnMst SaleChln { get; set; }
        public virtual Transaction.Models.SaleMst.SaleMst Sale { get; set; }
    }
}
