/*
 * Fits DocumentService to sale challans. NewContext opens a SaleChlnMstContext on
 * GlobalVars.connectionString, and LoadLines fetches the SaleChlnDet lines with their
 * SaleChlnSubDet children in one query ordered by SrNo.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.SaleChlnMst;

namespace Transaction.Models.Services
{
    public class SaleChlnMstService : DocumentService<SaleChlnMstContext, SaleChlnMst.SaleChlnMst>
    {
        protected override SaleChlnMstContext NewContext()
        {
            return new SaleChlnMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(SaleChlnMst.SaleChlnMst mst)
        {
            db.Entry(mst).Collection(p => p.SaleChlnDet).Query().Include(d => d.SaleChlnSubDet).OrderBy(c => c.SrNo).Load();
        }

        /// <summary>
        /// The line goes to the base DeleteLine together with its SaleChlnDetId converted through
        /// ToInt32.
        /// </summary>
        public void DeleteSaleChlnDet(SaleChlnMst.SaleChlnDet saleChlnDet)
        {
            DeleteLine(saleChlnDet, saleChlnDet.SaleChlnDetId.ToInt32());
        }
    }
}
