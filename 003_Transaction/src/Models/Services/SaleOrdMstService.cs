/*
 * Fits DocumentService to sale orders: the context comes from GlobalVars.connectionString,
 * LoadLines queries SaleOrdDet lines in SrNo order with no child include, and DeleteSaleOrdDet
 * forwards a line together with its id.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.SaleOrdMst;

namespace Transaction.Models.Services
{
    public class SaleOrdMstService : DocumentService<SaleOrdMstContext, SaleOrdMst.SaleOrdMst>
    {
        protected override SaleOrdMstContext NewContext()
        {
            return new SaleOrdMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(SaleOrdMst.SaleOrdMst mst)
        {
            db.Entry(mst).Collection(p => p.SaleOrdDet).Query().OrderBy(c => c.SrNo).Load();
        }

        public void DeleteSaleOrdDet(SaleOrdMst.SaleOrdDet saleOrdDet)
        {
            DeleteLine(saleOrdDet, saleOrdDet.SaleOrdDetId.ToInt32());
        }
    }
}
