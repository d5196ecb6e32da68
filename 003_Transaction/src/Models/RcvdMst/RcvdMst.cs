/*
 * Maps the header of an RcvdMst document: ids such as AccId, TransportId and BranchId, the
 * ChlChr/ChlNo/ChlDt and SerialChr/SerialNo/SerialDt groups, the T-prefixed amounts, and
 * CrtBy/CrtDate/MdfBy/MdfDate. Its lines live in the RcvdDet collection, the inverse of
 * RcvdDet.Rcvd, so EF Core treats the two as one relationship keyed by RcvdId. Every scalar except
 * the key is nullable, so a freshly constructed header has null amounts until a caller fills them.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.RcvdMst
{
    public class RcvdMst
    {
        /// <summary>
        /// Starts the collection empty so a new header can take lines through RcvdDet.Add before
        /// any save. EF Core fills this same instance on load instead of creating a new one.
        /// </summary>
        public RcvdMst()
        {
            RcvdDet = new List<RcvdDet>();
        }

        public int RcvdId { get; set; }
        public int? AccId { get; set; }
        public double? AddAmt { get; set; }
        public double? AddPer { get; set; }
        public int? AgentId { get; set; }
        public int? BookId { get; set; }
        public int? BranchId { get; set; }
        public string ChlChr { get; set; }
        public DateTime? ChlDt { get; set; }
        public int? ChlNo { get; set; }
        public DateTime? ChlTime { get; set; }
        public string Code { get; set; }
        public string ContainerNo { get; set; }
        public string ContainerSealNo { get; set; }
        public int? CrtBy { get; set; }
        public double? CstAmt { get; set; }
        public double? CstPer { get; set; }
        public double? CurrencyAmt { get; set; }
        public int? CurrencyId { get; set; }
        public double? CurrencyRate { get; set; }
        public int? DAccId { get; set; }
        public int? DriverId { get; set; }
        public string Entry { get; set; }
        public int? HasteId { get; set; }
        public double? LessAmt { get; set; }
        public double? LessPer { get; set; }
        public string LocalOgs { get; set; }
        public DateTime? LrDt { get; set; }
        public string LrNo { get; set; }
        public double? NetAmt { get; set; }
        public string OrderNo { get; set; }
        public string Remarks { get; set; }
        public string SerialChr { get; set; }
        public DateTime? SerialDt { get; set; }
        public int? SerialNo { get; set; }
        public int? StationId { get; set; }
        public double? TAmt { get; set; }
        public double? TCessAmt { get; set; }
        public double? TDisc1Amt { get; set; }
        public double? TDisc2Amt { get; set; }
        public double? TDiscAmt { get; set; }
        public double? TGAmt { get; set; }
        public int? TStationId { get; set; }
        public double? TVatAmt { get; set; }
        public string TaxType { get; set; }
        public int? TransportId { get; set; }
        public int? VehicleId { get; set; }
        public DateTime? eBillDt { get; set; }
        public string eBillNo { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
        public double? TCGstAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TSGstAmt { get; set; }

        /// <summary>
        /// When rows are added here and the header is tracked, SaveChanges sets each row's RcvdId
        /// from the header's key, so callers need not assign it by hand.
        /// </summary>
        public virtual ICollection<RcvdDet> RcvdDet { get; set; }
    }
}
