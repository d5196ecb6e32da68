/*
 * Standard entity for the subject model. It has the same columns as StudentMst.StandardMst but is
 * a separate class whose navigation is to SubjectDet rows instead of students.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.SubjectMst
{
    public class StandardMst
    {
        public StandardMst()
        {
            // An empty HashSet lets SubjectDet rows be linked to a new standard before saving.
            SubjectDet = new HashSet<SubjectDet>();
        }

        public int StandardId { get; set; }
        public string StandardName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual ICollection<SubjectDet> SubjectDet { get; set; }
    }
}
