/*
 * Entity for one student row, holding identity, parent, contact and two address blocks, admission
 * and leaving details, subject choices, scanned images as byte arrays and nullable audit columns.
 * Apart from StudentId, every property is nullable or a reference type, so any of them can be left
 * empty. StudentMstContext maps the row to a named primary key on StudentId and sets its string
 * lengths and column types. The context also links the row to a course and a standard through
 * MainCourseId and StandardId, and attaches fee rows through StudentFeesDet.
 */
using Liabrary.Models.CityMst;
using Liabrary.Models.StateMst;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;

namespace Liabrary.Models.StudentMst
{
    public class StudentMst
    {
        public StudentMst()
        {
            // Starts the fee collection empty so fee rows can be added to a new student before it
            // is saved, without a null check.
            StudentFeesDet = new List<StudentFeesDet>();
        }

        /// <summary>
        /// Primary key; the context gives its constraint a fixed name rather than the EF default.
        /// </summary>
        public int StudentId { get; set; }
        public string StudentName { get; set; }
        public int? Grno { get; set; }
        public DateTime? BirthDate { get; set; }
        public string BloodGroup { get; set; }
        public string Gender { get; set; }
        public string Nationality { get; set; }
        public int? AcGrpId { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string MobNo { get; set; }
        public string MobNo1 { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Street { get; set; }
        public string LandMark { get; set; }
        /// <summary>
        /// AreaId through CountryId, with the address text fields above, describe the first
        /// address; the P-prefixed fields further down repeat the same shape for a second address.
        /// </summary>
        public int? AreaId { get; set; }
        public int? CityId { get; set; }
        public int? StationId { get; set; }
        public int? StateId { get; set; }
        public int? CountryId { get; set; }
        public int? CategoryId { get; set; }
        public string PinCode { get; set; }
        public DateTime? JoiningDt { get; set; }
        public DateTime? ApplicationDt { get; set; }
        public DateTime? IssueDt { get; set; }
        public int? StandardId { get; set; }
        public string LastStudied { get; set; }
        public string FailedSameClass { get; set; }
        public string LastResult { get; set; }
        public string Sub1 { get; set; }
        public string Sub2 { get; set; }
        public string Sub3 { get; set; }
        public string Sub4 { get; set; }
        public string Sub5 { get; set; }
        public string Sub6 { get; set; }
        public string NCC { get; set; }
        public string WorkDay { get; set; }
        public string PresentDay { get; set; }
        public string GamePlayed { get; set; }
        public string Achivement { get; set; }
        public string GeneralConduct { get; set; }
        public string LeavingReason { get; set; }
        public string BookNo { get; set; }
        public string SrNo { get; set; }
        public string Remarks { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public int? AccId { get; set; }
        public DateTime? PaidDuesDt { get; set; }
        public string PromoClass { get; set; }
        public string WhichClass { get; set; }
        /// <summary>
        /// These four byte arrays are stored in image columns by the context, with no length cap
        /// set there.
        /// </summary>
        public byte[] StudImg { get; set; }
        public byte[] StudSign { get; set; }
        public byte[] AadharImg { get; set; }
        public byte[] ParentImg { get; set; }
        public int? PCityId { get; set; }
        public int? PStationId { get; set; }
        public int? PStateId { get; set; }
        public int? PCountryId { get; set; }
        public int? ChqbankId { get; set; }
        public int? FeesId { get; set; }
        public int? PAreaId { get; set; }
        public DateTime? AdmissionDate { get; set; }
        public DateTime? WithdrawnFromdate { get; set; }
        public DateTime? WithdrawnTodate { get; set; }
        /// <summary>
        /// Intership, Course and CourseWithdrawn are capped at two characters by the context, so a
        /// longer value will not fit the column.
        /// </summary>
        public string Intership { get; set; }
        public string Course { get; set; }
        public string CourseWithdrawn { get; set; }
        public string Reason { get; set; }
        public string AdmissionType { get; set; }
        public string PAddress1 { get; set; }
        public string PAddress2 { get; set; }
        public string PStreet { get; set; }
        public string PLandMark { get; set; }
        public string PPinCode { get; set; }
        /// <summary>
        /// Capped at 30 characters here, while the Quota column on fee rows is capped at 15.
        /// </summary>
        public string Quota { get; set; }
        public string StudType { get; set; }
        public string AdminCat { get; set; }
        public string AadharNo { get; set; }
        public string Religion { get; set; }
        public string Cast { get; set; }
        public int? Enrollno { get; set; }
        public int? OrdStatus { get; set; }
        public int? Rollno { get; set; }
        public DateTime? EnrollDate { get; set; }
        /// <summary>
        /// Nullable foreign key to MainCourse; a null value means the student has no course linked.
        /// </summary>
        public int? MainCourseId { get; set; }

        public virtual MainCourseMst MainCourse { get; set; }
        /// <summary>
        /// Reached through StandardId; StandardMst holds the matching StudentMst collection on its
        /// side.
        /// </summary>
        public virtual StandardMst Standard { get; set; }
        /// <summary>
        /// Fee rows whose StudentId equals this student's key, as configured in the context.
        /// </summary>
        public virtual ICollection<StudentFeesDet> StudentFeesDet { get; set; }
    }
}
