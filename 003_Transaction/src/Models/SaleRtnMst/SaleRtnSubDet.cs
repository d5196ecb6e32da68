/*
 * Stores one sub-line under a sale return detail line, linked by the nullable SaleRtnDetId and its
 * SaleRtnDet navigation; SaleRtnMstService loads these together with their detail lines and can
 * delete one through its SaleRtnSubDetId.
 */
using System;

namespace Transaction.Models.SaleRtnMst
{
    public class SaleRtnSubDet
    {
        public int SaleRtnSubDetId { get; set; }
        public string ProdNo { get; set; }
        public string Remarks { get; set; }
        public string EngineNo { get; set; }
        public string ChasisNo { get; set; }
        public string Colour { get; set; }
        public string KeyNo { get; set; }
        public int? SaleRtnDetId { get; set; }
        public int? SaleSubDetId { get; set; }
        public int? SrNo { get; set; }

        public virtual SaleRtnDet SaleRtnDet { get; set; }
    }
}
