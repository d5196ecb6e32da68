/*
 * Passes every call unchanged to one LRLoadMstDataAccessLayer that is created with the service, so
 * all calls on the same service share that instance.
 */
using System.Threading.Tasks;
using Transaction.Models.DataAccessLayer;

namespace Transaction.Models.Services
{
    /// <summary>
    /// The screen's service over LRLoadMstDataAccessLayer, which holds the context.
    /// </summary>
    public class LRLoadMstService
    {
        private readonly LRLoadMstDataAccessLayer dataAccess = new LRLoadMstDataAccessLayer();

        /// <summary>
        /// The read runs synchronously on the caller's thread, and Task.FromResult only wraps its
        /// result in a task that is already complete when returned.
        /// </summary>
        public Task<LRLoadMst.LRLoadMst> Details(int id)
        {
            return Task.FromResult(dataAccess.GetLRLoadMstData(id));
        }

        public void Create(LRLoadMst.LRLoadMst LRLoadmst)
        {
            dataAccess.AddLRLoadMst(LRLoadmst);
        }

        public void Edit(LRLoadMst.LRLoadMst LRLoadmst)
        {
            dataAccess.UpdateLRLoadMst(LRLoadmst);
        }

        public void Delete(int id)
        {
            dataAccess.DeleteLRLoadMst(id);
        }

        public void DeleteLRLoadDet(LRLoadMst.LRLoadDet lRLoadDet)
        {
            dataAccess.DeleteLRLoadDet(lRLoadDet);
        }
    }
}
