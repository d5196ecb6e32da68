/*
 * Entity for a machine row tied to at most one department through the nullable DeptId. It also has
 * beam fields and audit fields.
 */
using System;

namespace Liabrary.Models.MachineMst
{
    public class MachineMst
    {
        public int MachineId { get; set; }
        public string MachineName { get; set; }
        public int? DeptId { get; set; }
        public int? BeamNo { get; set; }
        /// <summary>
        /// MachineMstContext limits BeamChr to 3 characters.
        /// </summary>
        public string BeamChr { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual DeptMst Dept { get; set; }
    }
}
