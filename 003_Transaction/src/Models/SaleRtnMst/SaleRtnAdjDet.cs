/*
 * Links a SaleRtnMst to an AdjBillMst and a SaleMst through three nullable ids, each paired with
 * its navigation, and also holds AdjAmt and SrNo. SaleMst is written with its full namespace
 * because the name is both a namespace and a class.
 */
using System;

namespace Transaction.Models.SaleRtnMst
{
    public class SaleRtnAdjDet
    {
        public int SaleRtnAdjDetId { get; set; }
        public double? AdjAmt { get; set; }
        public int? AdjBillId { get; set; }
        public int? SaleId { get; set; }
        public int? SaleRtnId { get; set; }
        public int? SrNo { get; set; }

        public virtual SaleRtnMst SaleRtn { get; set; }
        public virtual Liabrary.Models.BankMst.AdjBillMst AdjBill { get; set; }
        public virtual Transaction.Models.SaleMst.SaleMst Sale { get; set; }
    }
}
