/*
 * The grid's deleting-row handler that the sales-return designer wires but no first-commit piece
 * holds, written as the sale and purchase-return screens have it: on Yes the line is deleted
 * through the service and removed from bindingSourceDet, and the totals are recomputed.
 */
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleRtnMst : frmNavigation
    {
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (this.bindingSourceDet.Current != null)
                {
                    e.Cancel = true;
                    SaleRtnmstService.DeleteSaleRtnDet((Models.SaleRtnMst.SaleRtnDet)this.bindingSourceDet.Current);
                    this.bindingSourceDet.RemoveCurrent();
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();
                        CallFooterTotal();
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}
