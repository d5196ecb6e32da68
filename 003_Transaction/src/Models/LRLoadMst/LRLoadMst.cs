/*
 * Holds the header of an LR load: account, vehicle and transport references, amount and TDS
 * fields, and nine numbered AdLsFld slots. Its lines sit in LRLoadDet and are removed by cascade
 * when a loaded header is deleted.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.LRLoadMst
{
    public class LRLoadMst
    {
        public LRLoadMst()
        {
            // An empty list lets a new header take lines before saving; EF Core adds loaded lines
            // to this same list.
            LRLoadDet = new List<LRLoadDet>();
        }

        /// <summary>
        /// LRLoadDet.LRLoadId refers to this key.
        /// </summary>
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
        /// <summary>
        /// Nullable and stored as datetime, like every date in the model.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public string Entry { get; set; }
        public double? GrossAmt { get; set; }
        public int? HasteId { get; set; }
        public double? HireAmt { get; set; }
        public double? InsBalAmt { get; set; }
        public int? InsCompId { get; set; }
        public double? LessAmt { get; set; }
        public double? LessPer { get; set; }
        /// <summary>
        /// The month is kept as text apart from StartDate and EndDate, and nothing in this class
        /// keeps them consistent.
        /// </summary>
        public string MonthName { get; set; }
        public string Remarks { get; set; }
        public DateTime? StartDate { get; set; }
        public int? THasteId { get; set; }
        public int? VehicleId { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        /// <summary>
        /// AdLsFld1 to AdLsFld9 each repeat the same six columns: AcId, Amt, Caption, Formula, Perc
        /// and Sign. Code that walks the slots by number has to keep all six in step. A tenth slot
        /// would need six new properties and matching table columns.
        /// </summary>
        public int? AdLsFld1AcId { get; set; }
        public double? AdLsFld1Amt { get; set; }
        public string AdLsFld1Caption { get; set; }
        /// <summary>
        /// Formula is a plain string column, and nothing in this class evaluates it.
        /// </summary>
        public string AdLsFld1Formula { get; set; }
        public double? AdLsFld1Perc { get; set; }
        public string AdLsFld1Sign { get; set; }
        public int? AdLsFld2AcId { get; set; }
        public double? AdLsFld2Amt { get; set; }
        public string AdLsFld2Caption { get; set; }
        public string AdLsFld2Formula { get; set; }
        public double? AdLsFld2Perc { get; set; }
        public string AdLsFld2Sign { get; set; }
        public int? AdLsFld3AcId { get; set; }
        public double? AdLsFld3Amt { get; set; }
        public string AdLsFld3Caption { get; set; }
        public string AdLsFld3Formula { get; set; }
        public double? AdLsFld3Perc { get; set; }
        public string AdLsFld3Sign { get; set; }
        public int? AdLsFld4AcId { get; set; }
        public double? AdLsFld4Amt { get; set; }
        public string AdLsFld4Caption { get; set; }
        public string AdLsFld4Formula { get; set; }
        public double? AdLsFld4Perc { get; set; }
        public string AdLsFld4Sign { get; set; }
        public int? AdLsFld5AcId { get; set; }
        public double? AdLsFld5Amt { get; set; }
        public string AdLsFld5Caption { get; set; }
        public string AdLsFld5Formula { get; set; }
        public double? AdLsFld5Perc { get; set; }
        public string AdLsFld5Sign { get; set; }
        public int? AdLsFld6AcId { get; set; }
        public double? AdLsFld6Amt { get; set; }
        public string AdLsFld6Caption { get; set; }
        public string AdLsFld6Formula { get; set; }
        public double? AdLsFld6Perc { get; set; }
        public string AdLsFld6Sign { get; set; }
        public int? AdLsFld7AcId { get; set; }
        public double? AdLsFld7Amt { get; set; }
        public string AdLsFld7Caption { get; set; }
        public string AdLsFld7Formula { get; set; }
        public double? AdLsFld7Perc { get; set; }
        public string AdLsFld7Sign { get; set; }
        public int? AdLsFld8AcId { get; set; }
        public double? AdLsFld8Amt { get; set; }
        public string AdLsFld8Caption { get; set; }
        public string AdLsFld8Formula { get; set; }
        public double? AdLsFld8Perc { get; set; }
        public string AdLsFld8Sign { get; set; }
        public int? AdLsFld9AcId { get; set; }
        public double? AdLsFld9Amt { get; set; }
        public string AdLsFld9Caption { get; set; }
        public string AdLsFld9Formula { get; set; }
        public double? AdLsFld9Perc { get; set; }
        public string AdLsFld9Sign { get; set; }
        /// <summary>
        /// Amount, NetAmt, PaybleAmt and the TDS pair are separate columns beside the slot amounts,
        /// and this class computes none of them from the others.
        /// </summary>
        public double? Amount { get; set; }
        public string FromChl { get; set; }
        public double? NetAmt { get; set; }
        public double? PaybleAmt { get; set; }
        public string PolicyName { get; set; }
        public string PolicyNo { get; set; }
        public double? TDSAmt { get; set; }
        public int? TransportId { get; set; }
        public int? BookId { get; set; }
        public double? TDSPer { get; set; }

        /// <summary>
        /// EF Core adds to the list the constructor made. Without Include or tracked lines it stays
        /// empty, so an empty list does not prove the header has no lines.
        /// </summary>
        public virtual ICollection<LRLoadDet> LRLoadDet { get; set; }
    }
}
