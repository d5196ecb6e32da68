/*
 * Fits DocumentService to purchase documents. LoadLines brings in PurcDet lines with their
 * PurcSubDet children in SrNo order, while DeletePurcDet and Reference hand a line and its int id
 * to the base DeleteLine and LoadReferences.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.PurcMst;

namespace Transaction.Models.Services
{
    public class PurcMstService : DocumentService<PurcMstContext, PurcMst.PurcMst>
    {
        protected override PurcMstContext NewContext()
        {
            return new PurcMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(PurcMst.PurcMst mst)
        {
            db.Entry(mst).Collection(p => p.PurcDet).Query().Include(d => d.PurcSubDet).OrderBy(c => c.SrNo).Load();
        }

        public void DeletePurcDet(PurcMst.PurcDet purcDet)
        {
            DeleteLine(purcDet, purcDet.PurcDetId.ToInt32());
        }

        /// <summary>
        /// The id comes from the line itself through ToInt32, so the line and the id given to
        /// LoadReferences always belong together.
        /// </summary>
        public void Reference(PurcMst.PurcDet purcDet)
        {
            LoadReferences(purcDet, purcDet.PurcDetId.ToInt32());
        }
    }
}
