/*
 * Fits DocumentService to purchase orders: the context comes from GlobalVars.connectionString,
 * LoadLines queries PurcOrdDet lines in SrNo order with no child include, and DeletePurcOrdDet
 * forwards a line with its id.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.PurcOrdMst;

namespace Transaction.Models.Services
{
    public class PurcOrdMstService : DocumentService<PurcOrdMstContext, PurcOrdMst.PurcOrdMst>
    {
        protected override PurcOrdMstContext NewContext()
        {
            return new PurcOrdMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(PurcOrdMst.PurcOrdMst mst)
        {
            db.Entry(mst).Collection(p => p.PurcOrdDet).Query().OrderBy(c => c.SrNo).Load();
        }

        public void DeletePurcOrdDet(PurcOrdMst.PurcOrdDet purcOrdDet)
        {
            DeleteLine(purcOrdDet, purcOrdDet.PurcOrdDetId.ToInt32());
        }
    }
}
