/*
 * Maps the master record of an unload entry for EF Core. Its details sit in the LRUnLoadDet
 * collection, and each LRUnLoadDet points back through its LRUnLoad navigation and LRUnLoadId
 * column.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.LRUnLoadMst
{
    public class LRUnLoadMst
    {
        public LRUnLoadMst()
        {
            // Starts as an empty list, so details can be added to a new record before it is saved
            // and EF Core inserts them along with it.
            LRUnLoadDet = new List<LRUnLoadDet>();
        }

        public int LRUnLoadId { get; set; }
        public int? BranchId { get; set; }
        public string ChlChr { get; set; }
        public DateTime? ChlDt { get; set; }
        public int? ChlNo { get; set; }
        public string Code { get; set; }
        public int? CrtBy { get; set; }
        public int? DriverId { get; set; }
        public string Entry { get; set; }
        public int? HasteId { get; set; }
        public int? THasteId { get; set; }
        public int? VehicleId { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<LRUnLoadDet> LRUnLoadDet { get; set; }
    }
}
