/*
 * Maps one sub-row under a PurcDet line, with text fields such as ChasisNo and EngineNo, tied to
 * the line by the nullable PurcDetId.
 */
using System;

namespace Transaction.Models.PurcMst
{
    public class PurcSubDet
    {
        public int PurcSubDetId { get; set; }
        public string ChasisNo { get; set; }
        public string Colour { get; set; }
        public string EngineNo { get; set; }
        public string KeyNo { get; set; }
        public string ProdNo { get; set; }
        public int? PurcDetId { get; set; }
        public string Remarks { get; set; }
        public int? SrNo { get; set; }

        public virtual PurcDet PurcDet { get; set; }
    }
}
