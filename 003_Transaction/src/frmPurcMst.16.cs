/*
 * Handlers that the purchase invoice designer wires but that no first-commit piece of the form
 * holds, written from their siblings: the edit check matches the delete check, and the due-days
 * handler turns the supplier's due days into a due date after the invoice date.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        private void frmPurcMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            // Editing is refused on the same linked-data check as deleting.
            if (bindingSource.Current != null && BaseClass.FindRelatedData(Extension.ToInt32(((Models.PurcMst.PurcMst)bindingSource.Current).PurcId), "PURCMST", Entry, Code) == true)
            {
                e.Cancel = true;
            }
        }

        private void txtDueDays_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (txtDueDays.Focused)
            {
                txtDueDate.Text = Extension.ToDateTime(txtInvDt.Text).AddDays(Extension.ToInt32(txtDueDays.Text)).ToShortDateString();
                ((Models.PurcMst.PurcMst)bindingSource.Current).DueDate = Extension.ToDateTime(txtDueDate.Text);
            }
        }

        private void cboTransportId_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
