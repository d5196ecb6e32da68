/*
 * Holds one row under a SaleChlnDet, with ProdNo, EngineNo, ChasisNo, Colour and KeyNo as text.
 * The nullable SaleChlnDetId pairs with the SaleChlnDet navigation, while PurcChlnSubDetId has no
 * navigation.
 */
using System;

namespace Transaction.Models.SaleChlnMst
{
    public class SaleChlnSubDet
    {
        public int SaleChlnSubDetId { get; set; }
        public string ProdNo { get; set; }
        public string Remarks { get; set; }
        public string EngineNo { get; set; }
        public string ChasisNo { get; set; }
        public string Colour { get; set; }
        public string KeyNo { get; set; }
        public int? PurcChlnSubDetId { get; set; }
        public int? SrNo { get; set; }
        public int? SaleChlnDetId { get; set; }

        public virtual SaleChlnDet SaleChlnDet { get; set; }
    }
}
