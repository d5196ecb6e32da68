// frmClearingInvoice.Handlers.cs: the navigator handlers this screen's pieces do not hold, written as
// its sibling frmClearingJob has them: View (frmClearingInvoice_View_Click, which the Load handler calls by
// name), SaveAfter (writes the invoice through SalemstService) and Print (CallPrint in .2.cs).
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmClearingInvoice
    {
        /// <summary>
        /// Sets nSearchId to the invoice to show, then reloads. A null sender, as from the Load
        /// handler, or a non-blank btnView Tag skips the picker dialog and searches directly.
        /// </summary>
        private async void frmClearingInvoice_View_Click(object sender, CancelEventArgs e)
        {
            string cClickButton = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
            if (sender == null || cClickButton != "")
            {
                // When a ParamCombo was supplied, its third item gives the id directly and no
                // query runs.
                if (ParamCombo != null)
                {
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // The record buttons' sub-query gets the invoice's Code inside its closing ")".
                    if (cClickButton != "" && cClickButton.Substring(cClickButton.Trim().Length - 1) == ")")
                        cClickButton = cClickButton.Remove(cClickButton.Trim().Length - 1) + " And isnull(SaleMst.Code,'') = " + Code.v2c("C") + ")";
                    // Takes the first SaleId in InvNo order that matches this form's Entry, Code
                    // and current branch, plus any condition from the Tag. With no match,
                    // nSearchId keeps its previous value.
                    using (DataTable TblFind = new DataTable())
                    {
                        string cSelect = "Select isnull(SaleMst.SaleId,0) SaleId From " + GlobalVars.gCurDatabase +
                            ".dbo.SaleMst Where isnull(SaleMst.Entry,'') = " + Entry.v2c("C") + " And isnull(SaleMst.Code,'') = " + Code.v2c("C") +
                            " And isnull(SaleMst.BranchId,0) = " + GlobalVars.gnBranchId.ToString() + cClickButton + " Order By isnull(SaleMst.InvNo,0)";
                        BaseClass.FillTable(TblFind, cSelect);
                        if (TblFind.Rows.Count > 0)
                        {
                            nSearchId = TblFind.Rows[0]["SaleId"].ToInt32();
                        }
                    }
                }
            }
            else
            {
                // Otherwise a selection list over TblSaleMst lets the user pick. Closing it
                // without a choice leaves nSearchId unchanged.
                frmSelectionList frmSL = new frmSelectionList("", this.Name, "", ((ToolStripButton)sender).Name, null, (char)0, new Point(), null, TblSaleMst, null, "", null, true);
                frmSL.ShowDialog();
                if (frmSL.Result != null && frmSL.Result.Count > 0)
                {
                    nSearchId = frmSL.Result[0]["SaleId"].ToInt32();
                }
            }
            // FilterSaleMst is awaited on every path, even when nSearchId did not change.
            await FilterSaleMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
        }

        /// <summary>
        /// Stamps the current user as creator in add mode (1) or as modifier in edit mode (2). Any
        /// other mode value stamps neither.
        /// </summary>
        private void frmClearingInvoice_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (nAddEditMode == 1)
            {
                Salemst.CrtBy = GlobalVars.gnUserID.ToInt32();
            }
            else if (nAddEditMode == 2)
            {
                Salemst.MdfBy = GlobalVars.gnUserID.ToInt32();
            }
            // A SaleId of 0 marks an unsaved invoice, so Create is used, and the SaleId read
            // afterwards becomes nSearchId.
            if (Salemst.SaleId != 0)
            {
                SalemstService.Edit(Salemst);
            }
            else
            {
                SalemstService.Create(Salemst);
                nSearchId = Salemst.SaleId.ToInt32();
            }
            // FillViewTable runs before the print prompt, and printing is offered only when
            // lPrintAlert is true.
            FillViewTable();
            if (lPrintAlert == true && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }
        }

        /// <summary>
        /// The sender is passed through because CallPrint uses it to look up the template list.
        /// </summary>
        private void frmClearingInvoice_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }
    }
}
