/*
 * Handlers that the purchase invoice designer wires but that no other piece of the form
 * holds, written from their siblings: the edit check matches the delete check, the due-days
 * handler turns the supplier's due days into a due date after the invoice date, and CallPrint
 * prints the invoices the way BarCodeCallPrint prints their labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        // Screen settings the invoice code reads beside frmNavigation's (lPrintAlert, ...), public
        // so that BaseClass.SetFormFromXML sets them per user like the others: round VAT/GST
        // postings to the rupee, offer barcode printing after a save and on Print, and write a
        // changed rate back to the item master.
        public bool lVatRoundOff, lBrcdPrintAlert, lRateUpdateInItemMst;

        // The screen's control-center settings as (key, value) pairs, read for PRINTROWS and
        // PRINTCOLS by the barcode label sheet. Nothing in this build fills them, so the label
        // layout comes from the FormExcel row of the print file.
        private List<string[]> aControlCenter = new List<string[]>();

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

        /// <summary>
        /// For each print layout of this form and menu, asks for the range, copies and mode, and
        /// hands GetPrintTable's rows to the mail dialog or to PrintExcelFile.
        /// </summary>
        private void CallPrint(object sender)
        {
            List<string> lstFile_Name = BaseClass.GetPrintFileName(sender, Name, MenuName);
            foreach (string Pcs_Name in lstFile_Name)
            {
                DataRow drDefRow = BaseClass.GetFormExcelRow(Name, MenuName, Pcs_Name);
                // A file with a label layout prints the lines' barcode labels (BarCodeCallPrint).
                if (drDefRow != null && drDefRow["PrintRows"].ToInt32() > 0 && drDefRow["PrintCols"].ToInt32() > 0)
                    continue;
                string cPrinter = "";
                int nCopy = 1;
                if (drDefRow != null && (drDefRow["DefCopy"]).ToInt32() > 0)
                {
                    nCopy = (drDefRow["DefCopy"]).ToInt32();
                    cPrinter = (drDefRow["DefPrinter"]).Tostring().Trim();
                }
                if (Pcs_Name == "")
                { return; }

                frmPrintOption pOp = new frmPrintOption(sender, (txtSerialNo.Text).ToInt32(), (txtSerialNo.Text).ToInt32(), "", cboTaxType.Text.Trim(), nCopy);
                pOp.ShowDialog();
                if (pOp.Tag.Tostring().Trim() == "" || pOp.Tag.Tostring().Trim() == "Cancel") { return; }

                bool bPreview = pOp.Tag.Tostring().Trim() == "Preview";
                nCopy = pOp.nCopy;
                DataTable dtPrint = GetPrintTable(pOp.nFInvNo, pOp.nTInvNo, pOp.cInvChr, pOp.cTaxType);

                if (pOp.Tag.Tostring().Trim() == "Mail")
                {
                    frmeMailStatus dlgMail = new frmeMailStatus(dtPrint, Pcs_Name, "PurcId");
                    dlgMail.ShowDialog();
                }
                else if (dtPrint.Rows.Count > 0)
                {
                    PrintExcelFile.OpenExcelPrint(dtPrint, Pcs_Name, "PurcId", bPreview, nCopy, false, "", cPrinter);
                }
                else
                {
                    MessageBox.Show("Record Not Found", "Alert Message!");
                }
            }
        }

        /// <summary>
        /// The "Summary" source of bill lines. No summary of the supplier's documents exists in
        /// this program's tables, so it loads no lines and says so.
        /// </summary>
        private bool ListFromSummary_TravelAgency()
        {
            MessageBox.Show("No summary to list from", "Alert Message!");
            return false;
        }
    }
}
