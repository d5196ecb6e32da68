/*
 * Handles the bill-adjustment side of a sales return. It checks the customer and sales book
 * choices, works out a foreign-currency amount from the net return, checks expiry dates typed in
 * grdPurc, and loads the customer's open sale bills into grdAdjBill so part of the return can be
 * set against each one. Bill rows are SaleRtnAdjDet items in bindingSourceSubDet. The invoice,
 * received, balance and status columns are written by hand, both in btnAdjust_Click and in
 * DisplayUnBindFieldsAdj. Adjust amounts are checked cell by cell against the bill's balance
 * re-read from AdjBillMst, then in total against the net return, and UpdateDiffAmt shows what is
 * left. Almost every handler returns at once while the navigator's Save or Cancel button is
 * checked, so no checks run during those actions.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Transaction.Models;
using Transaction.Models.SaleRtnMst;

namespace Transaction
{
    public partial class frmSaleRtnMst : frmNavigation
    {
        /// <summary>
        /// Fills the unbound cells of grid row nIndex from the AdjBill of
        /// bindingSourceSubDet.Current, so the caller must make the current item match that row.
        /// When AdjBill is null the row is left unchanged. The received column adds earlier and
        /// current receipts and returns: 100 + 50 + 20 + 0 shows 170.
        /// </summary>
        private void DisplayUnBindFieldsAdj(int nIndex)
        {
            if ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill != null)
            {
                grdAdjBill[ColInvNo.Name, nIndex].Value = (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.VouNo.ToInt32();
                grdAdjBill[ColNetAmt.Name, nIndex].Value = (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.Amount.ToDouble();

                double nAmt = Math.Round((((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.PrevRecAmt.ToDouble()) +
                    ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.RecAmt.ToDouble()) +
                    ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.PrevReturnAmt.ToDouble()) +
                    ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.ReturnAmt.ToDouble())
                    ), 2);
                grdAdjBill[ColRecAmt.Name, nIndex].Value = nAmt;

                grdAdjBill[ColBalAmt.Name, nIndex].Value = (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.BalAmt.ToDouble();

                grdAdjBill[ColStatus.Name, nIndex].Value = (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.Status.Tostring().Trim();
            }
        }

        /// <summary>
        /// Acts only on an edit in the adjust-amount column. It attaches the bill if needed and
        /// re-reads ReturnAmt, BalAmt and Status from AdjBillMst. It then takes the balance as the
        /// bill amount less all receipts and returns, writes the balance left after this adjustment
        /// into the row, and refuses an amount above the balance. Example: amount 1000, earlier
        /// receipts 300, earlier returns 100 gives a balance of 600. Typing 600 leaves 0 and marks
        /// the bill C, typing 500 afterwards marks it P again, while typing 700 is refused.
        /// </summary>
        private void grdAdjBill_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (grdAdjBill.IsCurrentCellInEditMode && grdAdjBill.Columns[e.ColumnIndex].Name == ColAdjAmt.Name)
            {
                double nAdjAmt = grdAdjBill.CurrentCell.EditedFormattedValue.ToDouble();
                double nBalAmt = 0;
                // With no bill attached, SaleRtnmstService.Reference is given the item. The next
                // check reads AdjBill again, so a bill that is still missing skips the balance
                // work.
                if ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill == null)
                {
                    SaleRtnAdjDet oAdjDet = (SaleRtnAdjDet)bindingSourceSubDet.Current;
                    SaleRtnmstService.Reference(oAdjDet);
                }
                if ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill != null)
                {
                    using (DataTable dt = new DataTable())
                    {
                        string sSql = "Select isnull(ReturnAmt,0) RetAmt,isnull(BalAmt,0) BalAmt,isnull(Status,'') Status from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where isnull(AdjBillId,0) = " + (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBillId.ToInt32();
                        BaseClass.FillTable(dt, sSql);
                        // The cached figures are replaced only when the bill row is found;
                        // otherwise the values already on AdjBill are used.
                        if (dt.Rows.Count > 0)
                        {
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.ReturnAmt = dt.Rows[0]["RetAmt"].ToDouble();
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.BalAmt = dt.Rows[0]["BalAmt"].ToDouble();
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.Status = dt.Rows[0]["Status"].Tostring().Trim().ToUpper();
                        }
                    }

                    double nAmt = Math.Round(((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.Amount.ToDouble() -
                        (((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.PrevRecAmt.ToDouble()) + ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.RecAmt.ToDouble()) + ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.PrevReturnAmt.ToDouble()) +
                        ((bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.ReturnAmt.ToDouble())
                        )), 2);

                    nBalAmt = nAmt;
                    nAmt = nAmt - nAdjAmt;
                    grdAdjBill.CurrentRow.Cells[ColBalAmt.Name].Value = nAmt;
                    // A balance at or below zero closes the bill in the grid, unless the amount is
                    // refused below; a positive balance opens a closed bill again (P). The Sale and
                    // AdjBill statuses are set only when the item also has a Sale.
                    if (nAmt <= 0 && !(nAdjAmt > 0 && nAdjAmt > nBalAmt))
                    {
                        grdAdjBill.CurrentRow.Cells[ColStatus.Name].Value = "C";
                        if ((bindingSourceSubDet.Current as SaleRtnAdjDet).Sale != null)
                        {
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).Sale.Status = "C";
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.Status = "C";
                        }
                    }
                    else if (nAmt > 0 && grdAdjBill.CurrentRow.Cells[ColStatus.Name].Value.Tostring().Trim() == "C")
                    {
                        grdAdjBill.CurrentRow.Cells[ColStatus.Name].Value = "P";
                        if ((bindingSourceSubDet.Current as SaleRtnAdjDet).Sale != null)
                        {
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).Sale.Status = "P";
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBill.Status = "P";
                        }
                    }
                }
                // nBalAmt holds the balance before this adjustment and stays 0 when no bill could
                // be attached, so any positive amount is then refused. Zero or negative amounts
                // always pass.
                if (nAdjAmt > 0 && nAdjAmt > nBalAmt)
                {
                    MessageBox.Show("Adjust Amount cannot be > Balance Amount", "Sample Solutions");
                    e.Cancel = true;
                    return;
                }
            }

        }

        /// <summary>
        /// Runs when the grid itself is being left with a cell in edit mode. It sums the adjust
        /// column over all rows and refuses to leave while that total exceeds txtNetAmt. For
        /// example, a net of 500 with adjustments of 300 and 250 gives 550 and is refused.
        /// </summary>
        private void grdAdjBill_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (grdAdjBill.IsCurrentCellInEditMode)
            {
                double nAdjAmt = (from DataGridViewRow p in grdAdjBill.Rows select ((DataGridViewRow)p).Cells[ColAdjAmt.Name].Value.ToDouble()).Sum();

                if (nAdjAmt > 0 && nAdjAmt > txtNetAmt.Text.ToDouble())
                {
                    MessageBox.Show("Adjust amount cannot be > Net Return Amount", "Alert Message!");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Clearing the selection on leave means no highlighted row is left behind once focus moves
        /// on.
        /// </summary>
        private void grdPurc_Leave(object sender, EventArgs e)
        {
            grdPurc.ClearSelection();
        }

        private void grdAdjBill_Leave(object sender, EventArgs e)
        {
            grdAdjBill.ClearSelection();
        }

        /// <summary>
        /// Acts only when cboFromOrdChl reads BILL. It rebuilds the adjustment list: each existing
        /// adjustment row is deleted from the database and from bindingSourceSubDet, the customer's
        /// open sale bills are queried, and a new SaleRtnAdjDet is added for each bill, with its
        /// unbound cells filled.
        /// </summary>
        private void btnAdjust_Click(object sender, EventArgs e)
        {
            string Str = cboFromOrdChl.Text.Trim().ToUpper();
            switch (Str)
            {
                case "BILL":
                    #region Bill
                    // Nothing is reloaded when the current row already shows an invoice number
                    // above zero, so a list already in place is kept.
                    if (grdAdjBill.Rows.Count > 0 && grdAdjBill.CurrentRow != null && grdAdjBill.CurrentRow.Cells[ColInvNo.Name].Value.ToInt32() > 0) return;
                    string sItemId = "";
                    // Answering Yes limits the bills to items in grdPurc. Positive item ids are
                    // joined with commas, so items 12 and 40 give "12,40", and the new placeholder
                    // row is skipped.
                    if (MessageBox.Show(this, "Only Selected Items Bill ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        foreach (var item in grdPurc.Rows.Cast<DataGridViewRow>().Where(p => !p.IsNewRow))
                        {
                            int nItemId = item.Cells[ColItemId.Name].Value.ToInt32();
                            if (nItemId > 0)
                            {
                                if (sItemId != "") sItemId += ",";
                                sItemId += nItemId;
                            }
                        }
                    }

                    string sFilterItm = "";
                    // The filter lists 0 together with the chosen ids, so bills whose item id is 0
                    // or null are kept as well. With no ids chosen, no filter is added.
                    if (sItemId != "") sFilterItm = " And isnull(AdjBillMst.ItemId,0) In ( 0," + sItemId + ")";
                    ColInvNo.TabStop = ColNetAmt.TabStop = ColRecAmt.TabStop = ColBalAmt.TabStop = ColStatus.TabStop = false;
                    grdAdjBill.Enabled = false;
                    using (DataTable dt = new DataTable())
                    {
                        int nSaleRtnId = ((SaleRtnMst)bindingSource.Current).SaleRtnId.ToInt32();
                        // Picks bills with Entry SALE for the customer in cboAccId whose debit
                        // account is not of type CASH and whose status is not C, ordered by
                        // voucher number. The left join to SaleRtnAdjDet for this return brings
                        // back any amount already adjusted against each bill, and ColChk is 1 when
                        // such a row exists.
                        string sSql = "Select case when isnull(SaleRtnAdjDet.SaleRtnAdjDetId,0) > 0 then 1 else 0 end ColChk, isnull(AdjBillMst.VouNo,0) InvNo,convert(varchar(10),AdjBillMst.Date,3) InvDate,isnull(AccMst.AccName,'') AccName, isnull(SaleRtnAdjDet.AdjAmt,0) AdjAmt, isnull(AdjBillMst.RecordId,0) SaleId," +
                               "isnull(AdjBillMst.AdjBillId,0) AdjBillId, isnull(AdjBillMst.ReturnAmt,0) RetAmt, isnull(AdjBillMst.Amount,0) NetAmt,isnull(AdjBillMst.BalAmt,0) BalAmt, " +
                               "isnull(AdjBillMst.PrevRecAmt,0) PrevRecAmt,isnull(AdjBillMst.RecAmt,0) RecAmt, isnull(AdjBillMst.PrevReturnAmt,0) PrevReturnAmt,isnull(AdjBillMst.ReturnAmt,0) ReturnAmt, " +
                               "isnull(AdjBillMst.Status,'') Status,isnull(AdjBillMst.VouChr,'') InvChr From " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst left join " + GlobalVars.gCurDatabase +
                               ".dbo.SaleMst on SaleMst.SaleId = AdjBillMst.RecordId And isnull(AdjBillMst.Entry,'') = 'SALE' left join " + GlobalVars.gCurDatabase +
                               ".dbo.AccMst on AccMst.AccId = SaleMst.AccId left join " + GlobalVars.gCurDatabase +
                               ".dbo.AccMst DrAcMst on DrAcMst.AccId = AdjBillMst.DrAcId left join " + GlobalVars.gCurDatabase +
                               ".dbo.SaleRtnAdjDet on SaleRtnAdjDet.AdjBillId = AdjBillMst.AdjBillId And SaleRtnAdjDet.SaleRtnId = " + nSaleRtnId +
                               " where isnull(SaleMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + " And isnull(AdjBillMst.Entry,'') = 'SALE' And isnull(DrAcMst.AccType,'') <> 'CASH' And isnull(AdjBillMst.Status,'') <> 'C' " + sFilterItm + " order by isnull(AdjBillMst.VouNo,0)";
                        BaseClass.FillTable(dt, sSql);

                        // Turning off AllowUserToAddRows drops the placeholder row, so grid rows
                        // match bound items while rows are removed and added by index. It is not
                        // turned back on here.
                        grdAdjBill.AllowUserToAddRows = false;
                        int nAdj = grdAdjBill.Rows.Count;
                        // Rows are walked from last to first. Each row is made current first,
                        // because both the delete and RemoveCurrent act on
                        // bindingSourceSubDet.Current.
                        for (int i = nAdj; i >= 1; i--)
                        {
                            if (!grdAdjBill.Rows[i - 1].IsNewRow)
                            {
                                grdAdjBill.CurrentCell = grdAdjBill[0, i - 1];

                                //Remove from Database
                                SaleRtnmstService.DeleteSaleRtnAdjDet((SaleRtnAdjDet)bindingSourceSubDet.Current);

                                //RemoveCurrent
                                bindingSourceSubDet.RemoveCurrent();
                            }
                        }
                        // Refreshing the currency manager makes bound controls re-read the list
                        // after the removals.
                        bindingSourceSubDet.CurrencyManager.Refresh();

                        bool bGridEnab = grdAdjBill.Enabled;
                        grdAdjBill.Enabled = false;
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            // AddNew makes the new item current, so the lines after it set that
                            // item's ids and amount. The unbound cells are written at row j, which
                            // relies on grid rows lining up with dt rows after the clear.
                            bindingSourceSubDet.AddNew();
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).SaleId = dt.Rows[j]["SaleId"].ToInt32();
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjBillId = dt.Rows[j]["AdjBillId"].ToInt32();
                            (bindingSourceSubDet.Current as SaleRtnAdjDet).AdjAmt = dt.Rows[j]["AdjAmt"].ToDouble();

                            // The invoice column shows the prefix followed by the number, so "S"
                            // and "15" give "S15".
                            string sInvNo = dt.Rows[j]["InvChr"].Tostring().Trim() + dt.Rows[j]["InvNo"].Tostring().Trim();
                            grdAdjBill[ColInvNo.Name, j].Value = sInvNo;
                            grdAdjBill[ColNetAmt.Name, j].Value = dt.Rows[j]["NetAmt"].ToDouble();
                            // Received is worked out as in DisplayUnBindFieldsAdj: all receipts
                            // plus all returns, rounded to two places.
                            double TotalReceiveAmt = Math.Round(dt.Rows[j]["PrevRecAmt"].ToDouble() + dt.Rows[j]["RecAmt"].ToDouble() + dt.Rows[j]["PrevReturnAmt"].ToDouble() + dt.Rows[j]["ReturnAmt"].ToDouble(), 2);
                            grdAdjBill[ColRecAmt.Name, j].Value = TotalReceiveAmt;
                            grdAdjBill[ColBalAmt.Name, j].Value = dt.Rows[j]["BalAmt"].ToDouble();
                            grdAdjBill[ColStatus.Name, j].Value = dt.Rows[j]["Status"].Tostring().Trim();
                        }
                        grdAdjBill.Enabled = bGridEnab;

                        // Only when the first row has an invoice does focus go to column index 2
                        // of that row, and the grid is enabled. Otherwise the grid stays as
                        // bGridEnab, which the earlier disable left false.
                        if (grdAdjBill.Rows.Count > 0 && grdAdjBill.Rows[0].Cells[ColInvNo.Name].Value.Tostring().Trim() != "")
                        {
                            grdAdjBill.Focus();
                            grdAdjBill.CurrentCell = grdAdjBill[2, 0];
                            grdAdjBill.Enabled = true;
                        }
                    }
                    #endregion Bill
                    break;

            }
        }

        /// <summary>
        /// btnAdjust is disabled first, even on the Save/Cancel return. It is enabled again only
        /// when the combo has focus and reads BILL; ListFromChallan then runs and grdPurc accepts
        /// new rows. Any other choice enables and focuses grdPurc instead.
        /// </summary>
        private void cboFromOrdChl_Validated(object sender, EventArgs e)
        {
            btnAdjust.Enabled = false;
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (cboFromOrdChl.Focused && cboFromOrdChl.Text.Trim().ToUpper() == "BILL")
            {
                btnAdjust.Enabled = true;
                bool blret = ListFromChallan();
                grdPurc.AllowUserToAddRows = true;
                if (grdPurc.Rows.Count > 0 && ColItemId.Visible)
                {
                    grdPurc.CurrentCell = grdPurc[ColItemId.Name, 0];
                    return;
                }
            }
            else
            {
                grdPurc.Enabled = true;
                grdPurc.Focus();
            }
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Enter copies the trimmed remarks into the current SaleRtnMst, then focus passes
            // through the navigator to txtTCSPer.
            if (e.KeyCode == Keys.Return)
            {
                (bindingSource.Current as SaleRtnMst).Remarks = txtRemarks.Text.Tostring().Trim();
                bindingNavigator.Focus();
                txtTCSPer.Focus();
            }
        }

        private void grdAdjBill_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The currency amount is net return divided by rate, rounded to two places with halves
        /// away from zero: a net of 1000 at rate 82.5 gives 12.12. When either value is zero or
        /// less the amount is 0.
        /// </summary>
        private void CalcCurrAmt()
        {
            double curAmt = 0;
            if (txtNetAmt.Text.ToDouble() > 0 && txtCurrencyRate.Text.ToDouble() > 0)
            {
                curAmt = Math.Round(txtNetAmt.Text.ToDouble() / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }

            // The model and text box are written only when the value changed, so repeat calls
            // leave the bound field alone.
            if ((bindingSource.Current as SaleRtnMst).CurrencyAmt.ToDouble() != curAmt)
            {
                (bindingSource.Current as SaleRtnMst).CurrencyAmt = curAmt;
                txtCurrencyAmt.Text = curAmt.ToDouble().ToString("0.00");
            }
        }

        private void txtCurrencyRate_Click(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // The recalculation runs when the rate box is clicked, not as its text changes.
            CalcCurrAmt();
        }

        private void grdAdjBill_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (grdAdjBill.IsCurrentCellInEditMode)
            {
                // The difference is refreshed only after a cell edit has passed validation.
                UpdateDiffAmt();
            }
        }

        /// <summary>
        /// The difference is the final amount less all adjust amounts, rounded to a whole number
        /// with halves away from zero and shown with two decimals. A final amount of 1000.50 with
        /// adjustments of 600 gives 400.50, then 401, shown as "401.00".
        /// </summary>
        private void UpdateDiffAmt()
        {
            double nAdjAmt = (from DataGridViewRow p in grdAdjBill.Rows select ((DataGridViewRow)p).Cells[ColAdjAmt.Name].Value.ToDouble()).Sum();

            TextDiffAmt.Text = Math.Round(txtFinalAmt.Text.ToDouble() - nAdjAmt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
        }

        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Checks run only while the combo has focus. The casts assume the selected item is a
            // DataRowView carrying a BlackList column. Answering No for a blacklisted party, or
            // leaving the text blank, keeps focus in the combo.
            if (cboAccId.Focused)
            {
                ComboBox cboCatId = (ComboBox)cboAccId;
                DataRowView SelRow = (DataRowView)cboCatId.SelectedItem;
                if (SelRow != null && SelRow["BlackList"].Tostring().Trim().ToUpper() == "Y")
                {
                    if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Sample Solutions", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                if (cboAccId.Text.Tostring() == "")
                {
                    MessageBox.Show(this, "Customer should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // A Validated handler cannot cancel, so a blank book only shows a message and sends
            // focus back to cboBookId.
            if (cboBookId.Text.Tostring() == "")
            {
                MessageBox.Show(this, "Sales Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                cboBookId.Focus();
                return;
            }
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Only the expiry column of this column type gets the expiry handlers on its editing
        /// TextBox. Removing each handler before adding it keeps a single subscription when the
        /// editing control is reused. Because the handlers stay attached when that control later
        /// edits other columns, both handlers check the current column.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioTextBoxColumn)))
            {
                if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
                {
                    TextBox textBox = e.Control as TextBox;
                    textBox.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;

                    textBox.KeyPress -= TxtGridExpDt_KeyPress;
                    textBox.KeyPress += TxtGridExpDt_KeyPress;

                    textBox.Validating -= TxtGridExpDt_Validating;
                    textBox.Validating += TxtGridExpDt_Validating;
                }
            }
        }

        //DataGrid ExpDate
        private void TxtGridExpDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }

            TextBox tb = (TextBox)sender;
            bool bret = true;
            // Accepts a blank value or five characters read as month, separator, two-digit year. A
            // month above 12 is refused, and the year must lie between yOpen and yClose. Any other
            // non-blank length is refused.
            if (tb.Text.Tostring().Trim().Length == 5)
            {
                // For a fiscal year starting in 2024, yOpen is 24 - 1 = 23 and yClose is 43, so
                // "06/22" is refused and "06/30" passes.
                int yOpen = GlobalVars.FyStartDate.Year - 2000 - 1;
                int yClose = yOpen + 20;

                if (tb.Text.Tostring().Trim().Substring(0, 2).ToInt32() > 12)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    bret = false;
                }
                else if (tb.Text.Tostring().Trim().Substring(3, 2).ToInt32() < yOpen || tb.Text.Tostring().Trim().Substring(3, 2).ToInt32() > yClose)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    bret = false;
                }
            }
            else if (tb.Text.Tostring().Trim() != "")
            {
                MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                e.Cancel = true;
                bret = false;
            }
            // On failure both the cell value and the box are cleared, and e.Cancel keeps the
            // editor open.
            if (!bret)
            {
                if (grdPurc.CurrentCell != null && grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                {
                    grdPurc.CurrentCell.Value = "";
                }

                tb.Text = "";
            }
        }

        //DataGrid ExpDate
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only characters that IsNumeric accepts, plus backspace (8), reach the text; every
            // other key is swallowed.
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
                return;

            TextBox tb = (TextBox)sender;

            string str = tb.Text.Tostring().Trim();
            if (!((Char)e.KeyChar).IsNumeric() && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            // Once two characters are in the box, a typed digit first gets a slash appended and
            // the caret moved past it, so typing 0, 6, 2, 8 gives "06/28".
            if (str.Length == 2)
            {
                if (e.KeyChar != 8)
                {
                    str += "/";
                    tb.Text = str;
                    tb.SelectionStart = 4;
                }
            }
        }
    }
}
