/*
 * Holds one row under a PurcRtnDet: identifying text fields, a SrNo, and a nullable PurcRtnDetId
 * that EF Core pairs with the PurcRtnDet navigation by naming convention, which makes the parent
 * optional.
 */
using System;

namespace Transaction.Models.PurcRtnMst
{
    public class PurcRtnSubDet
    {
        public int PurcRtnSubDetId { get; set; }
        public string ProdNo { get; set; }
        public string Remarks { get; set; }
        public string EngineNo { get; set; }
        public string ChasisNo { get; set; }
        public string Colour { get; set; }
        public string KeyNo { get; set; }
        public int? PurcRtnDetId { get; set; }
        public int? PurcSubDetId { get; set; }
        public int? SrNo { get; set; }

        public virtual PurcRtnDet PurcRtnDet { get; set; }
    }
}
