/*
 * Fits DocumentService to sale documents. LoadLines brings in SaleDet lines with their SaleSubDet
 * children in SrNo order, while DeleteSaleDet and Reference hand a line and its int id to the base
 * DeleteLine and LoadReferences.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.SaleMst;

namespace Transaction.Models.Services
{
    public class SaleMstService : DocumentService<SaleMstContext, SaleMst.SaleMst>
    {
        protected override SaleMstContext NewContext()
        {
            return new SaleMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(SaleMst.SaleMst mst)
        {
            db.Entry(mst).Collection(p => p.SaleDet).Query().Include(d => d.SaleSubDet).OrderBy(c => c.SrNo).Load();
        }

        public void DeleteSaleDet(SaleMst.SaleDet saleDet)
        {
            DeleteLine(saleDet, saleDet.SaleDetId.ToInt32());
        }

        /// <summary>
        /// The id comes from the same line through ToInt32, so the line and the id given to
        /// LoadReferences cannot refer to different records.
        /// </summary>
        public void Reference(SaleMst.SaleDet saleDet)
        {
            LoadReferences(saleDet, saleDet.SaleDetId.ToInt32());
        }
    }
}
