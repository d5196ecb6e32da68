/*
 * Event handlers for a purchase return form built on the shared navigator form. After an insert,
 * the handler fills defaults on the bound PurcRtnMst record and locks the computed total fields.
 * After an edit, the same locks are applied again. Before saving, the handler rejects bad GST
 * splits and non-zero differences, then fills the serial number, currency, branch, adjusted bills
 * and line order. LastBookId is set when saving and read on the next insert. CallFooterTotal sums
 * the item grid columns into its footer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.PurcRtnMst;
using Microsoft.EntityFrameworkCore;
using Control = System.Windows.Forms.Control;

namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        #region Event_Region

        private async void frmPurcRtnMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Does nothing while the navigator's Save or Cancel button is checked, so these
            // defaults are applied only outside those states.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }
            nSearchId = -1;
            await FilterPurcRtnMst();
            // The RCM flag defaults to "N" in both the text box and the bound record, so the two
            // agree before any binding refresh.
            txtIsRcm.Text = "N";
            ((PurcRtnMst)bindingSource.Current).IsRcm = txtIsRcm.Text;
            TextGstAmt.Enabled = TextDiffAmt.Enabled = txtCurrencyAmt.Enabled = false;
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            grdAdjBill.Enabled = false;
            TextCurBal.Enabled = txtTAmt.Enabled = txtNetAmt.Enabled = txtFinalAmt.Enabled = TextAddress.Enabled = false;
            txtTDiscAmt.Enabled = txtTVatAmt.Enabled = txtTCessAmt.Enabled = false;
            ColGAmt.ReadOnly = true;
            txtTDisc1Amt.Enabled = txtTDisc2Amt.Enabled = txtTGAmt.Enabled = false;
            grpVat.Enabled = false;
            // First picks the first book, then switches to the book used in the last save if there
            // was one; a null SelectedValue means that book is no longer in the list, and the
            // first book is kept.
            if (cboBookId.Items.Count > 0) { cboBookId.SelectedIndex = 0; ((PurcRtnMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32(); }
            if (LastBookId > 0)
            {
                cboBookId.SelectedValue = LastBookId;
                if (cboBookId.SelectedValue != null)
                {
                    ((PurcRtnMst)bindingSource.Current).BookId = LastBookId;
                }
            }
            // Mode and local/OGS default to their first items, and the trimmed display text is
            // what gets stored on the record.
            cboMode.SelectedIndex = 0;
            cboLocalOgs.SelectedIndex = 0;
            ((PurcRtnMst)bindingSource.Current).Mode = cboMode.Text.Trim();
            ((PurcRtnMst)bindingSource.Current).LocalOgs = cboLocalOgs.Text.Trim();
            cboBookId.Focus();
            Controls["grdAddLessGrid"].Enabled = true;
            // The add/less grid is loaded and set up before the footer totals are recomputed, so
            // the totals use the fresh grid.
            AdLsTableToGrid();
            AdLsGridSetup();
            CallFooterTotal();
            txtTdsOnNetAmt.Text = "Y";
            ((PurcRtnMst)bindingSource.Current).TdsOnNetAmt = "Y";
            // Invoice, net, received, balance and status columns of the adjusted-bill grid are
            // read-only and skipped by Tab.
            ColInvNo.ReadOnly = ColNetAmt.ReadOnly = ColRecAmt.ReadOnly = ColBalAmt.ReadOnly = ColStatus.ReadOnly = true;
            ColInvNo.TabStop = ColNetAmt.TabStop = ColRecAmt.TabStop = ColBalAmt.TabStop = ColStatus.TabStop = false;
        }

        /// <summary>
        /// Repeats the insert-time field locks without touching any record values.
        /// </summary>
        private void frmPurcRtnMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }
            TextGstAmt.Enabled = false;
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            TextDiffAmt.Enabled = txtCurrencyAmt.Enabled = false;
            grdAdjBill.Enabled = false;
            TextCurBal.Enabled = txtTAmt.Enabled = txtNetAmt.Enabled = txtFinalAmt.Enabled = TextAddress.Enabled = false;
            txtTDiscAmt.Enabled = txtTVatAmt.Enabled = txtTCessAmt.Enabled = false;
            ColGAmt.ReadOnly = true;
            txtTDisc1Amt.Enabled = txtTDisc2Amt.Enabled = txtTGAmt.Enabled = false;
            Controls["grdAddLessGrid"].Enabled = true;
            ColInvNo.ReadOnly = ColNetAmt.ReadOnly = ColRecAmt.ReadOnly = ColBalAmt.ReadOnly = ColStatus.ReadOnly = true;
            ColInvNo.TabStop = ColNetAmt.TabStop = ColRecAmt.TabStop = ColBalAmt.TabStop = ColStatus.TabStop = false;
            cboBookId.Focus();
        }

        private void frmPurcRtnMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // A mode of 2 is an edit; once an e-invoice exists, editing is refused until the
            // module is reopened.
            if (IsEInvGenrated && nAddEditMode == 2)
            {
                MessageBox.Show("After EInvoice generated edit not possible. If you want to edit, please Close this module and Reopen it.", "Alert Message!");
                e.Cancel = true;
                return;
            }
            if (bindingSource.Current != null)
            {
                // SGST or CGST may not be mixed with IGST: SGST 9 with IGST 18 cancels the save,
                // while SGST 9 and CGST 9 alone pass.
                if (((PurcRtnMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((PurcRtnMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((PurcRtnMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // The difference must be zero only when the source is BILL.
            if (cboFromOrdChl.Text.Trim().ToUpper() == "BILL" && TextDiffAmt.Text.ToDouble() != 0)
            {
                MessageBox.Show("Difference amount must be zero \nSaving not possible", "Alert Message!");
                e.Cancel = true;
                return;
            }
            // A zero serial number takes the value GetMaxNumber returns for rows with the same
            // Entry and Code, and also the same book when numbering is per book.
            if (txtSerialNo.Text.ToInt32() == 0)
            {
                var SWhere = " Where isnull(Entry,'') = " + Entry.v2c() + " And isnull(Code,'') = " + Code.v2c();
                if (BookWise_InvNo == "Y")
                {
                    SWhere = SWhere + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }
                var serialNo = BaseClass.GetMaxNumber("PurcRtnMst", "SerialNo", SWhere);
                ((PurcRtnMst)bindingSource.Current).SerialNo = serialNo;
            }
            if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
            {
                ((PurcRtnMst)bindingSource.Current).CurrencyId = GlobalVars.gCurrRateCurrencyId.ToInt32();
            }
            ((PurcRtnMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;
            ((PurcRtnMst)bindingSource.Current).Entry = Entry;
            ((PurcRtnMst)bindingSource.Current).Code = Code;

            //setting adjusted bills
            var bill = "";
            // Joins the invoice numbers of rows with a positive adjusted amount: INV1 (500), INV2
            // (0) and INV3 (200) give "INV1,INV3".
            foreach (DataGridViewRow row in grdAdjBill.Rows)
            {
                if (row.Cells[ColAdjAmt.Name].Value.ToDouble() > 0)
                {
                    if (bill.Trim() != "") { bill += ","; }
                    bill += row.Cells[ColInvNo.Name].Value.Tostring();
                }
            }
            // When editing with nothing adjusted in the grid, the stored AdjBills value is kept
            // instead of being cleared.
            if (bill == "" && nAddEditMode == 2)
            {
                bill = ((PurcRtnMst)bindingSource.Current).AdjBills;
            }
            // Renumbers the lines in grid order, skipping rows whose SrNo is 0 or blank: SrNo 5,
            // 2, 7 become 1, 2, 3. Moving CurrentCell is relied on to make
            // bindingSourceDet.Current the detail for that row.
            foreach (DataGridViewRow row in grdPurc.Rows)
            {
                if (!row.IsNewRow)
                {
                    if (row.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                    {
                        grdPurc.CurrentCell = grdPurc[ColItemId.Name, row.Index];
                        ((PurcRtnDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                    }
                }
            }
            ((PurcRtnMst)bindingSource.Current).AdjBills = bill;
            // Remembered so the next insert can preselect this book.
            LastBookId = cboBookId.SelectedValue.ToInt32();
            // A zero payable amount falls back to the net amount.
            if (((PurcRtnMst)bindingSource.Current).PaybleAmt.ToDouble() == 0)
            {
                ((PurcRtnMst)bindingSource.Current).PaybleAmt = ((PurcRtnMst)bindingSource.Current).NetAmt.ToDouble();
            }
            // TdsName is set only when the selected account item is a DataRowView.
            var CboRow = cboAccId.SelectedItem as DataRowView;
            if (CboRow != null)
            {
                TdsName = CboRow["TdsTypeName"].Tostring().Trim();
            }
        }

        #endregion Event_Region

        #region Function_Region

        /// <summary>
        /// Sends the quantity, amount, tax and discount column names of grdPurc to
        /// UpdateFooterTotalNew; the insert handler calls it after setting up the add/less grid.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] txtcols = new string[] 
            { 
                colPCase.Name, ColPcs.Name, ColBox.Name, ColFBox.Name, ColFCase.Name, ColFPcs.Name, colAmt.Name, 
                ColCessAmt.Name, ColAddAmt.Name, ColCGstAmt.Name, ColSGstAmt.Name, ColIGstAmt.Name, 
                ColDisc1Amt.Name, ColDisc2Amt.Name, ColDiscAmt.Name, ColGAmt.Name, ColGstGAmt.Name 
            };
            BaseClass.UpdateFooterTotalNew(grdPurc, txtcols);
        }

        #endregion Function_Region
    }
}
