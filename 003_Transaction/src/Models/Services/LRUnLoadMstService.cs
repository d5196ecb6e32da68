/*
 * Sends each screen action, whether read, create, edit, delete or line delete, to the matching
 * method of one LRUnLoadMstDataAccessLayer that lives as long as the service.
 */
using System.Threading.Tasks;
using Transaction.Models.DataAccessLayer;

namespace Transaction.Models.Services
{
    /// <summary>
    /// The screen's service over LRUnLoadMstDataAccessLayer, which holds the context.
    /// </summary>
    public class LRUnLoadMstService
    {
        private readonly LRUnLoadMstDataAccessLayer dataAccess = new LRUnLoadMstDataAccessLayer();

        public Task<LRUnLoadMst.LRUnLoadMst> Details(int id)
        {
            // The data access read finishes before this method returns; Task.FromResult then wraps
            // the result in an already completed task, so awaiting it never yields to another
            // thread.
            return Task.FromResult(dataAccess.GetLRUnLoadMstData(id));
        }

        public void Create(LRUnLoadMst.LRUnLoadMst LRUnLoadmst)
        {
            dataAccess.AddLRUnLoadMst(LRUnLoadmst);
        }

        public void Edit(LRUnLoadMst.LRUnLoadMst LRUnLoadmst)
        {
            dataAccess.UpdateLRUnLoadMst(LRUnLoadmst);
        }

        public void Delete(int id)
        {
            dataAccess.DeleteLRUnLoadMst(id);
        }

        public void DeleteLRUnLoadDet(LRUnLoadMst.LRUnLoadDet lRUnLoadDet)
        {
            dataAccess.DeleteLRUnLoadDet(lRUnLoadDet);
        }
    }
}
