/*
 * Handles the purchase-order form's grid and toolbar events. When a detail cell is validated, the
 * grid handler fills in item pack sizes, net pieces, formula columns, the line amount and the
 * three GST parts. It writes them into both the grid cells and the bound `PurcOrdDet`, then
 * refreshes the footer totals. Other handlers stamp and save the header and remove detail lines
 * through `PurcOrdmstService`. They also fill the supplier address from the account combo, reload
 * the item lists before an insert, and find the order to show by filter, parameter or selection
 * list. `nAddEditMode`, `bindingSourceDet.Current` and the navigator's Save/Cancel check state are
 * shared by these handlers and decide whether they act.
 */
using Microsoft.EntityFrameworkCore;
using Liabrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.PurcOrdMst;



namespace Transaction
{
    public partial class frmPurcOrdMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Recomputes every derived value of the current detail line after a cell is validated. The
        /// work runs in a fixed order: pack sizes, then net pieces, then formulas, then the amount,
        /// then GST, then gross, with the last four steps repeated in two passes.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing is recalculated while a save or cancel is under way, when no detail record
            // is current, when the form is not in add or edit mode (mode 0), or when the grid has
            // no current row.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked || bindingSourceDet.Current == null || nAddEditMode == (char)0 || grdPurc.CurrentRow == null)
            {
                return;
            }
            // A read-only item id or item code cell is passed to `cboGridItemUpdate` before any
            // amounts are worked out.
            if (grdPurc.CurrentCell.ReadOnly && (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name))
            {
                cboGridItemUpdate();
            }
            // The calculation runs only for a read-only cell in an `AarkComboColumn` or for a cell
            // that was being edited; other validated cells leave the line untouched.
            if ((grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(AarkComboColumn)) || grdPurc.IsCurrentCellInEditMode)
            {
                // Once an item is chosen and the rate-applies-on cell is still blank, the header
                // text of the grid's default rate column is used. It is written to both the cell
                // and the bound record so the two agree.
                if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && Extension.Tostring(grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue).Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    ((PurcOrdDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                }
                // A line with no serial number takes its row position plus one, so the third row
                // gets 3.
                if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColSrNo.Name].Value) == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                    ((PurcOrdDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                }
                // Pack factors stay zero when no item is selected or found. The net-piece formula
                // then reduces to the loose pieces alone.
                double netPcs = 0.0;
                double pcsPerBox = 0.0;
                double boxPerCase = 0.0;
                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 && Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0)
                {
                    int nItemId = Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                    // The item's pack sizes are read from the row of the item combo's own list
                    // that matches the chosen `ItemId`.
                    DataGridViewComboBoxCell itemCell = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                    DataRowView itemRow = null;
                    try
                    {
                        // `SingleOrDefault` throws when more than one list row has the same
                        // `ItemId`. The catch then repeats the search and takes the first match
                        // instead.
                        itemRow = (from p in itemCell.Items.Cast<DataRowView>()
                                   where Extension.ToInt32(p.Row["ItemId"]) == nItemId
                                   select p).SingleOrDefault();
                    }
                    catch (Exception)
                    {
                        itemRow = (from p in itemCell.Items.Cast<DataRowView>()
                                   where Extension.ToInt32(p.Row["ItemId"]) == nItemId
                                   select p).FirstOrDefault();
                    }
                    // `NetPcs` holds pieces per case and `PcsPerBox` holds pieces per box; both
                    // are used below to turn cases and boxes into pieces.
                    if (itemRow != null)
                    {
                        netPcs = Extension.ToDouble(itemRow["NetPcs"]);
                        pcsPerBox = Extension.ToDouble(itemRow["PcsPerBox"]);
                        boxPerCase = Extension.ToDouble(itemRow["BoxPerCase"]);
                    }
                }
                // `colName` stays empty when there is no current cell, which skips the net-piece
                // step.
                string colName = "";
                if (grdPurc.CurrentCell != null)
                {
                    colName = grdPurc.CurrentCell.OwningColumn.Name;
                }
                // Net pieces are recomputed only when the net-pieces column is visible and the
                // edited column is an item or quantity column, whether paid or free.
                if (colName != "" && ColNetPcs.Visible && (colName == colPCase.Name || colName == ColItemCode.Name || colName == ColItemId.Name || colName == ColBox.Name|| colName == ColPcs.Name || colName == ColFBox.Name|| colName == ColFCase.Name || colName == ColFPcs.Name))
                {
                    // Worked example: with 12 pieces per case and 6 per box, 2 cases, 3 boxes and
                    // 4 pieces give 24 + 18 + 4 = 46 net pieces, rounded to 2 places.
                    double pCase = Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);
                    double box = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value);
                    double fCase = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                    double fBox = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                    double pcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value);
                    double fPcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);
                    grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round(netPcs * pCase + pcsPerBox * box + pcs, 2);
                    // The free net-piece total is written when any free quantity is above zero or
                    // the cell already holds a value.
                    if (fCase > 0.0 || fBox > 0.0 || fPcs > 0.0 || Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value) != 0.0)
                    {
                        grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round(netPcs * fCase + pcsPerBox * fBox + fPcs, 2);
                    }
                }
                // The formula, amount and tax block runs twice. Formulas that read amount or tax
                // cells then see the values set by the first pass, and the amount step sees
                // formula results.
                int pass = 0;
                do
                {
                    // Each tuple names the target column in `Item1` and holds the formula text in
                    // `Item3`; fields inside it are marked as `#name#`.
                    foreach (Tuple<string, string, string> aFormula in aFormulas)
                    {
                        string formula = aFormula.Item3.Trim();
                        // Each loop replaces one `#name#` token with its number and stops when no
                        // name is left between hash marks, leaving a plain expression for
                        // `Evaluate`.
                        while (true)
                        {
                            string fieldName = Extension.Between(formula, "#", "#").Trim();
                            if (fieldName == "")
                            {
                                break;
                            }
                            string fieldValue = "";
                            // A name starting with "txt" is read from a text box on the form; any
                            // other name is read from the cell of that name in the current row.
                            if (Extension.Left(fieldName, 3) == "txt")
                            {
                                // Values go in with four decimals, so 2.5 enters the expression as
                                // 2.5000.
                                fieldValue = Extension.ToDouble(((AarkTextBox)base.Controls[fieldName]).Text).ToString("0.0000");
                            }
                            else
                            {
                                fieldValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[fieldName].Value).ToString("0.0000");
                            }
                            formula = formula.Replace("#" + fieldName + "#", fieldValue);
                        }
                        if (Extension.Tostring(grdPurc.Columns[aFormula.Item1].DefaultCellStyle.Format).Trim() == "N0")
                        {
                            // The evaluated expression is converted to a double and stored in the
                            // target column of the current row.
                            double wholeResult = Extension.ToDouble(BaseClass.Evaluate(formula, lMsg: false));
                            grdPurc.CurrentRow.Cells[aFormula.Item1].Value = wholeResult;
                        }
                        else
                        {
                            double result = Extension.ToDouble(BaseClass.Evaluate(formula, lMsg: false));
                            grdPurc.CurrentRow.Cells[aFormula.Item1].Value = result;
                        }
                    }
                    // The rate-applies-on text is matched to the combo's list without regard to
                    // case or surrounding spaces. The matched row's `FldName` says which quantity
                    // column the rate is charged on.
                    string rateApp = Extension.Tostring(grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value).Trim();
                    DataGridViewComboBoxCell rateAppCell = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    DataRowView rateAppRow = (from p in rateAppCell.Items.Cast<DataRowView>()
                                              where Extension.Tostring(p.Row["RateApp"]).Trim().ToUpper() == rateApp.ToUpper()
                                              select p).SingleOrDefault();
                    // When no list row matches, the amount cell keeps whatever value it already
                    // has.
                    if (rateAppRow != null)
                    {
                        string fldName = Extension.Tostring(rateAppRow["FldName"]).Trim().ToUpper();
                        // `ratePerUnit` stays 1 unless its column is visible. A zero entry is
                        // treated as 1, so the divisions below never divide by zero. For example,
                        // a rate of 50 per 10 pieces on 30 pieces gives 30 / 10 * 50 = 150.
                        double ratePerUnit = 1.0;
                        if (ColRatePerUnit.Visible)
                        {
                            ratePerUnit = Extension.ToDouble(((PurcOrdDet)bindingSourceDet.Current).RatePerUnit);
                        }
                        if (ratePerUnit == 0.0)
                        {
                            ratePerUnit = 1.0;
                        }
                        double rate = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value);
                        // Rate per case: the amount is cases / rate per unit * rate, and the bound
                        // record notes the case column's data property as the field the rate
                        // applies to.
                        if (fldName == colPCase.Name.ToUpper())
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).RateAppOnField = Extension.Tostring(colPCase.DataPropertyName);
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) / ratePerUnit * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            // With net pieces shown, the case rate is spread over pieces so loose
                            // boxes and pieces are charged too. For example, 240 per case of 12
                            // pieces on 46 net pieces gives 240 / 12 * 46 = 920.
                            if (ColNetPcs.Visible && netPcs != 0.0 && rate != 0.0)
                            {
                                grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(rate / netPcs * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value), 2);
                            }
                        }
                        else if (fldName == ColBox.Name.ToUpper())
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).RateAppOnField = Extension.Tostring(ColBox.DataPropertyName);
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) / ratePerUnit * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            // The box rate works the same way: rate / pieces per box * net pieces.
                            // For example, 60 per box of 6 on 46 pieces gives 460.
                            if (ColNetPcs.Visible && pcsPerBox != 0.0)
                            {
                                grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(rate / pcsPerBox * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value), 2);
                            }
                        }
                        else if (fldName == ColPcs.Name.ToUpper())
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).RateAppOnField = Extension.Tostring(ColPcs.DataPropertyName);
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ratePerUnit * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                        }
                        else if (fldName == ColNetPcs.Name.ToUpper())
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).RateAppOnField = Extension.Tostring(ColNetPcs.DataPropertyName);
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value) / ratePerUnit * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                        }
                    }
                    // The amount is read back from the cell so that the value from the branch
                    // above, or a typed or formula value, becomes the bound `Amount`.
                    double amount = Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmount.Name].Value);
                    ((PurcOrdDet)bindingSourceDet.Current).Amount = amount;
                    // With tax-inclusive pricing the amount is reduced to its taxable value. For
                    // example, 1180 with SGST 9 and CGST 9 gives a factor of 1.18 and a taxable
                    // amount of 1000.
                    if (lInclusiveVat && amount > 0.0)
                    {
                        double taxFactor = (100.0 + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value)) / 100.0;
                        amount = Math.Round(amount / taxFactor, 2);
                    }
                    // When the SGST amount itself was edited, the percentage is worked back from
                    // it (90 * 100 / 1000 = 9). Otherwise the amount is worked out from the
                    // percentage (1000 * 9 / 100 = 90). A zero or negative value clears the other
                    // field.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double sGstAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value);
                        if (sGstAmt > 0.0 && amount > 0.0)
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).SGstPer = Math.Round(sGstAmt * 100.0 / amount, 2);
                        }
                        else
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).SGstPer = 0.0;
                        }
                    }
                    else
                    {
                        double sGstPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 2);
                        if (amount > 0.0 && sGstPer > 0.0)
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).SGstAmt = Math.Round(amount * sGstPer / 100.0, 2);
                        }
                        else
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).SGstAmt = 0.0;
                        }
                    }
                    // CGST follows the same rule as SGST: an edited amount sets the percentage,
                    // and otherwise the percentage sets the amount.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double cGstAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value);
                        if (cGstAmt > 0.0 && amount > 0.0)
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).CGstPer = Math.Round(cGstAmt * 100.0 / amount, 2);
                        }
                        else
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).CGstPer = 0.0;
                        }
                    }
                    else
                    {
                        double cGstPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 2);
                        if (amount > 0.0 && cGstPer > 0.0)
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).CGstAmt = Math.Round(amount * cGstPer / 100.0, 2);
                        }
                        else
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).CGstAmt = 0.0;
                        }
                    }
                    // IGST follows the same rule: an edited amount sets the percentage, and
                    // otherwise the percentage sets the amount.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double iGstAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value);
                        if (iGstAmt > 0.0 && amount > 0.0)
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).IGstPer = Math.Round(iGstAmt * 100.0 / amount, 2);
                        }
                        else
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).IGstPer = 0.0;
                        }
                    }
                    else
                    {
                        double iGstPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 2);
                        if (amount > 0.0 && iGstPer > 0.0)
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).IGstAmt = Math.Round(amount * iGstPer / 100.0, 2);
                        }
                        else
                        {
                            ((PurcOrdDet)bindingSourceDet.Current).IGstAmt = 0.0;
                        }
                    }
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = amount;
                    ((PurcOrdDet)bindingSourceDet.Current).GstGAmt = amount;
                    // The gross amount is the amount cell as entered for inclusive pricing, since
                    // tax is already inside it. Otherwise the three tax amount cells are added,
                    // for example 1000 + 90 + 90 = 1180. `GstGAmt` above always holds the taxable
                    // amount.
                    double grossAmt = 0.0;
                    if (lInclusiveVat)
                    {
                        grossAmt = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmount.Name].Value), 2);
                    }
                    else
                    {
                        grossAmt = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmount.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value), 2);
                    }
                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = grossAmt;
                    ((PurcOrdDet)bindingSourceDet.Current).GAmt = grossAmt;
                    // Two passes are always made; the counter is not tied to whether values
                    // changed.
                    pass++;
                }
                while (pass < 2);
                // Row-level values and footer totals are refreshed once, after both passes, so
                // they use the line's final figures.
                UpdateValues();
                CallFooterTotal();
                CalcCurrAmt();
            }
        }

        /// <summary>
        /// Runs after a save is confirmed. Mode 1 stamps the creating user and time, and mode 2
        /// stamps the modifying user and time. The header is then updated or created, the user is
        /// asked whether to print, and the view table is refilled.
        /// </summary>
        private void frmPurcOrdMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (PurcOrdmst != null && nAddEditMode == (char)1)
            {
                PurcOrdmst.CrtBy = GlobalVars.gnUserID;
                PurcOrdmst.CrtDate = DateTime.Now;
            }
            else if (PurcOrdmst != null && nAddEditMode == (char)2)
            {
                PurcOrdmst.MdfBy = GlobalVars.gnUserID;
                PurcOrdmst.MdfDate = DateTime.Now;
            }
            // A header with a non-zero `PurcOrdId` is treated as already stored and is edited; a
            // zero id means a new order, which is created.
            if (PurcOrdmst.PurcOrdId != 0)
            {
                PurcOrdmstService.Edit(PurcOrdmst);
            }
            else
            {
                PurcOrdmstService.Create(PurcOrdmst);
                // After `Create`, `nSearchId` takes the header's `PurcOrdId`, so the next lookup
                // uses the saved order.
                nSearchId = Extension.ToInt32(PurcOrdmst.PurcOrdId);
            }
            // The print question appears only when `lPrintAlert` is set, and Yes is the default
            // button.
            if (lPrintAlert && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }
            // `FillViewTable` runs whether or not printing was chosen.
            FillViewTable();
        }

        /// <summary>
        /// Asks before deleting a detail line, with No as the default button. Answering No cancels
        /// the deletion.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    // The grid's own row removal is cancelled. The line is instead deleted through
                    // the service and removed from the binding source, which takes the row off the
                    // grid.
                    e.Cancel = true;
                    e.Cancel = true;
                    PurcOrdmstService.DeletePurcOrdDet((PurcOrdDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();
                    // Totals are refreshed only while at least one row remains.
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

        /// <summary>
        /// Shows the chosen supplier's address, built from the selected row's city, block number,
        /// street and landmark joined in that order.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The address is left as it is while a save or cancel is in progress.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            TextAddress.Text = "";
            DataRowView dataRowView = (DataRowView)cboAccId.SelectedItem;
            if (dataRowView != null)
            {
                TextAddress.Text = Extension.Tostring(dataRowView["CityName"]) + Extension.Tostring(dataRowView["BlockNo"]) + Extension.Tostring(dataRowView["Street"]) + Extension.Tostring(dataRowView["LandMark"]);
            }
        }

        /// <summary>
        /// Before a new order is entered, the item combo lists are reloaded when `lRefreshAllList`
        /// is set; the item code list is reloaded only when its column is visible.
        /// </summary>
        private void frmPurcOrdMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                UnitOfWork unitOfWork = new UnitOfWork();
                if (ColItemCode.Visible)
                {
                    unitOfWork.FillCombo(null, ColItemCode);
                }
                unitOfWork.FillCombo(null, ColItemId);
            }
        }

        /// <summary>
        /// Chooses which order to show, then loads it and sets the form to browse mode. A call with
        /// no sender, or a filter text in the View button's tag, picks the order in code; otherwise
        /// the user picks one from a selection list.
        /// </summary>
        private async void frmPurcOrdMst_View_Click(object sender, CancelEventArgs e)
        {
            string q = Extension.Tostring(((ToolStripButton)bindingNavigator.Items["btnView"]).Tag).Trim();
            // The filter text comes from the View button's `Tag`. A null sender always takes this
            // path even when the tag is empty.
            if (sender == null || q != "")
            {
                if (ParamCombo != null)
                {
                    // When `ParamCombo` is set, its third item is taken as the order id and no
                    // query runs.
                    nSearchId = Extension.ToInt32(ParamCombo.Items[2]);
                }
                else
                {
                    // A filter ending in ")" has that bracket removed and the code condition added
                    // before it is restored. For example, "And (X = 1)" becomes "And (X = 1 And
                    // isnull(PurcOrdMst.Code,'') = <code>)".
                    if (q != "" && q.Substring(q.Trim().Length - 1) == ")")
                    {
                        q = q.Remove(q.Trim().Length - 1);
                        q = q + " And isnull(PurcOrdMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }
                    using (DataTable dt = new DataTable())
                    {
                        string str = "";
                        // Orders are limited to the current branch only when a branch id above
                        // zero is set.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            str = str + " And isnull(PurcOrdMst.BranchId,0) = " + Extension.ToInt32(GlobalVars.gnBranchId);
                        }
                        // The query returns order ids for this code, branch and filter, sorted by
                        // `OrdNo`, so the order with the lowest number comes first.
                        string qry = "Select isnull(PurcOrdMst.PurcOrdId,0) PurcOrdId From " + GlobalVars.gCurDatabase + ".dbo.PurcOrdMst Where 1 = 1  And isnull(PurcOrdMst.Code,'') = " + BaseClass.v2c(Code, "C") + str + q + " Order By isnull(PurcOrdMst.OrdNo,0)";
                        BaseClass.FillTable(dt, qry);
                        // When no row matches, `nSearchId` keeps its earlier value.
                        if (dt.Rows.Count > 0)
                        {
                            nSearchId = Extension.ToInt32(dt.Rows[0]["PurcOrdId"]);
                        }
                    }
                }
            }
            else
            {
                string s = "";
                string defaultokkey = this.Name;
                // The selection list is built over `TblPurcOrdMst`, and the clicked button's name
                // is passed to it.
                frmSelectionList frmSelectionList = new frmSelectionList(s, defaultokkey, "", ((ToolStripButton)sender).Name, null, '\0', default(Point), null, TblPurcOrdMst, null, "", null, true);
                frmSelectionList.ShowDialog();
                // Only the first selected row's `PurcOrdId` is used; an empty selection leaves
                // `nSearchId` unchanged.
                if (frmSelectionList.Result != null && frmSelectionList.Result.Count > 0)
                {
                    nSearchId = Extension.ToInt32(frmSelectionList.Result[0]["PurcOrdId"]);
                }
                frmSelectionList.Dispose();
            }
            // The lookup is awaited before the form is switched to browse mode, so the controls
            // below act on the loaded order.
            await FilterPurcOrdMst();
            // Focus moves to the navigator's Edit button. The grid stays enabled but read-only,
            // and the totals and address boxes are disabled.
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            txtTGAmt.Enabled = (txtNetAmt.Enabled = false);
            TextAddress.Enabled = false;
            // Footer totals are recalculated for the order just loaded.
            CallFooterTotal();
        }

        private void txtLessAmt_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
