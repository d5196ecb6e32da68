/*
 * Fee row for one student: three terms, each with a previous pending amount, a term amount and a
 * received amount, plus double totals for amount and amount received. StudentId is a non-nullable
 * int, so every row carries a student id, while SrNo, AccId and Quota are optional.
 */
using System;

namespace Liabrary.Models.StudentMst
{
    /// <summary>
    /// Represents a row in the student fees details
    /// Hold fees structure for every student.
    /// </summary>
    public class StudentFeesDet
    {
        public int StudentFeesDetId { get; set; }
        public int StudentId { get; set; }
        public int? SrNo { get; set; }
        public int? AccId { get; set; }
        public string Quota { get; set; }
        public int? PrevPendTerm1Amt { get; set; }
        public int? Term1Amt { get; set; }
        public int? PrevPendTerm2Amt { get; set; }
        public int? Term2Amt { get; set; }
        public int? PrevPendTerm3Amt { get; set; }
        public int? Term3Amt { get; set; }
        /// <summary>
        /// The totals are double? while the term amounts are int?, and nothing in this class
        /// computes them, so whatever code writes a row has to keep TotAmt and TotRecAmt consistent
        /// with the term fields.
        /// </summary>
        public double? TotAmt { get; set; }
        public int? Term1RecAmt { get; set; }
        public int? Term2RecAmt { get; set; }
        public int? Term3RecAmt { get; set; }
        public double? TotRecAmt { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        
        public virtual StudentMst Student { get; set; }
    }
}
