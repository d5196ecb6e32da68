/*
 * Fits DocumentService to sale inquiries: the context comes from GlobalVars.connectionString,
 * LoadLines queries SaleInqDet lines in SrNo order with no child include, and DeleteSaleInqDet
 * forwards a line together with its id.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.SaleInqMst;

namespace Transaction.Models.Services
{
    public class SaleInqMstService : DocumentService<SaleInqMstContext, SaleInqMst.SaleInqMst>
    {
        protected override SaleInqMstContext NewContext()
        {
            return new SaleInqMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(SaleInqMst.SaleInqMst mst)
        {
            db.Entry(mst).Collection(p => p.SaleInqDet).Query().OrderBy(c => c.SrNo).Load();
        }

        public void DeleteSaleInqDet(SaleInqMst.SaleInqDet saleInqDet)
        {
            DeleteLine(saleInqDet, saleInqDet.SaleInqDetId.ToInt32());
        }
    }
}
