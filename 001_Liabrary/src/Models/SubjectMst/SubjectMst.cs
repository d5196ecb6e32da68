/*
 * Entity for one subject row: key, name, Remarks, audit-style fields and IsPrint, plus the
 * SubjectDet rows that link it to faculties and standards.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.SubjectMst
{
    public class SubjectMst
    {
        public SubjectMst()
        {
            // An empty HashSet up front, so SubjectDet rows can be added to a new subject without
            // a null check.
            SubjectDet = new HashSet<SubjectDet>();
        }

        public int SubjectId { get; set; }
        public string SubjectName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public string Remarks { get; set; }

        public virtual ICollection<SubjectDet> SubjectDet { get; set; }
    }
}
