using System;
using System.Collections.Generic;

namespace Transaction.Models.LRLoadMst
{
    public class LRLoadMst
    {
        public LRLoadMst()
        {
            LRLoadDet = new List<LRLoadDet>();
        }

        public int LRLoadId { get; set; }
        public int? AccId { get; set; }
        public int? AgentId { get; set; }
        public int? AreaId { get; set; }
        public double? BalAmt { get; set; }
        public int? BranchId { get; set; }
        public string ChlChr { get; set; }
        public DateTime? ChlDt { get; set; }
        public int? ChlNo { get; set; }
        public int? CityId { get; set; }
        public string Code { get; set; }
        public int? CrtBy { get; set; }
        public int? DriverId { get; set; }
        public DateTime? EndDate { get; set; }
        public string Entry { get; set; }
        public double? GrossAmt { get; set; }
        public int? HasteId { get; set; }
        public double? HireAmt { get; set; }
        public double? InsBalAmt { get; set; }
        public int? InsCompId { get; set; }
        public double? LessAmt { get; set; }
        public double? LessPer { get; set; }
        public string MonthName { get; set; }
        public string Remarks { get; set; }
        public DateTime? StartDate { get; set; }
        public int? THasteId { get; set; }
        public int? VehicleId { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<LRLoadDet> LRLoadDet { get; set; }
    }
}
