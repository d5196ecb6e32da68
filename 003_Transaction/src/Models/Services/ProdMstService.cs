/*
 * Hands each product document action to the matching method of a single ProdMstDataAccessLayer
 * held for the life of the service, adding no checks of its own.
 */
using System.Threading.Tasks;
using Transaction.Models.DataAccessLayer;

namespace Transaction.Models.Services
{
    /// <summary>
    /// The screen's service over ProdMstDataAccessLayer, which holds the context.
    /// </summary>
    public class ProdMstService
    {
        private readonly ProdMstDataAccessLayer dataAccess = new ProdMstDataAccessLayer();

        /// <summary>
        /// The lookup is synchronous, and Task.FromResult only gives it an awaitable, already
        /// completed shape for callers that expect a task.
        /// </summary>
        public Task<ProdMst.ProdMst> Details(int id)
        {
            return Task.FromResult(dataAccess.GetProdMstData(id));
        }

        public void Create(ProdMst.ProdMst Prodmst)
        {
            dataAccess.AddProdMst(Prodmst);
        }

        public void Edit(ProdMst.ProdMst Prodmst)
        {
            dataAccess.UpdateProdMst(Prodmst);
        }

        public void Delete(int id)
        {
            dataAccess.DeleteProdMst(id);
        }

        public void DeleteProdDet(ProdMst.ProdDet prodDet)
        {
            dataAccess.DeleteProdDet(prodDet);
        }
    }
}
