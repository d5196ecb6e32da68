// frmLRLoadMst's save-after handler, written for this build: none of the screen's pieces holds
// the handler its navigator's save runs, so it is written as frmLRUnLoadMst's: stamp who made or
// changed the load, then store it through the service, and refresh the list.
using System;
using System.ComponentModel;
using Liabrary;

namespace Transaction
{
    public partial class frmLRLoadMst
    {
        private void FrmLRLoadMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (LRLoadmst != null && nAddEditMode == 1)
            {
                LRLoadmst.CrtBy = GlobalVars.gnUserID;
                LRLoadmst.CrtDate = DateTime.Now;
            }
            else if (LRLoadmst != null && nAddEditMode == 2)
            {
                LRLoadmst.MdfBy = GlobalVars.gnUserID;
                LRLoadmst.MdfDate = DateTime.Now;
            }
            if (LRLoadmst.LRLoadId != 0)
            {
                LRLoadmstService.Edit(LRLoadmst);
            }
            else
            {
                LRLoadmstService.Create(LRLoadmst);
                nSearchId = LRLoadmst.LRLoadId.ToInt32();
            }
            FillViewTable();
        }
    }
}
