// frmBranchRec.UpdateValues.cs: UpdateValues, which frmBranchRec.GridLine.cs (after a line is worked
// out), frmBranchRec.SaveAndView.cs (after a line is deleted) and frmBranchRec.FromChallan.cs (after the issued lines
// are taken in) call, and which no piece of the screen holds: it carries the lines' totals to the
// RcvdMst header.
using System;
using System.Linq;
using Liabrary;
using Transaction.Models.RcvdMst;

namespace Transaction
{
    public partial class frmBranchRec
    {
        private void UpdateValues()
        {
            RcvdMst mst = bindingSource.Current as RcvdMst;
            if (mst == null)
            {
                return;
            }
            mst.TAmt = mst.RcvdDet.Sum(p => p.Amt.ToDouble());
            mst.TDiscAmt = mst.RcvdDet.Sum(p => p.DiscAmt.ToDouble());
            mst.TDisc1Amt = mst.RcvdDet.Sum(p => p.Disc1Amt.ToDouble());
            mst.TDisc2Amt = mst.RcvdDet.Sum(p => p.Disc2Amt.ToDouble());
            mst.TVatAmt = mst.RcvdDet.Sum(p => p.VatAmt.ToDouble());
            mst.TCessAmt = mst.RcvdDet.Sum(p => p.CessAmt.ToDouble());
            mst.TSGstAmt = mst.RcvdDet.Sum(p => p.SGstAmt.ToDouble() + p.FSGstAmt.ToDouble());
            mst.TCGstAmt = mst.RcvdDet.Sum(p => p.CGstAmt.ToDouble() + p.FCGstAmt.ToDouble());
            mst.TIGstAmt = mst.RcvdDet.Sum(p => p.IGstAmt.ToDouble() + p.FIGstAmt.ToDouble());
            mst.TGAmt = mst.RcvdDet.Sum(p => p.GAmt.ToDouble());
            mst.NetAmt = Math.Round((mst.TGAmt).ToDouble(), 2);
        }
    }
}
