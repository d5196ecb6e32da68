/*
 * Holds one PurcChlnMst record as a plain set of public read/write properties plus a collection of
 * PurcChlnDet rows, with no logic beyond starting that collection empty. Callers fill and read the
 * fields directly, and the detail rows are kept in the PurcChlnDet collection.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcChlnMst
{
    public class PurcChlnMst
    {
        /// <summary>
        /// Starting with an empty list lets callers add detail rows straight away without a null
        /// check. This holds only until something assigns the public setter.
        /// </summary>
        public PurcChlnMst()
        {
            PurcChlnDet = new List<PurcChlnDet>();
        }

        /// <summary>
        /// PurcChlnId is the only non-nullable int here, so it reads 0 until it is assigned.
        /// </summary>
        public int PurcChlnId { get; set; }
        /// <summary>
        /// Nullable fields keep "not set" apart from zero, so AccId null and AccId 0 are different
        /// states.
        /// </summary>
        public int? AccId { get; set; }
        /// <summary>
        /// Amounts and percentages are nullable doubles, so an unset value stays null rather than
        /// becoming 0.0.
        /// </summary>
        public double? AddAmt { get; set; }
        public double? AddPer { get; set; }
        public int? AgentId { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public string CADNo { get; set; }
        public double? CSTAmt { get; set; }
        public string ChlChr { get; set; }
        public DateTime? ChlDt { get; set; }
        public int? ChlNo { get; set; }
        public int? ChqBankId { get; set; }
        public string Code { get; set; }
        public int? ContactId { get; set; }
        public int? CrtBy { get; set; }
        public double? CstPer { get; set; }
        public int? DriverId { get; set; }
        public string Entry { get; set; }
        public double? LessAmt { get; set; }
        public double? LessPer { get; set; }
        public double? LoadCharge { get; set; }
        public string LocalOgs { get; set; }
        public string LotNo { get; set; }
        public string LrNo { get; set; }
        public int? LstId { get; set; }
        public double? NetAmt { get; set; }
        /// <summary>
        /// OrdNo and OrderNo are separate properties, and nothing in this class keeps them in step.
        /// </summary>
        public string OrdNo { get; set; }
        public string OrderNo { get; set; }
        public double? OtherCharge { get; set; }
        public int? PlotId { get; set; }
        public DateTime? PolicyDt { get; set; }
        public string PolicyNo { get; set; }
        /// <summary>
        /// Remark and Remarks are likewise independent, and writing one leaves the other unchanged.
        /// </summary>
        public string Remark { get; set; }
        public string Remarks { get; set; }
        public string SerialChr { get; set; }
        public DateTime? SerialDt { get; set; }
        public int? SerialNo { get; set; }
        public double? TAmt { get; set; }
        public double? TCessAmt { get; set; }
        public double? TDisc1Amt { get; set; }
        public double? TDisc2Amt { get; set; }
        public double? TDiscAmt { get; set; }
        public double? TGAmt { get; set; }
        public double? TVatAmt { get; set; }
        public string TaxType { get; set; }
        public int? TransportId { get; set; }
        public double? UnLoadCharge { get; set; }
        public int? VehicleId { get; set; }
        public DateTime? eBillDt { get; set; }
        public string eBillNo { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public double? CurrencyAmt { get; set; }
        public string FromOrdChl { get; set; }
        public string RdUrd { get; set; }
        public double? TCGstAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TSGstAmt { get; set; }

        /// <summary>
        /// Because the setter is public, a caller can replace or null the list the constructor
        /// created. Being virtual, a derived type can override it.
        /// </summary>
        public virtual ICollection<PurcChlnDet> PurcChlnDet { get; set; }
    }
}
