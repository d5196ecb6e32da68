/*
 * One line of a BankMst voucher, tied to an adjusted bill through BankId and AdjBillId.
 * BankMstContext keys it on BankDetId, links Bank by BankId with cascade delete and AdjBill by
 * AdjBillId, and leaves BillAcc out of the model. Each of the five numbered Fld groups carries an
 * account id, an AdLsSign, a caption, a formula, a percent and an amount as flat columns rather
 * than child rows.
 */
using System;

namespace Liabrary.Models.BankMst
{
    public class BankDet
    {
        public int BankDetId { get; set; }
        public double? AcEfctTotLess { get; set; }
        public double? AdjAmt { get; set; }
        public int? AdjBillId { get; set; }
        public int? BankId { get; set; }
        public double? Fld1Amount { get; set; }
        public double? Fld1Perc { get; set; }
        public double? Fld2Amount { get; set; }
        public double? Fld2Perc { get; set; }
        public double? Fld3Amount { get; set; }
        public double? Fld3Perc { get; set; }
        public double? Fld4Amount { get; set; }
        public double? Fld4Perc { get; set; }
        public double? TotAdd { get; set; }
        public double? TotLess { get; set; }
        public int? SrNo { get; set; }
        public double? AcEfctTotAdd { get; set; }
        public string Entry { get; set; }
        public int? Fld1AccId { get; set; }
        public string Fld1AdLsSign { get; set; }
        public string Fld1Caption { get; set; }
        public string Fld1Formula { get; set; }
        public int? Fld2AccId { get; set; }
        public string Fld2AdLsSign { get; set; }
        public string Fld2Caption { get; set; }
        public string Fld2Formula { get; set; }
        public int? Fld3AccId { get; set; }
        public string Fld3AdLsSign { get; set; }
        public string Fld3Caption { get; set; }
        public string Fld3Formula { get; set; }
        public int? Fld4AccId { get; set; }
        public string Fld4AdLsSign { get; set; }
        public string Fld4Caption { get; set; }
        public string Fld4Formula { get; set; }
        public int? Fld5AccId { get; set; }
        public string Fld5AdLsSign { get; set; }
        public string Fld5Caption { get; set; }
        public string Fld5Formula { get; set; }
        public double? Fld5Perc { get; set; }
        public double? OrgTotAdd { get; set; }
        public double? OrgTotLess { get; set; }
        public double? Fld5Amount { get; set; }

        /// <summary>
        /// Removing a BankMst through the context also removes its lines, because of the cascade
        /// set there.
        /// </summary>
        public virtual BankMst Bank { get; set; }
        /// <summary>
        /// Many lines may point at the same bill; AdjBillMst has no list of them.
        /// </summary>
        public virtual AdjBillMst AdjBill { get; set; }
        /// <summary>
        /// The party account of the bill (AdjBill), not a column: filled by BankMstService.Reference.
        /// </summary>
        public virtual AccMst BillAcc { get; set; }
    }
}
