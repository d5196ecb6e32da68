/*
 * Holds one detail row of a course: it carries the MainCourseId of its MainCourseMst header, an
 * optional StandardMst, a serial number, remarks, creation and change stamps, and its own
 * MainCourseSubDet child rows.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.MainCourseMst
{
    /// <summary>
    /// A standard taught under a course; its subject rows are MainCourseSubDet.
    /// </summary>
    public class MainCourseDet
    {
        public MainCourseDet()
        {
            // Starts as an empty list rather than null, so a new detail can take child rows before
            // any are loaded.
            MainCourseSubDet = new List<MainCourseSubDet>();
        }

        public int MainCourseDetId { get; set; }
        public int MainCourseId { get; set; }
        public int? SrNo { get; set; }
        public int? StandardId { get; set; }
        public string Remarks { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }

        public virtual MainCourseMst MainCourse { get; set; }
        public virtual StandardMst Standard { get; set; }
        public virtual ICollection<MainCourseSubDet> MainCourseSubDet { get; set; }
    }
}
