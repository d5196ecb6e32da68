/*
 * Fits DocumentService to received documents: NewContext opens an RcvdMstContext on
 * GlobalVars.connectionString, LoadLines queries RcvdDet lines in SrNo order, and DeleteRcvdDet
 * forwards a line with its int id.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.RcvdMst;

namespace Transaction.Models.Services
{
    public class RcvdMstService : DocumentService<RcvdMstContext, RcvdMst.RcvdMst>
    {
        protected override RcvdMstContext NewContext()
        {
            return new RcvdMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(RcvdMst.RcvdMst mst)
        {
            db.Entry(mst).Collection(p => p.RcvdDet).Query().OrderBy(c => c.SrNo).Load();
        }

        public void DeleteRcvdDet(RcvdMst.RcvdDet rcvdDet)
        {
            DeleteLine(rcvdDet, rcvdDet.RcvdDetId.ToInt32());
        }
    }
}
