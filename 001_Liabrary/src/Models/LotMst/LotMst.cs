/*
 * Entity for one lot that holds up to ten planning slots and ten matching completion stamps. It
 * links back to its denier through the nullable DenierId and the Denier navigation.
 */
using System;

namespace Liabrary.Models.LotMst
{
    public class LotMst
    {
        public int LotId { get; set; }
        public string LotNo { get; set; }
        /// <summary>
        /// This value is nullable, so a lot can exist without a denier. It is the foreign key value
        /// behind the Denier navigation.
        /// </summary>
        public int? DenierId { get; set; }
        /// <summary>
        /// ExpDt and PkgDt are strings, not DateTime values, so comparing or sorting them works on
        /// text, where "10" sorts before "9".
        /// </summary>
        public string ExpDt { get; set; }
        public string PkgDt { get; set; }
        /// <summary>
        /// Each of the ten planning slots is a string plus a separate nullable date and nullable
        /// time, and all fields of slot N share the suffix N. Code that walks the slots must
        /// therefore name each property in turn, because there is no array to loop over.
        /// </summary>
        public string Planning1 { get; set; }
        public DateTime? PlanningDate1 { get; set; }
        public DateTime? PlanningTime1 { get; set; }
        public string Planning2 { get; set; }
        public DateTime? PlanningDate2 { get; set; }
        public DateTime? PlanningTime2 { get; set; }
        public string Planning3 { get; set; }
        public DateTime? PlanningDate3 { get; set; }
        public DateTime? PlanningTime3 { get; set; }
        public string Planning4 { get; set; }
        public DateTime? PlanningDate4 { get; set; }
        public DateTime? PlanningTime4 { get; set; }
        public string Planning5 { get; set; }
        public DateTime? PlanningDate5 { get; set; }
        public DateTime? PlanningTime5 { get; set; }
        public string Planning6 { get; set; }
        public DateTime? PlanningDate6 { get; set; }
        public DateTime? PlanningTime6 { get; set; }
        public string Planning7 { get; set; }
        public DateTime? PlanningDate7 { get; set; }
        public DateTime? PlanningTime7 { get; set; }
        public string Planning8 { get; set; }
        public DateTime? PlanningDate8 { get; set; }
        public DateTime? PlanningTime8 { get; set; }
        public string Planning9 { get; set; }
        public DateTime? PlanningDate9 { get; set; }
        public DateTime? PlanningTime9 { get; set; }
        public string Planning10 { get; set; }
        public DateTime? PlanningDate10 { get; set; }
        public DateTime? PlanningTime10 { get; set; }
        /// <summary>
        /// Completion stamps mirror the planning slots by suffix and again split date and time into
        /// two nullable DateTime values. A null pair means no completion is stored for that slot.
        /// </summary>
        public DateTime? ComplitionDate1 { get; set; }
        public DateTime? ComplitionTime1 { get; set; }
        public DateTime? ComplitionDate2 { get; set; }
        public DateTime? ComplitionTime2 { get; set; }
        public DateTime? ComplitionDate3 { get; set; }
        public DateTime? ComplitionTime3 { get; set; }
        public DateTime? ComplitionDate4 { get; set; }
        public DateTime? ComplitionTime4 { get; set; }
        public DateTime? ComplitionDate5 { get; set; }
        public DateTime? ComplitionTime5 { get; set; }
        public DateTime? ComplitionDate6 { get; set; }
        public DateTime? ComplitionTime6 { get; set; }
        public DateTime? ComplitionDate7 { get; set; }
        public DateTime? ComplitionTime7 { get; set; }
        public DateTime? ComplitionDate8 { get; set; }
        public DateTime? ComplitionTime8 { get; set; }
        public DateTime? ComplitionDate9 { get; set; }
        public DateTime? ComplitionTime9 { get; set; }
        public DateTime? ComplitionDate10 { get; set; }
        public DateTime? ComplitionTime10 { get; set; }
        public string Remarks { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        /// <summary>
        /// IsPrint is a string flag, not a bool, like the field of the same name on the other
        /// master entities.
        /// </summary>
        public string IsPrint { get; set; }

        /// <summary>
        /// Navigation to the owning denier that pairs with DenierMst.LotMst. It stays null when
        /// DenierId is null.
        /// </summary>
        public virtual DenierMst Denier { get; set; }
    }
}
