/*
 * Handles a sales-return entry form: it sets grid and field locks and defaults when an entry is
 * added or edited, checks and fills the record before saving, and refreshes the item grid's footer
 * totals. Control reaches it through insert, edit and save-before handlers that all work on the
 * record in bindingSource.Current. The adjusted-bill and item grids are read by moving their
 * current cell so their binding sources point at each row in turn. LastBookId is set at save and
 * read when the next entry is added.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.SaleRtnMst;
using Transaction.Models.Services;
using System.Drawing.Text;

namespace Transaction
{
    public partial class frmSaleRtnMst : frmNavigation
    {
        #region AddLessGrig
        /// <summary>
        /// Loads the add/less grid layout for this form and grid, then rebuilds aAddLessFormulas
        /// from every row with a non-empty formula. The list is cleared first so repeated calls do
        /// not duplicate pairs. A row whose formula is only its own column reference, such as tag
        /// "3" with formula "#Col3#", gets the tag "NOCHANGE" on its percent cell.
        /// </summary>
        private void AdLsGridSetup()
        {
            BaseClass.SetAddLessGridFromXML(Name, grdAdLs.Name, grdAdLs, null);
            aAddLessFormulas.Clear();
            foreach (DataGridViewRow row in grdAdLs.Rows)
            {
                string slno = row.Cells["ColAmount"].Tag.Tostring().Trim();
                string formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                if (formula != "")
                {
                    aAddLessFormulas.Add(new Tuple<string, string>(slno, formula)); //list of addless index tags and formula
                    string curadlsfunction = "#Col" + slno + "#";
                    if (formula == curadlsfunction)//editable , already changed  कि नहीं
                    {
                        row.Cells["ColPerc"].Tag = "NOCHANGE";
                    }
                }
            }
        }
        #endregion

        #region SetControlProperties

        /// <summary>
        /// Runs after a new entry is created. It locks computed totals and the invoice columns of
        /// the adjusted-bill grid, then writes defaults to both the controls and the bound
        /// SaleRtnMst so the two agree.
        /// </summary>
        private async void frmSaleRtnMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Skips all defaults while either the save or the cancel toolbar button is in its
            // checked state.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            nSearchId = -1;
            await FilterSaleRtnMst();
            txtIsRcm.Text = "N";
            ((SaleRtnMst)bindingSource.Current).IsRcm = "N";

            TextGstAmt.Enabled = false;

            TextDiffAmt.Enabled = txtCurrencyAmt.Enabled = false;

            grdPurc.Enabled = true; grdPurc.ReadOnly = false;
            grdPurc.ReadOnly = false;
            grdAdjBill.Enabled = false;
            TextCurBal.Enabled = txtTAmt.Enabled = txtNetAmt.Enabled = txtFinalAmt.Enabled = TextAddress.Enabled = false;
            txtTDiscAmt.Enabled = txtTDisc1Amt.Enabled = txtTVatAmt.Enabled = txtTCessAmt.Enabled = txtTDisc2Amt.Enabled = false; ColGAmt.ReadOnly = true;
            txtTGAmt.Enabled = txtTDisc1Amt.Enabled = txtTDisc2Amt.Enabled = false; grpVat.Enabled = false;
            // The first book is picked only when the list has items; otherwise SelectedValue would
            // be null.
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                ((SaleRtnMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }
            cboMode.SelectedIndex = 0;
            cboLocalOgs.SelectedIndex = 0;
            ((SaleRtnMst)bindingSource.Current).Mode = cboMode.Text.Trim();
            ((SaleRtnMst)bindingSource.Current).LocalOgs = cboLocalOgs.Text.Trim();
            // Reuses the book from the last save. If that id is not in the list, SelectedValue
            // stays null and the record keeps the first book.
            if (LastBookId > 0)
            {
                cboBookId.SelectedValue = LastBookId;
                if (cboBookId.SelectedValue != null)
                {
                    ((SaleRtnMst)bindingSource.Current).BookId = LastBookId;
                }
            }
            cboBookId.Focus();
            AdLsTableToGrid();
            AdLsGridSetup();
            //For control on Grid and footer
            Controls["grdAddLessGrid"].Enabled = true;
            txtTdsOnNetAmt.Text = "Y";
            ((SaleRtnMst)bindingSource.Current).TdsOnNetAmt = "Y";
            // Called after the defaults so the footer reflects the new, empty item grid.
            CallFooterTotal();
            ColInvNo.ReadOnly = ColNetAmt.ReadOnly = ColRecAmt.ReadOnly = ColBalAmt.ReadOnly = ColStatus.ReadOnly = true;
            ColBalAmt.TabStop = ColStatus.TabStop = ColRecAmt.TabStop = ColInvNo.TabStop = ColNetAmt.TabStop = false;
        }
        #endregion

        #region EditMode
        /// <summary>
        /// Applies the same field and column locks as the insert handler but writes no defaults, so
        /// the loaded record's values stay as they are.
        /// </summary>
        private void frmSaleRtnMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }

            TextGstAmt.Enabled = false;

            TextDiffAmt.Enabled = txtCurrencyAmt.Enabled = false;
            grdPurc.Enabled = true; grdPurc.ReadOnly = false;
            grdAdjBill.Enabled = false;
            TextCurBal.Enabled = txtTAmt.Enabled = txtNetAmt.Enabled = txtFinalAmt.Enabled = TextAddress.Enabled = false;
            txtTDiscAmt.Enabled = txtTDisc1Amt.Enabled = txtTVatAmt.Enabled = txtTCessAmt.Enabled = txtTDisc2Amt.Enabled = false; ColGAmt.ReadOnly = true;

            Controls["grdAddLessGrid"].Enabled = true;


            //For control on Grid
            ColInvNo.ReadOnly = ColNetAmt.ReadOnly = ColRecAmt.ReadOnly = ColBalAmt.ReadOnly = ColStatus.ReadOnly = true;
            ColBalAmt.TabStop = ColStatus.TabStop = ColRecAmt.TabStop = ColInvNo.TabStop = ColNetAmt.TabStop = false;
            cboBookId.Focus();

        }

        #endregion

        #region SaveBeforeMethods
        private void frmSaleRtnMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // Editing is refused once an e-invoice exists for the entry, before any other check
            // runs.
            if (IsEInvGenrated && nAddEditMode == EnumModes.AddNewModeFlags.Edit)
            {
                MessageBox.Show("After EInvoice generated edit not possible. If you want to edit, please Close this module and Reopen it.", "Alert Message!");
                e.Cancel = true;
                return;
            }
            if (bindingSource.Current != null)
            {
                // SGST or CGST cannot sit with IGST on one invoice. For example, CGST 9 and SGST 9
                // with IGST 0 passes, but CGST 9 with IGST 18 cancels the save.
                if (((SaleRtnMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((SaleRtnMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((SaleRtnMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // An already-numbered entry is looked up by serial number in SaleRtnMst_EInvDel. Any
            // matching row stops the save, and isnull maps a null serial to 0.
            if (txtSerialNo.Text.ToInt32() > 0)
            {
                using (DataTable dt = new DataTable())
                {
                    string qry = "";
                    if (txtSerialNo.Text.ToInt32() > 0)
                    {
                        qry += " And isnull(SaleRtnMst_EInvDel.SerialNo, 0) = " + txtSerialNo.Text.ToInt32();
                    }
                    string stquery = "Select * From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst_EInvDel where 1 = 1 " + qry;
                    BaseClass.FillTable(dt, stquery);

                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("EInvoice No " + txtSerialNo.Text.Tostring() + " is already generated.\nSaving Not possible", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Only when the source is "BILL" (trimmed, any case) must the difference be exactly
            // zero.
            if (cboFromOrdChl.Text.Trim().ToUpper() == "BILL")
            {
                if (TextDiffAmt.Text.ToDouble() != 0)
                {
                    MessageBox.Show("Difference amount must be zero \nSaving not possible", "Alert Message!");
                    e.Cancel = true;
                    return;
                }
            }
            // A serial of 0 means the entry has no number yet. The lookup is limited to this Entry
            // and Code, and also to the selected book when BookWise_InvNo is "Y", and its result
            // becomes SerialNo.
            if (txtSerialNo.Text.ToInt32() == 0)
            {
                string whereClause = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                if (BookWise_InvNo == "Y")
                {
                    whereClause += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }
                var id = BaseClass.GetMaxNumber("SaleRtnMst", "SerialNo", whereClause);
                ((SaleRtnMst)bindingSource.Current).SerialNo = id;

            }
            // The global currency and branch replace the record's values only when they are
            // positive.
            if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
            {
                ((SaleRtnMst)bindingSource.Current).CurrencyId = GlobalVars.gCurrRateCurrencyId.ToInt32();
            }
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                ((SaleRtnMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;
            }
            ((SaleRtnMst)bindingSource.Current).Entry = Entry;
            ((SaleRtnMst)bindingSource.Current).Code = Code;


            string qadjbills = "";
            // Setting CurrentCell is what moves bindingSourceSubDet.Current to row r. The linked
            // Sale is loaded on demand when missing, and only bills with a positive adjusted
            // amount are listed. The grid's new row holds no bill.
            foreach (DataGridViewRow r in grdAdjBill.Rows)
            {
                if (r.IsNewRow)
                    continue;
                grdAdjBill.CurrentCell = grdAdjBill[ColAdjAmt.Name, r.Index];
                if (((SaleRtnAdjDet)bindingSourceSubDet.Current).Sale == null)
                {
                    var addjbill = (SaleRtnAdjDet)bindingSourceSubDet.Current;
                    SaleRtnmstService.Reference(addjbill);
                }
                if (((SaleRtnAdjDet)bindingSourceSubDet.Current).Sale != null && grdAdjBill.CurrentRow.Cells[ColAdjAmt.Name].Value.ToDouble() > 0)
                {
                    // Bills are joined with commas, with InvChr after a slash when present.
                    // Invoice 12 with "A" and invoice 15 with none gives "12/A,15".
                    if (qadjbills.Trim() != "") qadjbills += ",";
                    qadjbills += ((SaleRtnAdjDet)bindingSourceSubDet.Current).Sale.InvNo.Tostring().Trim();
                    if (((SaleRtnAdjDet)bindingSourceSubDet.Current).Sale.InvChr.Tostring().Trim() != "")
                    {
                        qadjbills += "/" + ((SaleRtnAdjDet)bindingSourceSubDet.Current).Sale.InvChr.Tostring().Trim();
                    }
                }
            }
            // In edit mode, when no bill qualifies, the stored AdjBills is kept rather than
            // cleared.
            if (qadjbills == "" && nAddEditMode == EnumModes.AddNewModeFlags.Edit)
            {
                qadjbills = ((SaleRtnMst)bindingSource.Current).AdjBills;
            }
            // Rows with a positive serial get their grid position plus one, so rows 0, 1 and 2
            // become 1, 2 and 3. New rows and rows whose serial is 0 or empty are skipped.
            foreach (DataGridViewRow r in grdPurc.Rows)
            {
                if (r.IsNewRow == false && r.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                {
                    grdPurc.CurrentCell = grdPurc[ColSrNo.Name, r.Index];
                    ((SaleRtnDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;

                }
            }
            // A null list, which comes only from a null stored AdjBills in edit mode, leaves the
            // field untouched. Longer lists are cut to their first 199 characters.
            if (qadjbills != null)
            {
                if (qadjbills.Length > 199)
                {
                    qadjbills = qadjbills.Left(199);
                }
                ((SaleRtnMst)bindingSource.Current).AdjBills = qadjbills;
            }


            // Remembered so the next new entry starts on this book.
            LastBookId = cboBookId.SelectedValue.ToInt32();
            // The payable amount defaults to the net amount only when it is zero.
            if (((SaleRtnMst)bindingSource.Current).PaybleAmt.ToDouble() == 0)
            {
                ((SaleRtnMst)bindingSource.Current).PaybleAmt = ((SaleRtnMst)bindingSource.Current).NetAmt.ToDouble();
            }
            // SelectedItem is a DataRowView only when the account list is bound to a table.
            // Otherwise TdsName keeps its earlier value.
            System.Data.DataRowView drv = cboAccId.SelectedItem as DataRowView;
            if (drv != null)
            {
                TdsName = drv["TdsTypeName"].Tostring().Trim();
            }
        }
        #endregion

        #region CallFooterTotal

        /// <summary>
        /// Names the quantity, amount, tax and discount columns of the item grid whose footer
        /// totals are updated.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] aFld = { colPCase.Name, ColPcs.Name, ColBox.Name, ColFBox.Name, ColFCase.Name, ColFPcs.Name, colAmt.Name
                , ColCessAmt.Name, ColCGstAmt.Name, ColSGstAmt.Name, ColIGstAmt.Name, ColGstGAmt.Name,
                ColDisc1Amt.Name, ColDisc2Amt.Name, ColDiscAmt.Name
            };
            BaseClass.UpdateFooterTotalNew(this.grdPurc, aFld);
        }
        #endregion
    }
}
