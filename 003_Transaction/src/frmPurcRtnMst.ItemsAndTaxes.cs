/*
 * Handles the purchase-return form's events: supplier, book and serial-date checks, the
 * expiry-date editor in the item grid, item defaults for each detail row, and recalculation of the
 * currency, TDS and TCS amounts on the PurcRtnMst bound to bindingSource. Almost every handler
 * first returns when the navigator's btnSave or btnCancel button is checked, so checks and
 * recalculation do not run while a save or cancel is in progress. Choosing an item in grdPurc
 * leads to cboGridItemUpdate, which copies rates, tax percentages and discount from the chosen
 * combo row into the current PurcRtnDet. After a delete, the service removes the return on a
 * worker thread. ReturnAmt on each linked PurcMst and AdjBillMst is then recomputed from the
 * adjustment rows that remain, and detail and adjustment rows with no PurcRtnMst parent are deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.Services;
using Liabrary;
using System.Threading.Tasks;

namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        #region .................events.........

        /// <summary>
        /// Computes the foreign-currency amount as net amount divided by currency rate, rounded to
        /// 2 places away from zero. For example, net 1000 at rate 82.5 gives 12.12. If either value
        /// is zero or negative, the amount becomes 0.
        /// </summary>
        private void CalcCurrAmt(){
            double lnCurrAmt = 0;
            if (txtNetAmt.Text.ToDouble() > 0 && txtCurrencyRate.Text.ToDouble() > 0)
            {
                lnCurrAmt = Math.Round(txtNetAmt.Text.ToDouble() / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }
            // The model and the text box are written only when the computed amount differs from
            // the stored one.
            if (((Models.PurcRtnMst.PurcRtnMst) bindingSource.Current).CurrencyAmt.ToDouble() != lnCurrAmt)
            {
                ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).CurrencyAmt = lnCurrAmt;
                txtCurrencyAmt.Text = lnCurrAmt.ToDouble().ToString("0.00");
            }
        }


        private void txtCurrencyRate_Validated(object sender, System.EventArgs e)
        {
            // Skips recalculation while save or cancel is checked, the same guard most handlers
            // below use.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            CalcCurrAmt();
        }
        /// <summary>
        /// Subtracts the sum of every AdjAmt cell in grdAdjBill from the final amount and rounds to
        /// a whole number, shown with two decimals. For example, final 1500.40 with adjustments
        /// 1000 and 400 leaves 100.40, shown as 100.00.
        /// </summary>
        private void UpdateDiffAmt() {
            double lnSum = grdAdjBill.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColAdjAmt.Name].Value.ToDouble());
            TextDiffAmt.Text = Math.Round(txtFinalAmt.Text.ToDouble() - lnSum, 0, MidpointRounding.AwayFromZero).ToString("0.00");
        }

        private void grdAdjBill_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Recomputes only when the current cell is in edit mode at validation time.
            if (this.grdAdjBill.IsCurrentCellInEditMode){
                UpdateDiffAmt();
            }
        }

        private void cboAccId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // The checks run only while the combo has focus.
            if (cboAccId.Focused)
            {
                DataRowView dr = (DataRowView)cboAccId.SelectedItem;
                if (dr != null)
                    if (dr["BlackList"].Tostring().Trim().ToUpper() == "Y")
                    {
                        // Answering No sets e.Cancel, which keeps focus on the supplier combo and
                        // skips the blank check below.
                        if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Ledger Suite", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                // A blank supplier only warns and refocuses the combo. e.Cancel is not set in this
                // case.
                if (cboAccId.Text.Tostring() == "")
                {
                    MessageBox.Show(this, "Supplier should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    cboAccId.Focus();
                }
            }
        }

        private void cboBookId_Validated(object sender, System.EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Like the supplier check, this one runs only while the combo has focus. Because this
            // is a Validated handler, it can only warn and refocus, not cancel.
            if (cboBookId.Focused)
            {
                if (cboBookId.Text.Tostring() == "")
                {
                    MessageBox.Show(this, "Purchase Return Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    cboBookId.Focus();
                }
            }
        }

        private void txtSerialDt_Validated(object sender, System.EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // The serial date must fall within FyStartDate and FyEndDate, both ends included.
            // Outside that range the handler warns and refocuses, but the entered value stays.
            if (txtSerialDt.Text.ToDateTime() < GlobalVars.FyStartDate || txtSerialDt.Text.ToDateTime() > GlobalVars.FyEndDate)
            {
                MessageBox.Show(this, "Serial Date must be within financical date range \nBetween : " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtSerialDt.Focus();
            }
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }
        #region "grid event for Deatails"
        /// <summary>
        /// The grid reuses one editing TextBox across cells, so each handler is removed before it
        /// is added. This keeps it from being attached again every time the expiry column is
        /// edited.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioTextBoxColumn)))
            {
                if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
                {
                    TextBox txtExpDt = e.Control as TextBox;
                    txtExpDt.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                    txtExpDt.KeyPress -= new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                    txtExpDt.KeyPress += new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                    txtExpDt.Validating -= new CancelEventHandler(TxtGridExpDt_Validating);
                    txtExpDt.Validating += new CancelEventHandler(TxtGridExpDt_Validating);
                }
            }
        }

        /// <summary>
        /// Accepts only digits and backspace (char 8) in the expiry cell. Once the trimmed text is
        /// exactly two characters and a digit is typed, a "/" is appended, which builds an MM/YY
        /// shape such as "03/".
        /// </summary>
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name) return;
            TextBox txtExpDt = sender as TextBox;
            String lncText = txtExpDt.Text.Tostring().Trim(); 
            if (!e.KeyChar.IsNumeric() && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            if (lncText.Length == 2 && e.KeyChar != 8)
            {
                lncText = lncText + "/";
                txtExpDt.Text = lncText;
                txtExpDt.SelectionStart = 4;
            }
        }

        private void TxtGridExpDt_Validating(object sender, CancelEventArgs e)
        {

            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name) return;
     
            TextBox txtExpDt = sender as TextBox;
            bool blnValidDate = true;
            // Only an empty value or a five-character value is accepted. Any other non-empty
            // length is rejected in the else branch.
            if (txtExpDt.Text.Tostring().Trim().Length == 5)
            {
                // The year window runs from two-digit FY start year minus one to ten years after
                // that. For example, an FY starting in 2023 allows years 22 to 32.
                Int32 nStartMonth = GlobalVars.FyStartDate.Year - 2000 - 1;
                Int32 nEndMonth = nStartMonth + 10;
                // Only a month above 12 is rejected here.
                if (txtExpDt.Text.Tostring().Trim().Substring(0, 2).ToInt32() > 12)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    blnValidDate = false;
                }
                else if (txtExpDt.Text.Tostring().Trim().Substring(3, 2).ToInt32() < nStartMonth || txtExpDt.Text.Tostring().Trim().Substring(3, 2).ToInt32() > nEndMonth)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    blnValidDate = false;
                }
            }
            else if(txtExpDt.Text.Tostring().Trim() != "")
            {
                MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                e.Cancel = true;
                blnValidDate = false;
            }
            // On any failure, both the grid cell and the editing text are cleared, while e.Cancel
            // keeps focus in the cell.
            if (!blnValidDate)
            {
                if (grdPurc.CurrentCell != null && grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                {
                    grdPurc.CurrentCell.Value = "";
                }
                txtExpDt.Text = "";
            }
        }

       


        /// <summary>
        /// Fills defaults on the current PurcRtnDet from the matching row in the ItemId combo
        /// cell's list. The item id comes from the current cell, or from the row's ItemId cell when
        /// lFromGrid is true. Later steps override earlier ones, so the final Rate is decided by
        /// order.
        /// </summary>
        private void cboGridItemUpdate(Boolean lFromGrid = false)
        {
            // Unless called with lFromGrid, it acts only when the current column is ItemId or
            // ItemCode.
            if (!lFromGrid && grdPurc.CurrentCell.OwningColumn.Name != ColItemId.Name && grdPurc.CurrentCell.OwningColumn.Name != ColItemCode.Name) return;
            Int32 nItemId = grdPurc.CurrentCell.Value.ToInt32();
            if (lFromGrid)
            {
                nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
            }
            DataGridViewComboBoxCell dc = ((DataGridViewComboBoxCell)grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name]);
            DataRowView drs = null;
            try
            {
                // SingleOrDefault throws when the list holds the same ItemId more than once. The
                // catch then takes the first match instead.
                drs = dc.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
            }catch (Exception)
            {
                drs = dc.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
            }
            
            if (drs != null && bindingSourceDet.Current != null)
            {
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).IsRSP = drs["IsRSP"].Tostring().Trim();
                // The IsRSP value is also kept in the form-level IsRSP field.
                IsRSP = drs["IsRSP"].Tostring().Trim();
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).PackPer = drs["PackPer"].ToDouble();
                if (ColRatePerUnit.Visible)
                {
                    ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).RatePerUnit = drs["RatePerUnit"].ToDouble();
                }
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Rate = drs["PurchRate"].ToDouble();
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).PRate = drs["PurchRate"].ToDouble();
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Mrp = drs["Mrp"].ToDouble();
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).NMrpPer = drs["NMrpPer"].ToDouble();
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).NMrp = drs["NMrp"].ToDouble();
                // Grid cells are written only when their value differs from the item row.
                if (grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value.ToDouble() != drs["NMrpPer"].ToDouble())
                {
                    grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value = drs["NMrpPer"].ToDouble();
                }
                if (grdPurc.CurrentRow.Cells[ColNMrp.Name].Value.ToDouble() != drs["NMrp"].ToDouble())
                {
                    grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = drs["NMrp"].ToDouble();
                }
                // ItemSubGrpId is copied only when positive, so an existing value is kept
                // otherwise.
                if (drs["ItemSubGrpId"].ToInt32() > 0)
                {
                    ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).ItemSubGrpId = drs["ItemSubGrpId"].ToInt32();
                }
                // GetLastRate's first value replaces Rate and its second replaces Mrp. This
                // happens only when lLastRate is set and the first value is positive.
                List<double> LRates = BaseClass.GetLastRate("PurcRtnMst", drs["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());
                if (LRates.Count > 0 && LRates[0].ToDouble() > 0 && lLastRate)
                {
                    ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Rate = LRates[0].ToDouble();
                    ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Mrp = LRates[1].ToDouble();
                }
                // The party item rate is applied last, so a positive party rate wins. For example,
                // PurchRate 100, last rate 95 and party rate 92 leave Rate at 92.
                Double lPrate = BaseClass.GetPartyItemRate(drs["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32(), txtSerialDt.Text.ToDateTime());
                if (lPrate > 0){
                    ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Rate = lPrate;
                }


                // All tax percentages are reset to zero first. Each tax applies only when the
                // serial date falls inside the item's own date window, both ends included.
                DateTime lVatSDt = drs["VatFDate"].ToDateTime();
                DateTime lVatEDt = drs["VatTDate"].ToDateTime();
                DateTime lGstSDt = drs["GstFDate"].ToDateTime();
                DateTime lGstEDt = drs["GstTDate"].ToDateTime();
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).VatPer = 0;
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).CessPer = 0;
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).SGstPer = 0;
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).CGstPer = 0;
                ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).IGstPer = 0;
                if(txtSerialDt.Text.ToDateTime() >= lVatSDt && txtSerialDt.Text.ToDateTime() <= lVatEDt)
                {
                    ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).VatPer = drs["VatPer"].ToDouble();
                    ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).CessPer = drs["CessPer"].ToDouble();
                }
                DataRowView drv = (DataRowView)cboAccId.SelectedItem;
                // GST needs a selected supplier. If the supplier's StateName matches gcCompState
                // (trimmed, case-insensitive) and its Range is not "SEZ", SGst and CGst are set.
                // Otherwise only IGst is set.
                if (txtSerialDt.Text.ToDateTime() >= lGstSDt && txtSerialDt.Text.ToDateTime() <= lGstEDt && drv != null)
                {
                    if (drv["Range"].Tostring().Trim().ToUpper() != "SEZ" && drv["StateName"].Tostring().Trim().ToUpper() == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                    {
                        ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).SGstPer = drs["SGstPer"].ToDouble();
                        ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).CGstPer = drs["CGstPer"].ToDouble();
                    }
                    else
                    {
                        ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).IGstPer = drs["IGstPer"].ToDouble();
                    }
                }
                
                // A discount is filled only when DiscPer is still zero, so a discount already
                // entered is kept. A supplier with AccType "CASH" gets CashDisc, and any other
                // gets CreditDisc.
                if (drv != null && ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).DiscPer.ToDouble() == 0)
                {
                    if(drv["AccType"].Tostring().Trim().ToUpper() == "CASH")
                    {
                        ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).DiscPer = drs["CashDisc"].ToDouble();
                    }else
                    ((Models.PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).DiscPer = drs["CreditDisc"].ToDouble();
                }
            }
        }
        #endregion

        #endregion

        private void frmPurcRtnMst_Detail_Click(object sender, CancelEventArgs e)
        {
            // Passes the serial number, Entry, Code and "RCPT" to BaseClass.GetPayRecDet.
            BaseClass.GetPayRecDet(this,
                            txtSerialNo.Text.ToInt32(), "", this.Entry, this.Code, "RCPT", 0);
        }

        private async void frmPurcRtnMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // The delete runs on a worker thread. The code after the await continues only once it
            // has finished, so the sums below see the rows that remain.
            await Task.Run(() => PurcRtnmstService.Delete(PurcRtnmst.PurcRtnId.ToInt32()));

            // Update Purc Billing for ReturnAmt....
            foreach (var dr in PurcRtnmst.PurcRtnAdjDet)
            {
                int loPurcId = dr.Purc.PurcId.ToInt32();
                String lcBillNo = dr.Purc.Remarks.Tostring().Trim();
                // Sets each linked bill's ReturnAmt (PurcMst, then AdjBillMst with its balance) to
                // the total AdjAmt of all PurcRtnAdjDet rows still pointing at it, or 0 when none
                // remain.
                String lcStr = " Update " + GlobalVars.gCurDatabase + ".dbo.PurcMst set ReturnAmt = "+
                    "( select isnull(sum(AdjAmt),0) from "+GlobalVars.gCurDatabase+".dbo.PurcRtnAdjDet " +
                    "where isnull(PurcRtnAdjDet.PurcId,0) = " + loPurcId + " ) " +
                        " where isnull(PurcMst.PurcId,0) = " + loPurcId + "";
                BaseClass.ExecuteSQL(lcStr);
                UpdateBillReturnAmt(loPurcId, dr.AdjBillId.ToInt32());
            }

            FillViewTable();


            // For Deleting any unwanted...
            using (DataTable lodt = new DataTable())
            {
                // Finds detail rows whose PurcRtnId matches no PurcRtnMst and deletes them one at
                // a time by id. A null PurcRtnId counts as 0, so such rows are removed too unless
                // a master has id 0.
                String lcStr = "Select isnull(PurcRtnDet.PurcRtnDetId,0) PurcRtnDetId From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnDet " +
                                "where isnull(PurcRtnDet.PurcRtnId,0) not in " +
                                "   (Select isnull(PurcRtnMst.PurcRtnId,0) from " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst)";
                BaseClass.FillTable(lodt, lcStr);
                foreach (DataRow dr in lodt.Rows)
                {
                    Int32 loPurcRtnDetId = dr["PurcRtnDetId"].ToInt32();
                    lcStr = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcRtnDet where isnull(PurcRtnDetId,0) = " + loPurcRtnDetId.ToString() + "";
                    BaseClass.ExecuteSQL(lcStr);
                }
            }
            using (DataTable lodt = new DataTable())
            {
                // Applies the same orphan cleanup to adjustment rows.
                String lcStr = "Select isnull(PurcRtnAdjDet.PurcRtnAdjDetId,0) PurcRtnAdjDetId From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnAdjDet " +
                                "where isnull(PurcRtnAdjDet.PurcRtnId,0) not in " +
                                "   (Select isnull(PurcRtnMst.PurcRtnId,0) from " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst)";
                BaseClass.FillTable(lodt, lcStr);
                foreach (DataRow dr in lodt.Rows)
                {
                    Int32 loPurcRtnAdjDetId = dr["PurcRtnAdjDetId"].ToInt32();
                    lcStr = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcRtnAdjDet where isnull(PurcRtnAdjDetId,0) = " + loPurcRtnAdjDetId.ToString() + "";
                    BaseClass.ExecuteSQL(lcStr);
                }
            }
        }

        private void zalverioLabel3_Click(object sender, EventArgs e)
        {

        }

        private void txtTDSPer_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Runs only while the TDS percent box has focus.
            if (txtTDSPer.Focused)
            {
                Double lnSGST = ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TSGstAmt.ToDouble();
                Double lnCGST = ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCGstAmt.ToDouble();
                Double lnIGST = ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TIGstAmt.ToDouble();
                // The TDS base is net amount minus the total SGST, CGST and IGST, unless
                // txtTdsOnNetAmt is "Y". For example, net 11800 with GST 1800 at 2% gives 200.00,
                // or 236.00 with the flag set.
                Double lnActaulAmt = Math.Round(txtNetAmt.Text.ToDouble() - (lnSGST + lnCGST + lnIGST), 2);
                if (txtTdsOnNetAmt.Text.Tostring().Trim().ToUpper() == "Y")
                {
                    lnActaulAmt = txtNetAmt.Text.ToDouble();
                }
                // The result is rounded to a whole number. The model is then updated from the text
                // and UpdateValues is called.
                txtTDSAmt.Text = Math.Round(txtTDSPer.Text.ToDouble() * lnActaulAmt / 100, 0, MidpointRounding.AwayFromZero).ToString("0.00");
                ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TDSAmt = txtTDSAmt.Text.ToDouble();
                UpdateValues();
            }
        }

        private void txtTCSAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Enter or Escape commits a typed TCS amount to the model and recalculates, so the
            // computed amount can be overridden by hand.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCSAmt = txtTCSAmt.Text.ToDouble();
                UpdateValues();
            }
        }

        private void txtTCSPer_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (txtTCSPer.Focused)
            {
                // TCS uses the model's NetAmt with no GST deduction. For example, 0.1% of 50000
                // gives 50.00.
                Double lnActaulAmt = ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).NetAmt.ToDouble();
                txtTCSAmt.Text = Math.Round(txtTCSPer.Text.ToDouble() * lnActaulAmt / 100, 0, MidpointRounding.AwayFromZero).ToString("0.00");
                ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCSAmt = txtTCSAmt.Text.ToDouble();
                UpdateValues();
            }
        }

        private void zalverioTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void zalverioLabel39_Click(object sender, EventArgs e)
        {

        }

        private void zalverioLabel40_Click(object sender, EventArgs e)
        {

        }

        private void zalverioMaskTextBox1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void zalverioLabel12_Click(object sender, EventArgs e)
        {

        }

        private void txtTDSAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Enter or Escape commits a typed TDS amount and recalculates. Focus then moves to the
            // navigator with btnSave selected.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TDSAmt = txtTDSAmt.Text.ToDouble();
                UpdateValues();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
