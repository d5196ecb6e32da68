/*
 * Fits DocumentService to sale returns, whose header carries two line collections. LoadLines fills
 * both, and separate methods pass a detail line, a sub-line or an adjustment line with its own id
 * to the base DeleteLine. Reference sends an adjustment line to LoadReferences.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.SaleRtnMst;

namespace Transaction.Models.Services
{
    public class SaleRtnMstService : DocumentService<SaleRtnMstContext, SaleRtnMst.SaleRtnMst>
    {
        protected override SaleRtnMstContext NewContext()
        {
            return new SaleRtnMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(SaleRtnMst.SaleRtnMst mst)
        {
            // Two separate queries fill the lists that the SaleRtnMst constructor started empty:
            // first SaleRtnDet with each line's SaleRtnSubDet, then SaleRtnAdjDet, each ordered by
            // SrNo.
            db.Entry(mst).Collection(p => p.SaleRtnDet).Query().Include(d => d.SaleRtnSubDet).OrderBy(c => c.SrNo).Load();
            db.Entry(mst).Collection(p => p.SaleRtnAdjDet).Query().OrderBy(c => c.SrNo).Load();
        }

        public void DeleteSaleRtnDet(SaleRtnMst.SaleRtnDet saleRtnDet)
        {
            DeleteLine(saleRtnDet, saleRtnDet.SaleRtnDetId.ToInt32());
        }

        /// <summary>
        /// A sub-line is passed with its own SaleRtnSubDetId, not with the SaleRtnDetId of the
        /// detail line it belongs to.
        /// </summary>
        public void DeleteSaleRtnSubDet(SaleRtnMst.SaleRtnSubDet saleRtnSubDet)
        {
            DeleteLine(saleRtnSubDet, saleRtnSubDet.SaleRtnSubDetId.ToInt32());
        }

        public void DeleteSaleRtnAdjDet(SaleRtnMst.SaleRtnAdjDet saleRtnAdjDet)
        {
            DeleteLine(saleRtnAdjDet, saleRtnAdjDet.SaleRtnAdjDetId.ToInt32());
        }

        public void Reference(SaleRtnMst.SaleRtnAdjDet saleRtnAdjDet)
        {
            LoadReferences(saleRtnAdjDet, saleRtnAdjDet.SaleRtnAdjDetId.ToInt32());
        }
    }
}
