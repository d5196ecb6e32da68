/*
 * Entity for one faculty member: personal, contact and address fields, optional
 * AreaId/CityId/StateId/CountryId, JoiningDt, IsActive and JobType strings, audit-style fields,
 * and the SubjectDet rows that reference this faculty through FacultyId.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.SubjectMst
{
    public class FacultyMst
    {
        public FacultyMst()
        {
            // A HashSet, unlike the List used by the StudentMst models, so the same SubjectDet
            // instance is never held twice in this collection.
            SubjectDet = new HashSet<SubjectDet>();
        }

        public int FacultyId { get; set; }
        public string FacultyName { get; set; }
        public string ShortName { get; set; }
        public DateTime? BirthDate { get; set; }
        public string BloodGroup { get; set; }
        public string Gender { get; set; }
        public string Nationality { get; set; }
        /// <summary>
        /// SubjectMstContext allows 100 characters for MobNo, but only 50 for MobNo1.
        /// </summary>
        public string MobNo { get; set; }
        public string MobNo1 { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Street { get; set; }
        public string LandMark { get; set; }
        /// <summary>
        /// These ids are plain nullable ints with no navigation properties in this model, so
        /// SubjectMstContext sets up no relationships or foreign keys for them.
        /// </summary>
        public int? AreaId { get; set; }
        public int? CityId { get; set; }
        public int? StateId { get; set; }
        public int? CountryId { get; set; }
        public string PinCode { get; set; }
        public DateTime? JoiningDt { get; set; }
        /// <summary>
        /// A string, not a bool, and capped at 20 characters in SubjectMstContext.
        /// </summary>
        public string IsActive { get; set; }
        public string JobType { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public string PhoneNo { get; set; }

        public virtual ICollection<SubjectDet> SubjectDet { get; set; }
    }
}
