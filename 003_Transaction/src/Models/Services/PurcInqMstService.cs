/*
 * Routes each purchase inquiry action straight to one PurcInqMstDataAccessLayer created alongside
 * the service, so the service keeps no state besides that instance.
 */
using System.Threading.Tasks;
using Transaction.Models.DataAccessLayer;

namespace Transaction.Models.Services
{
    /// <summary>
    /// The screen's service over PurcInqMstDataAccessLayer, which holds the context.
    /// </summary>
    public class PurcInqMstService
    {
        private readonly PurcInqMstDataAccessLayer dataAccess = new PurcInqMstDataAccessLayer();

        /// <summary>
        /// The data access call runs to completion on the calling thread, and only then does
        /// Task.FromResult wrap its result, so the returned task is already finished.
        /// </summary>
        public Task<PurcInqMst.PurcInqMst> Details(int id)
        {
            return Task.FromResult(dataAccess.GetPurcInqMstData(id));
        }

        public void Create(PurcInqMst.PurcInqMst PurcInqmst)
        {
            dataAccess.AddPurcInqMst(PurcInqmst);
        }

        public void Edit(PurcInqMst.PurcInqMst PurcInqmst)
        {
            dataAccess.UpdatePurcInqMst(PurcInqmst);
        }

        public void Delete(int id)
        {
            dataAccess.DeletePurcInqMst(id);
        }

        public void DeletePurcInqDet(PurcInqMst.PurcInqDet purcInqDet)
        {
            dataAccess.DeletePurcInqDet(purcInqDet);
        }
    }
}
