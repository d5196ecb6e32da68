/*
 * Maps one sub-row under a PurcChlnDet line, holding text fields such as ChasisNo and EngineNo,
 * tied to the line by the nullable PurcChlnDetId that matches its navigation.
 */
using System;

namespace Transaction.Models.PurcChlnMst
{
    public class PurcChlnSubDet
    {
        public int PurcChlnSubDetId { get; set; }
        public string ChasisNo { get; set; }
        public string Colour { get; set; }
        public string EngineNo { get; set; }
        public string KeyNo { get; set; }
        public string ProdNo { get; set; }
        public int? PurcChlnDetId { get; set; }
        public string Remarks { get; set; }
        public int? SrNo { get; set; }

        public virtual PurcChlnDet PurcChlnDet { get; set; }
    }
}
