// frmBranchIssue.UpdateValues.cs: UpdateValues, which frmBranchIssue.GridLine.cs (after a line is worked
// out) and frmBranchIssue.SaveAndView.cs (after a line is deleted) call before CallFooterTotal, and which no
// piece of the screen holds: it carries the lines' totals to the IssueMst header.
using System;
using System.Linq;
using Liabrary;
using Transaction.Models.IssueMst;

namespace Transaction
{
    public partial class frmBranchIssue
    {
        private void UpdateValues()
        {
            IssueMst mst = bindingSource.Current as IssueMst;
            if (mst == null)
            {
                return;
            }
            mst.TAmt = mst.IssueDet.Sum(p => p.Amt.ToDouble());
            mst.TDiscAmt = mst.IssueDet.Sum(p => p.DiscAmt.ToDouble());
            mst.TDisc1Amt = mst.IssueDet.Sum(p => p.Disc1Amt.ToDouble());
            mst.TDisc2Amt = mst.IssueDet.Sum(p => p.Disc2Amt.ToDouble());
            mst.TVatAmt = mst.IssueDet.Sum(p => p.VatAmt.ToDouble());
            mst.TCessAmt = mst.IssueDet.Sum(p => p.CessAmt.ToDouble());
            mst.TGAmt = mst.IssueDet.Sum(p => p.GAmt.ToDouble());
            mst.NetAmt = Math.Round((mst.TGAmt).ToDouble(), 2);
        }
    }
}
