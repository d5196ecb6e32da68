/*
 * Builds and prices the charge lines of a clearing sale invoice, keeps the party's details and tax
 * type in step with the chosen account, numbers the invoice and works out GST on each line. When a
 * party is picked, cboAccId_Validated copies the party's address and GST number, sets the tax type
 * and remarks, and runs the tax-type handler. When the party combo has focus it also calls
 * FillGrid. FillGrid deletes the current detail rows, loads the branch's charge heads at the
 * party's rates or at matching purchase amounts, and passes each new row through
 * grdPurc_CellValidated with null arguments. That call makes cboGridItemUpdate choose state and
 * central tax or integrated tax rates before the amounts and gross are worked out. Every handler
 * shares the current records of bindingSource and bindingSourceDet and nAddEditMode, and each
 * returns early while the navigator's save or cancel button is checked.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmClearingInvoice : frmNavigation
    {
        /// <summary>
        /// Replaces every detail line of the current invoice with one line per charge head, in
        /// three steps: delete the old lines, query the heads and rates, then add and price the new
        /// lines.
        /// </summary>
        void FillGrid()
        {
            // With the placeholder new row off, Rows.Count counts only real rows, so the delete
            // loop can finish. The placeholder is turned back on once the lines are added.
            grdPurc.AllowUserToAddRows = false;
            while (grdPurc.Rows.Count > 0)
            {
                // Moving the current cell to row 0 makes that row bindingSourceDet.Current, so
                // each pass deletes the top line through the service and removes it from the list
                // until none are left.
                grdPurc.CurrentCell = grdPurc[ColItemId.Name, 0];
                SalemstService.DeleteSaleDet(((SaleDet)bindingSourceDet.Current));
                bindingSourceDet.RemoveCurrent();
            }
            bindingSourceDet.CurrencyManager.Refresh();
            
            // The invoice's party account; the query below uses it to pick this party's rates for
            // each head.
            int nParty_AccId = (((SaleMst)bindingSource.Current).AccId).ToInt32();
            String cParaCode = "";
            // A trimmed, case-insensitive mode of "IMPORT" selects head code IHED; any other text,
            // including an empty mode, selects EHED.
            if (cboMode.Text.Tostring().Trim().ToUpper() == "IMPORT")
            {
                cParaCode = "IHED";
            }
            else
            {
                cParaCode = "EHED";
            }
            using (DataTable TempSet1 = new DataTable())
            {
                // Head rows are PartyItemMst entries with Entry 'HEAD', the chosen code and the
                // current branch. Each is left-joined to the party's own row for the same item
                // whose code starts with the same first character. A party with no such row gets 0
                // in all five amount columns. InvNo starts empty.
                string tsql1 = "Select isnull(HeadMst.ItemId,0) ItemId, isnull(PartyItemMst.DiscPer,0) Amount,isnull(PartyItemMst.DiscPer1,0) Amount1, isnull(PartyItemMst.DiscPer2,0) Amount2,isnull(PartyItemMst.DiscPer3,0) Amount3, isnull(PartyItemMst.DiscPer4,0) Amount4,'' InvNo " +
                               " from " + GlobalVars.gCurDatabase + ".dbo.PartyItemMst HeadMst " +
                               " left join " + GlobalVars.gCurDatabase + ".dbo.PartyItemMst on PartyItemMst.ItemId = HeadMst.ItemId " +
                               "              And PartyItemMst.AccId = " + nParty_AccId.ToString() + " " +
                               "              And left(PartyItemMst.Code,1) = left(HeadMst.code,1) " +
                               "Where isnull(HeadMst.Entry,'') = 'HEAD' And isnull(HeadMst.Code,'') = " + BaseClass.v2c(cParaCode, "C") + " " +
                               "And isnull(HeadMst.ItemId,0) > 0 And isnull(HeadMst.BranchId,0) = " + GlobalVars.gnBranchId.ToString();
                BaseClass.FillTable(TempSet1, tsql1);
                // The selected challan supplies ERIRNo and OwnerRisk. With no selection both stay
                // empty, so no purchase lookup happens and the Amount column is used.
                DataRowView obj = cboSaleChlnId.SelectedItem as DataRowView;
                string cERIRno = "";
                string cOwnerRisk = "";
                if (obj != null)
                {
                    cERIRno = obj["ERIRNo"].Tostring().Trim();
                    cOwnerRisk = obj["OwnerRisk"].Tostring().Trim();
                }
                // For a challan with an ERIR number, each head's Amount is overwritten with the
                // amount on the first purchase detail for that item whose purchase ChlNo equals
                // the number, and that purchase's InvNo is kept. Heads with no such purchase keep
                // the party rate. Amount1 to Amount4 are never overwritten here.
                if (cERIRno != "")
                {
                    foreach (DataRow dr in TempSet1.Rows)
                    {
                        int nItemId = dr["ItemId"].ToInt32();
                        using (DataTable ts = new DataTable())
                        {
                            String tsql = "Select isnull(PurcMst.InvNo,'') InvNo, isnull(PurcDet.Amt,0) Amt from " +
                                          GlobalVars.gCurDatabase + ".dbo.PurcDet left join " +
                                          GlobalVars.gCurDatabase + ".dbo.PurcMst on PurcMst.PurcId = PurcDet.PurcId where isnull(PurcDet.ItemId,0) = " + nItemId.ToString() + " And isnull(PurcMst.ChlNo,'') = " + BaseClass.v2c(cERIRno, "C");
                            BaseClass.FillTable(ts, tsql);
                            if (ts.Rows.Count > 0)
                            {
                                dr["Amount"] = ts.Rows[0]["Amt"].ToDouble();
                                dr["InvNo"] = ts.Rows[0]["InvNo"].Tostring().Trim();
                            }
                        }
                    }
                }
                // n is the grid index of the row about to be added. With the placeholder row off
                // it equals the number of rows already added. SrNo takes n after the increment, so
                // it counts from 1.
                int n = 0;
                grdPurc.Enabled = false;
                foreach (DataRow dr in TempSet1.Rows)
                {
                    // AddNew appends a SaleDet and makes it current. Pointing CurrentCell at row n
                    // keeps the grid's current row on that same line, because the cell writes and
                    // the validator below act on CurrentRow.
                    bindingSourceDet.AddNew();
                    grdPurc.CurrentCell = grdPurc[ColItemId.Name, n];
                    n = n + 1;
                    ((SaleDet)bindingSourceDet.Current).SrNo = n;
                    ((SaleDet)bindingSourceDet.Current).ItemId = (dr["ItemId"].ToInt32());
                    // Values go both to the entity and to the grid cells because
                    // grdPurc_CellValidated and cboGridItemUpdate read the cells.
                    grdPurc.CurrentRow.Cells[ColItemId.Name].Value = dr["ItemId"].ToInt32();

                    double nAmount = 0.0;
                    // OwnerRisk picks one of the five rates: empty or A takes Amount, B takes
                    // Amount1, C Amount2, D Amount3 and E Amount4. Any other code leaves 0. For
                    // example, OwnerRisk "C" with DiscPer2 of 1500 gives Amt 1500.
                    if (cOwnerRisk == "" || cOwnerRisk == "A")
                    {
                        nAmount = dr["Amount"].ToDouble();
                    }
                    else if (cOwnerRisk == "B")
                    {
                        nAmount = dr["Amount1"].ToDouble();
                    }
                    else if (cOwnerRisk == "C")
                    {
                        nAmount = dr["Amount2"].ToDouble();
                    }
                    else if (cOwnerRisk == "D")
                    {
                        nAmount = dr["Amount3"].ToDouble();
                    }
                    else if (cOwnerRisk == "E")
                    {
                        nAmount = dr["Amount4"].ToDouble();
                    }

                    ((SaleDet)bindingSourceDet.Current).Amt = nAmount;
                    grdPurc.CurrentRow.Cells[colAmt.Name].Value = nAmount;
                    ((SaleDet)bindingSourceDet.Current).DeliveryAt = dr["InvNo"].Tostring().Trim();
                    grdPurc.CurrentRow.Cells[ColDeliveryAt.Name].Value = dr["InvNo"].Tostring().Trim();
                    // The line is committed first. A null event argument then makes
                    // grdPurc_CellValidated load the item's GST rates and work out the tax and
                    // gross amounts for this row.
                    bindingSourceDet.EndEdit();
                    grdPurc_CellValidated(null, null);
                }
                // Editing and the placeholder row come back only after every line is added, and
                // totals are recomputed once for the whole grid.
                grdPurc.Enabled = true;
                grdPurc.AllowUserToAddRows = true;
                ColItemId.ReadOnly = false;
                UpdateValues();
            }
        }
        /// <summary>
        /// Before an edit, shows a message naming the logged-in branch when the record belongs to
        /// another branch; that check does not set e.Cancel. If FindRelatedData reports linked
        /// data, answering No cancels the edit. Answering Yes disables the party combo so the party
        /// can't be changed.
        /// </summary>
        private void frmClearingInvoice_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                if (((SaleMst)bindingSource.Current).BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
                {
                    MessageBox.Show("Branch Differ\nPlease modify record from " + GlobalVars.gcBranchName, "Alert Message!");
                }
                if (BaseClass.FindRelatedData(((SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST",Entry,Code))
                {
                    if (MessageBox.Show(this, "Are you sure modify this Invoice ?", "Alert Box", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    cboAccId.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Deleting is cancelled when FindRelatedData reports data linked to this invoice. The
        /// check is skipped while a save or cancel is in progress.
        /// </summary>
        private void frmClearingInvoice_DeleteBefore_Click(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            if (bindingSource.Current != null && BaseClass.FindRelatedData(((SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST",Entry,Code))
            {
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// Refreshes party-driven fields only in add or edit mode. A null e, or focus on cboDAccId,
        /// also updates the stored invoice fields and the tax type.
        /// </summary>
        private void cboAccId_Validated(object sender, System.EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            if (nAddEditMode == (Int32)enumObjectSelected.None)
            {
                return;
            }
            DataRowView drCurr = (DataRowView)cboAccId.SelectedItem;
            if (drCurr != null)
            {
                // The on-screen state, GST number and address always follow the selected party,
                // whatever the mode.
                TextBillToState.Text = drCurr["StateName"].Tostring().Trim();
                TextGstin.Text = drCurr["NewGstNo"].Tostring().Trim();
                // Block, street and landmark are joined with no separator between them.
                TextAddress.Text = (drCurr["BlockNo"].Tostring().Trim() + drCurr["Street"].Tostring().Trim() + drCurr["LandMark"].Tostring().Trim()).PadLeft(99).Trim();
                if (e == null || cboDAccId.Focused == true)
                {
                    if (bindingSource.Current != null)
                    {
                        if (bindingSource.Current != null)
                        {
                            if (nAddEditMode == (Int32)enumObjectSelected.AddNewAtForm || nAddEditMode == (Int32)enumObjectSelected.Edit)
                            {
                                // In add mode the party's address is always copied to the invoice.
                                // In edit mode it is copied only when the AccId saved in SaleMst
                                // differs from the selected one, so re-validating an unchanged
                                // party keeps the stored address.
                                bool bSave = true;
                                if (nAddEditMode == (Int32)enumObjectSelected.Edit)
                                {
                                    bSave = false;
                                    using (DataTable ts = new DataTable())
                                    {
                                        string tsql1 = "Select isnull(AccId,0) AccId From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                                                       " where isnull(SaleMst.SaleId,0) = " + ((SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();
                                        BaseClass.FillTable(ts, tsql1);
                                        if (ts.Rows.Count > 0)
                                        {
                                            if(ts.Rows[0]["AccId"].ToInt32() != cboAccId.SelectedValue.ToInt32())
                                            {
                                                bSave = true;
                                            }
                                        }
                                    }
                                }
                                if (bSave == true)
                                {
                                    // CityId and AreaId are copied only when positive, so a party
                                    // without them leaves the invoice's existing values in place.
                                    if (drCurr["CityId"].ToInt32() > 0)
                                    {
                                        ((SaleMst)bindingSource.Current).CityId = drCurr["CityId"].ToInt32();
                                    }
                                    if (drCurr["AreaId"].ToInt32() > 0)
                                    {
                                        ((SaleMst)bindingSource.Current).AreaId = drCurr["AreaId"].ToInt32();
                                    }
                                    ((SaleMst)bindingSource.Current).BlockNo = drCurr["BlockNo"].Tostring().Trim();
                                    ((SaleMst)bindingSource.Current).Street = drCurr["Street"].Tostring().Trim();
                                    ((SaleMst)bindingSource.Current).LandMark = drCurr["LandMark"].Tostring().Trim();
                                }
                            }
                        }
                        // Tax Type
                        using (DataTable ts = new DataTable())
                        {
                            // The tax type and remarks are set only when the current branch's row
                            // exists; its Remarks value is kept in the Remarks field.
                            string tsql1 = "Select isnull(Remarks,'') Remarks from " + GlobalVars.gCurDatabase + ".dbo.BranchMst Where isnull(BranchId,0) = " + GlobalVars.gnBranchId.ToString();
                            BaseClass.FillTable(ts, tsql1);
                            if (ts.Rows.Count > 0)
                            {
                                // The party's Category becomes the tax type, and a blank category
                                // becomes "Regular". A tax type other than Regular copies the
                                // branch remarks onto the invoice. Regular clears the remarks in
                                // add mode and leaves them as they are in edit mode.
                                string cTaxType = drCurr["Category"].Tostring().Trim();
                                if (cTaxType == "")
                                {
                                    cTaxType = "Regular";
                                }
                                ((SaleMst)bindingSource.Current).TaxType = cTaxType;
                                cboTaxType.Text = cTaxType;
                                Remarks = ts.Rows[0]["Remarks"].Tostring().Trim();
                                if (cboTaxType.Text.Tostring().Trim() != "Regular" && bindingSource.Current != null)
                                {
                                    txtRemarks.Text = Remarks;
                                    ((SaleMst)bindingSource.Current).Remarks = Remarks;
                                }
                                else if (nAddEditMode == (Int32)enumObjectSelected.AddNewAtForm)
                                {
                                    txtRemarks.Text = "";
                                    ((SaleMst)bindingSource.Current).Remarks = "";
                                }
                            }
                            // Keeps the tax type from being blank when no branch row was found.
                            if (cboTaxType.Text.Tostring().Trim() == "")
                            {
                                cboTaxType.Text = "Regular";
                                ((SaleMst)bindingSource.Current).TaxType = "Regular";
                            }
                        }
                        // Runs the tax-type handler so anything that depends on the tax type
                        // follows the new value.
                        cboTaxType_Validated(null, null);
                    }
                }
            }
            // The detail lines are rebuilt only when the user changed the party in the party combo
            // itself. This discards any lines already entered.
            if (cboAccId.Focused == true)
            {
                FillGrid();
            }
        }

        /// <summary>
        /// Assigns the invoice number when the field is entered. The numbering scope is this form's
        /// Entry and Code, the current mode and the branch, so import and export invoices run
        /// separate sequences in each branch.
        /// </summary>
        private void txtInvNo_Enter(object sender, System.EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            if (nAddEditMode == (Int32)enumObjectSelected.None)
            {
                return;
            }
            // In add mode the number is fetched again each time the field is entered, so a mode
            // changed after the first fetch picks up its own sequence.
            if (txtInvNo.Text.ToInt32() == 0 || nAddEditMode == (Int32)enumObjectSelected.AddNewAtForm)
            {
                string tSql1 = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + "" +
                               " And isnull(Mode,'') = " + BaseClass.v2c(cboMode.Text.Trim(), "C") + "" +
                               " And isnull(BranchId,0) = " + GlobalVars.gnBranchId.ToString();
                int nDocNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", tSql1);
                txtInvNo.Text = nDocNo.Tostring();
                ((SaleMst)bindingSource.Current).InvNo = nDocNo;
            }
        }
        #region gridDetail Events
        /// <summary>
        /// Recomputes the GST amounts or rates, the taxable amount and the gross of the current
        /// detail line, then the invoice totals.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            if (nAddEditMode == (Int32)enumObjectSelected.None || bindingSourceDet.Current == null)
            {
                return;
            }
            if(grdPurc.CurrentRow == null)
            {
                return;
            }
            int ncol = grdPurc.CurrentCell.ColumnIndex;
            bool nUpdateItem = false;
            // An Escape press skips exactly one validation and then resets the flag.
            if (EscapeKey == true)
            {
                EscapeKey = false;
                return;
            }
            // A null e, as passed by FillGrid, or validation on a read-only item cell first
            // reloads the item's GST rates through cboGridItemUpdate, which writes them to the
            // cells read below.
            if (e == null || (grdPurc.CurrentCell.ReadOnly == true && grdPurc.Columns[ncol].Name == ColItemId.Name))
            {
                nUpdateItem = true;
                cboGridItemUpdate();
            }
            // Ordinary validation with no edit in progress skips the recalculation.
            if (nUpdateItem == true || grdPurc.IsCurrentCellInEditMode == true)
            {
                // For each of SGST, CGST and IGST: when the edited cell is that tax's amount, the
                // rate is derived from it and rounded to 3 places. Otherwise the amount is derived
                // from the rate in the cell and rounded to 2 places. With Amt 1000 and SGST at 9%,
                // SGST amount is 90.00; typing an SGST amount of 45 sets the rate to 4.5.
                double vAmt = ((SaleDet)bindingSourceDet.Current).Amt.ToDouble();
                double nGAmt;
                if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                {
                    double nSGstAmt = grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble();
                    if (vAmt != 0 && nSGstAmt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).SGstPer = Math.Round((nSGstAmt * 100 / vAmt), 3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).SGstPer = 0;
                    }
                }
                else
                {
                    double nSGstPer = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble(), 3);
                    if (vAmt != 0 && nSGstPer > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).SGstAmt = Math.Round((vAmt * nSGstPer / 100), 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).SGstAmt = 0;
                    }
                }
                if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                {
                    double nCGstAmt = grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble();
                    if (vAmt != 0 && nCGstAmt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).CGstPer = Math.Round((nCGstAmt * 100 / vAmt), 3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).CGstPer = 0;
                    }
                }
                else
                {
                    double nCGstPer = Math.Round(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(), 3);
                    if (vAmt != 0 && nCGstPer > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).CGstAmt = Math.Round((vAmt * nCGstPer / 100), 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).CGstAmt = 0;
                    }
                }
                if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                {
                    double nIGstAmt = grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble();
                    if (vAmt != 0 && nIGstAmt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).IGstPer = Math.Round((nIGstAmt * 100 / vAmt), 3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).IGstPer = 0;
                    }
                }
                else
                {
                    double nIGstPer = Math.Round(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble(), 3);
                    if (vAmt != 0 && nIGstPer > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).IGstAmt = Math.Round((vAmt * nIGstPer / 100), 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).IGstAmt = 0;
                    }
                }
                // The GST taxable amount is always the line amount itself.
                grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = vAmt;
                ((SaleDet)bindingSourceDet.Current).GstGAmt = vAmt;

                
                nGAmt = 0;
                // With lInclusiveVat the gross is just the line amount. Otherwise it is the amount
                // plus the three tax amounts read from the row's cells: for example 1000 + 90 + 90
                // + 0 = 1180.
                if (lInclusiveVat == true)
                {
                    nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble(),2);
                }
                else
                {
                    nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble() +
                        grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble() +
                        grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble() +
                        grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble(),2);
                }
                grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = nGAmt;
                ((SaleDet)bindingSourceDet.Current).GAmt = nGAmt;
                // Line totals have changed, so the invoice-level figures are recomputed.
                UpdateValues();
            }
        }
        /// <summary>
        /// Loads the GST rates of the current line's item into both the entity and the grid. It
        /// finds the item's row in the item combo cell's own list; SingleOrDefault allows at most
        /// one entry with that ItemId.
        /// </summary>
        private void cboGridItemUpdate()
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            int nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
            DataGridViewComboBoxCell cell =
              grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
            DataRowView drv = cell.Items.Cast<DataRowView>()
                                  .Where(item => item.Row["ItemId"].ToInt32() == nItemId)
                                  .SingleOrDefault();
            if (drv != null && bindingSourceDet.Current != null)
            {
                ((SaleDet)bindingSourceDet.Current).ItemId = drv["ItemId"].ToInt32();

                DateTime dt_GstFDate = drv["GstFDate"].ToDateTime();
                DateTime dt_GstTDate = drv["GstTDate"].ToDateTime();
                ((SaleDet)bindingSourceDet.Current).SGstPer = 0;
                ((SaleDet)bindingSourceDet.Current).CGstPer = 0;
                ((SaleDet)bindingSourceDet.Current).IGstPer = 0;
                // All three rates were reset to 0 just above, so only the branch of the test below
                // that runs sets a rate. A line never keeps both the state-and-central and the
                // integrated rates.
                DataRowView drCurr = (DataRowView)cboAccId.SelectedItem;
                // An empty tax type is treated as Regular.
                if (cboTaxType.Text.Tostring().Trim() == "")
                {
                    cboTaxType.Text = "Regular";
                }
                if (drCurr != null)
                {
                    int nAccId = drCurr["AccId"].ToInt32();
                    if (drCurr != null)
                    {
                        // Only the Regular and Deemed Exp tax types receive rates; any other type
                        // leaves all three at 0. A non-SEZ party in the branch's state (compared
                        // case-insensitively) gets SGST and CGST; an SEZ party or one in another
                        // state gets IGST. For example, a party in the branch's state with Range
                        // "SEZ" still gets IGST.
                        if (
                            cboTaxType.Text.Tostring().Trim() == "Regular" || cboTaxType.Text.Tostring().Trim() == "Deemed Exp"
                        )
                        {
                            string cPartyState = drCurr["StateName"].Tostring().Trim().ToUpper();
                            string nType = drCurr["Range"].Tostring().Trim().ToUpper();
                            if (nType != "SEZ" && cPartyState == GlobalVars.gcBranchStateName.Tostring().Trim().ToUpper())
                            {
                                ((SaleDet)bindingSourceDet.Current).SGstPer = drv["SGstPer"].ToDouble();
                                // A grid cell is written only when it differs from the item's
                                // rate, so a cell that already holds the rate is left untouched.
                                if (grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() != drv["SGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value = drv["SGstPer"].ToDouble();
                                }
                                ((SaleDet)bindingSourceDet.Current).CGstPer = drv["CGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() != drv["CGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value = drv["CGstPer"].ToDouble();
                                }
                            }
                            else
                            {
                                ((SaleDet)bindingSourceDet.Current).IGstPer = drv["IGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble() != drv["IGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value = drv["IGstPer"].ToDouble();
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
