/*
 * Fits DocumentService to purchase challans. NewContext opens a PurcChlnMstContext on
 * GlobalVars.connectionString, and LoadLines fetches the PurcChlnDet lines together with their
 * PurcChlnSubDet children in one query ordered by SrNo.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.PurcChlnMst;

namespace Transaction.Models.Services
{
    public class PurcChlnMstService : DocumentService<PurcChlnMstContext, PurcChlnMst.PurcChlnMst>
    {
        protected override PurcChlnMstContext NewContext()
        {
            return new PurcChlnMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(PurcChlnMst.PurcChlnMst mst)
        {
            db.Entry(mst).Collection(p => p.PurcChlnDet).Query().Include(d => d.PurcChlnSubDet).OrderBy(c => c.SrNo).Load();
        }

        /// <summary>
        /// The line object and its id are passed together; ToInt32 turns the line's id into the int
        /// the base DeleteLine takes.
        /// </summary>
        public void DeletePurcChlnDet(PurcChlnMst.PurcChlnDet purcChlnDet)
        {
            DeleteLine(purcChlnDet, purcChlnDet.PurcChlnDetId.ToInt32());
        }
    }
}
