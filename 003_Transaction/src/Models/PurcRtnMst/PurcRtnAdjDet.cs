/*
 * Maps one adjustment row of a PurcRtnMst record. Nullable ids tie it to the return, to an
 * AdjBillMst and to a PurcMst, and each id pairs with a navigation by naming convention.
 */
using System;

namespace Transaction.Models.PurcRtnMst
{
    public class PurcRtnAdjDet
    {
        public int PurcRtnAdjDetId { get; set; }
        public double? AdjAmt { get; set; }
        public int? AdjBillId { get; set; }
        public int? PurcId { get; set; }
        public int? PurcRtnId { get; set; }
        public int? SrNo { get; set; }

        public virtual PurcRtnMst PurcRtn { get; set; }
        public virtual Liabrary.Models.BankMst.AdjBillMst AdjBill { get; set; }
        public virtual Transaction.Models.PurcMst.PurcMst Purc { get; set; }
    }
}
