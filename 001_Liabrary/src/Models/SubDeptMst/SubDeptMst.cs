/*
 * Entity for one SubDeptMst row: integer key, name, nullable audit-style fields and an IsPrint
 * string, with no navigation properties.
 */
using System;

namespace Liabrary.Models.SubDeptMst
{
    public class SubDeptMst
    {
        public int SubDeptId { get; set; }
        public string SubDeptName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
    }
}
