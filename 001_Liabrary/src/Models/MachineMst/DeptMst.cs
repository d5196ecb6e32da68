/*
 * Entity for a department row that owns the MachineMst rows pointing at it through DeptId. It also
 * holds a nullable SubDeptId and audit fields.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.MachineMst
{
    public class DeptMst
    {
        public DeptMst()
        {
            // An empty list lets a new department receive machines without a null check.
            MachineMst = new List<MachineMst>();
        }

        public int DeptId { get; set; }
        public string DeptName { get; set; }
        public int? SubDeptId { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<MachineMst> MachineMst { get; set; }
    }
}
