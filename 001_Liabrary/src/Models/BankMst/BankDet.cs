using System;

namespace Liabrary.Models.BankMst
{
    public class BankDet
    {
        public int BankDetId { get; set; }
        public double? AcEfctTotLess { get; set; }
        public double? AdjAmt { get; set; }
        public int? AdjBillId { get; set; }
        public int? BankId { get; set; }
        public double? Fld1Amount { get; set; }
        public double? Fld1Perc { get; set; }
        public double? Fld2Amount { get; set; }
        public double? Fld2Perc { get; set; }
        public double? Fld3Amount { get; set; }
        public double? Fld3Perc { get; set; }
        public double? Fld4Amount { get; set; }
        public double? Fld4Perc { get; set; }
        public double? TotAdd { get; set; }
        public double? TotLess { get; set; }
        public int? SrNo { get; set; }

        public virtual BankMst Bank { get; set; }
        public virtual AdjBillMst AdjBill { get; set; }
    }
}
