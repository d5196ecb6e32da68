// frmBranchIssue.UpdateValues.cs: UpdateValues, which frmBranchIssue.2.cs (after a line is worked
// out) and frmBranchIssue.3.cs (after a line is deleted) call before CallFooterTotal, and which no
// piece of the screen holds: it carries the lines' totals to the IssueMst header.
using System;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.IssueMst;

namespace Transaction
{
    public partial class frmBranchIssue
    {
        private void UpdateValues()
        {
            if (bindingSource.Current == null)
            {
                return;
            }
            IssueMst mst = (IssueMst)bindingSource.Current;
            Func<DataGridViewColumn, double> Sum = c => grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => (p.Cells[c.Name].Value).ToDouble());
            mst.TAmt = Sum(colAmt);
            mst.TDiscAmt = Sum(ColDiscAmt);
            mst.TDisc1Amt = Sum(ColDisc1Amt);
            mst.TDisc2Amt = Sum(ColDisc2Amt);
            mst.TVatAmt = Sum(ColVatAmt);
            mst.TCessAmt = Sum(ColCessAmt);
            mst.TGAmt = Sum(ColGAmt);
            mst.NetAmt = Math.Round((mst.TGAmt).ToDouble(), 2);
        }
    }
}
