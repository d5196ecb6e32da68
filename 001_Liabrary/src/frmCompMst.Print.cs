/*
 * Prints, mails and edits fields for the company master form. CallPrint walks each print file set
 * up for this form and menu, reads default copies and printer from that file's settings row, and
 * asks the user for options in a print-option dialog. It then builds a data table and either mails
 * it or sends it to the Excel print routine, keyed on CompId. The key and validation handlers
 * write the typed text into the current CompMst in bindingSource. Most of them do nothing while
 * the navigator's Save or Cancel button is checked. IsOrdCompany validation queries the company
 * database so only one company per date range is flagged Y.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary.Models.CompMst;
using System.Diagnostics;
using System.Data.SqlTypes;

namespace Liabrary
{
    public partial class frmCompMst : frmNavigation
    {

        private void CallPrint(object sender)
        {
            List<string> printFiles = BaseClass.GetPrintFileName(sender, this.Name, MenuName, 0, 0);
            foreach (string printFile in printFiles)
            {
                DataRow excelRow = BaseClass.GetFormExcelRow(this.Name, MenuName, printFile);
                String defPrinter = "";
                int defCopies = 1;
                // Defaults stay at no printer and one copy unless a settings row exists with a
                // positive DefCopy. The printer is read only in that case.
                if (excelRow != null && Extension.ToInt32(excelRow["DefCopy"]) > 0)
                {
                    defCopies = Extension.ToInt32(excelRow["DefCopy"]);
                    defPrinter = Extension.Tostring(excelRow["DefPrinter"]).Trim();
                }
                // An empty file name returns from the method, so no later print file in the list
                // is handled.
                if (printFile == "") return;

                int invNo = 0;
                // Zero is passed as both ends of the invoice range. The range the user picks is
                // read back from nFInvNo and nTInvNo.
                frmPrintOption printOption = new frmPrintOption(sender, invNo, invNo, "", "", defCopies, 0, "", 0, 0, "", "", 0L, 0L, 0, 0, null, null);
                printOption.ShowDialog();

                String option = Extension.Tostring(printOption.Tag).Trim();
                // A blank tag or Cancel returns from the method, which also skips every remaining
                // print file.
                if (option == "" || option == "Cancel") { printOption.Dispose(); return; }

                bool isPreview = option == "Preview";
                int copies = printOption.nCopy;
                // The table is built before Dispose because it reads the range, character and tax
                // type fields from the dialog.
                DataTable printTable = GetPrintTable(printOption.nFInvNo, printOption.nTInvNo, printOption.cInvChr, printOption.cTaxType);
                printOption.Dispose();
                if (option == "Mail")
                {
                    frmeMailStatus mailStatus = new frmeMailStatus(printTable, printFile, "CompId");
                    mailStatus.ShowDialog();
                    mailStatus.Dispose();
                }
                else
                {
                    // Any option other than Mail, blank or Cancel reaches this call. Only the
                    // exact value Preview sets preview mode.
                    PrintExcelFile.OpenExcelPrint(printTable, printFile, "CompId", isPreview, copies, false, "", defPrinter, true, false, false, false, false, "", "");
                }
            }
        }


        private void frmCompMst_Print_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CallPrint(sender);
        }
        private void zalverioTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtIsOrdCompany_KeyDown(object sender, KeyEventArgs e)
        {
            // While either navigator button is checked, the key press is ignored.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (e.KeyCode == Keys.Return && txtIsOrdCompany.Focused)
            {
                // On Enter the trimmed text is stored on the bound record, and focus then moves to
                // the Save button.
                if (bindingSource.Current != null)
                {
                    ((CompMst)bindingSource.Current).IsOrdCompany = Extension.Tostring(txtIsOrdCompany.Text).Trim();
                }
                bindingNavigator.Focus();
                this.bindingNavigator.Items["btnSave"].Select();
            }
        }

        private void txtIsOrdCompany_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            String vIsOrdCompany = ((ZalverioTextBox)sender).Text.Trim().ToUpper();
            // The check runs only when the upper-cased text is Y. Any other value passes without a
            // query.
            if (bindingSource.Current != null && vIsOrdCompany == "Y")
            {
                using (DataTable dt = new DataTable())
                {

                    // This looks for another company, excluding the current CompId, with the same
                    // FromDate and ToDate that is already flagged Y. A null CompId compares as 0.
                    String Sql = "Select isnull(CompName,'') CompName " +
                                     "from " + GlobalVars.gComDatabase + ".dbo.CompMst " +
                                    "Where FromDate = " + BaseClass.v2c(Extension.Tostring(txtFromDate.Text), "D") +
                                    " And   ToDate = " + BaseClass.v2c(Extension.Tostring(txtToDate.Text), "D") +
                                    " And isnull(CompId,0) <> " + Extension.ToInt32(((CompMst)bindingSource.Current).CompId).ToString() +
                                    " And isnull(IsOrdCompany,'') = 'Y'";
                    BaseClass.FillTable(dt, Sql);
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show(" Company : " + Extension.Tostring(dt.Rows[0]["CompName"]) + "\n" +
                                        " Is already Defined as Order/Inward company for this account year and Company Group",
                                                "Alert Message!");
                        // On a conflict the field is reset to N, and e.Cancel keeps focus in the
                        // text box.
                        txtIsOrdCompany.Text = "N";
                        e.Cancel = true;
                    }
                };
            }
        }

        private void txtPropName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && bindingSource.Current != null)
            {
                // Both this handler and Validating copy the trimmed text into PropName.
                String vPropName = Extension.Tostring(((ZalverioTextBox)sender).Text).Trim();
                ((CompMst)bindingSource.Current).PropName = vPropName;
            }
        }

        private void txtPropName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The value is copied only while the text box still has focus.
            if (this.txtPropName.Focused && bindingSource.Current != null)
            {
                String vPropName = Extension.Tostring(((ZalverioTextBox)sender).Text).Trim();
                ((CompMst)bindingSource.Current).PropName = vPropName;
            }
        }

        private void txtRowHeight_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtPFPerc_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (e.KeyCode == Keys.Return)
            {
                ((CompMst)bindingSource.Current).PFPerc = Extension.ToDouble(txtPFPerc.Text);
                this.bindingNavigator.Focus();
                this.bindingNavigator.Items["btnSave"].Select();
            }
        }

        [DebuggerNonUserCode()]
        private void frmCompMst_Shown(object sender, EventArgs e)
        {
        }

        private void zalverioLabel3_Click(object sender, EventArgs e)
        {

        }

        private void cboCountryId_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region IDisposable Support
        /// <summary>
        /// Designer components are disposed only on an explicit dispose, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endregion
    }
}
