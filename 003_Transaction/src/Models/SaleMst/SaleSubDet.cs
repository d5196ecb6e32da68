/*
 * Holds one row under a SaleDet, with ChasisNo, Colour, EngineNo, KeyNo and ProdNo as text. A
 * nullable SaleDetId pairs with the SaleDet navigation, while PurcChlnSubDetId and PurcSubDetId
 * are bare ids.
 */
using System;

namespace Transaction.Models.SaleMst
{
    public class SaleSubDet
    {
        public int SaleSubDetId { get; set; }
        public string ChasisNo { get; set; }
        public string Colour { get; set; }
        public string EngineNo { get; set; }
        public string KeyNo { get; set; }
        public string ProdNo { get; set; }
        public int? PurcChlnSubDetId { get; set; }
        public int? PurcSubDetId { get; set; }
        public string Remarks { get; set; }
        public int? SaleDetId { get; set; }
        public int? SrNo { get; set; }

        public virtual SaleDet SaleDet { get; set; }
    }
}
