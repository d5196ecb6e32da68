/*
 * Fits DocumentService to purchase returns, which have two line collections. LoadLines fills both,
 * and separate methods pass a detail line, a sub-line or an adjustment line with its own id to the
 * base DeleteLine. Reference sends an adjustment line to LoadReferences.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.PurcRtnMst;

namespace Transaction.Models.Services
{
    public class PurcRtnMstService : DocumentService<PurcRtnMstContext, PurcRtnMst.PurcRtnMst>
    {
        protected override PurcRtnMstContext NewContext()
        {
            return new PurcRtnMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(PurcRtnMst.PurcRtnMst mst)
        {
            // The two collections are loaded by two separate queries, first the detail lines with
            // their sub-lines, then the adjustment lines, each ordered by SrNo.
            db.Entry(mst).Collection(p => p.PurcRtnDet).Query().Include(d => d.PurcRtnSubDet).OrderBy(c => c.SrNo).Load();
            db.Entry(mst).Collection(p => p.PurcRtnAdjDet).Query().OrderBy(c => c.SrNo).Load();
        }

        public void DeletePurcRtnDet(PurcRtnMst.PurcRtnDet purcRtnDet)
        {
            DeleteLine(purcRtnDet, purcRtnDet.PurcRtnDetId.ToInt32());
        }

        /// <summary>
        /// A sub-line is handed over with its own SaleRtnSubDetId-style key, PurcRtnSubDetId, not
        /// with the id of its parent detail line.
        /// </summary>
        public void DeletePurcRtnSubDet(PurcRtnMst.PurcRtnSubDet purcRtnSubDet)
        {
            DeleteLine(purcRtnSubDet, purcRtnSubDet.PurcRtnSubDetId.ToInt32());
        }

        public void DeletePurcRtnAdjDet(PurcRtnMst.PurcRtnAdjDet purcRtnAdjDet)
        {
            DeleteLine(purcRtnAdjDet, purcRtnAdjDet.PurcRtnAdjDetId.ToInt32());
        }

        public void Reference(PurcRtnMst.PurcRtnAdjDet purcRtnAdjDet)
        {
            LoadReferences(purcRtnAdjDet, purcRtnAdjDet.PurcRtnAdjDetId.ToInt32());
        }
    }
}
