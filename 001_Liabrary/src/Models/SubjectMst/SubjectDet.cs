/*
 * Link row tying a subject to an optional faculty and an optional standard, with SrNo, Remarks and
 * audit-style fields. SubjectId is a non-nullable int, while FacultyId and StandardId are
 * nullable.
 */
using System;

namespace Liabrary.Models.SubjectMst
{
    public class SubjectDet
    {
        /// <summary>
        /// SubjectMstContext declares no key for this class, so EF picks this property by its
        /// ClassName+Id convention.
        /// </summary>
        public int SubjectDetId { get; set; }
        public int SubjectId { get; set; }
        public int? FacultyId { get; set; }
        public string Remarks { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public int? SrNo { get; set; }
        public int? StandardId { get; set; }

        public virtual FacultyMst Faculty { get; set; }
        public virtual StandardMst Standard { get; set; }
        public virtual SubjectMst Subject { get; set; }
    }
}
