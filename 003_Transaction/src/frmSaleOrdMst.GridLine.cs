/*
 * Implements the sales-order screen's grid and save handlers, all working on the current detail
 * row (a SaleOrdDet exposed by bindingSourceDet) and on the order header SaleOrdmst. When a cell
 * is validated, the grid handler recomputes the current row in a fixed order: net pieces, then
 * formula columns, then amount, then taxes, then discounts, then gross amount. It then calls
 * UpdateValues, CallFooterTotal and CalcCurrAmt to refresh the totals. The save handler stamps the
 * creator or modifier, persists the order through SaleOrdmstService, offers to print and reloads
 * the view. The delete handler asks before removing a detail row through the service and refreshes
 * totals if any rows remain.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleOrdMst;
using Transaction.Models.Services;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleOrdMst : frmNavigation
    {
        /// <summary>
        /// Results are written both to grid cells and to the bound SaleOrdDet, so the cell display
        /// and the object that gets saved stay in step.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // While the Save or Cancel navigator button is checked, validation fires as focus
            // leaves the grid, so recalculating the row here is skipped.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                //NoOp....    
                return;
            }
            // nAddEditMode 0 means the screen is neither adding (1) nor editing (2), the two modes
            // the save handler checks for, so nothing is recalculated.
            if (bindingSourceDet.Current == null || nAddEditMode == 0)
            {
                return;
            }

            if (grdPurc.CurrentRow == null)
            {
                return;
            }

            // A read-only item id or item code cell is treated as a fresh item pick.
            // cboGridItemUpdate runs, and the row status is set to "P" when the status column is
            // shown.
            if (grdPurc.CurrentCell.ReadOnly)
            {
                if (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    this.cboGridItemUpdate();

                    if (ColStatus.Visible)
                    {
                        grdPurc.CurrentRow.Cells[ColStatus.Name].Value = "P";
                    }
                }
            }

            // && binds tighter than ||, so the row is recalculated when the cell is a read-only
            // cell of the custom combo column, or when any cell is in edit mode.
            if (grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn)
                || grdPurc.IsCurrentCellInEditMode)
            {
                // Once an item is chosen and the rate-applies-on cell is still blank, it is filled
                // with the header text of the grid's default rate column, provided
                // m_DefRateAppName names one.
                if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0 && grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;                    
                    ((SaleOrdDet)bindingSourceDet.Current).RateApp= grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                }
                // A serial number of zero is replaced by the row's position, so row index 0 gets
                // SrNo 1.
                if (grdPurc.CurrentRow.Cells[ColSrNo.Name].Value.ToInt32() == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                    ((SaleOrdDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                }

                // These per-item pack factors stay 0 when no item is selected or the item is not
                // in the combo's list.
                double nNetPcs = 0, nPcsPerBox = 0, nBoxPerCase = 0;
                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 &&
                    grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                {
                    int nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
                    DataGridViewComboBoxCell cboItemCell = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                    DataRowView drvItem = null;
                    // SingleOrDefault throws if the combo list holds the same ItemId more than
                    // once. The catch retries with FirstOrDefault and takes the first match.
                    try
                    {
                        drvItem = cboItemCell.Items.Cast<DataRowView>()
                           .Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                    }
                    catch (Exception)
                    {
                        drvItem = cboItemCell.Items.Cast<DataRowView>()
                           .Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                    }
                    if (drvItem != null)
                    {
                        nNetPcs = drvItem["NetPcs"].ToDouble();
                        nPcsPerBox = drvItem["PcsPerBox"].ToDouble();
                        nBoxPerCase = drvItem["BoxPerCase"].ToDouble();
                    }
                }
                
                string aFld = "";
                if (grdPurc.CurrentCell != null)
                {
                    aFld = grdPurc.CurrentCell.OwningColumn.Name;
                }

                if (aFld != "" && ColNetPcs.Visible)
                {
                    // Net pieces are recomputed only when the edited column is a case, box or
                    // piece quantity (paid or free) or the item itself.
                    if (aFld == colPCase.Name || aFld == ColItemCode.Name || aFld == ColItemId.Name || aFld == ColBox.Name
                        || aFld == ColPcs.Name || aFld == ColFBox.Name || aFld == ColFCase.Name || aFld == ColFPcs.Name)
                    {
                        double nCase = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                        double nBox = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();
                        double nFCase = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                        double nFBox = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                        double nPcs = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                        double nFPcs = grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble();

                        // Net pieces are cases × NetPcs plus boxes × PcsPerBox plus loose pieces.
                        // With 24 pieces per case, 6 per box, 2 cases, 3 boxes and 4 pieces, the
                        // result is 48 + 18 + 4 = 70.
                        grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round(((nNetPcs * nCase) + (nPcsPerBox * nBox) + nPcs), 2);
                        // Free net pieces are written when any free quantity is above zero or the
                        // cell already holds a value.
                        if (nFCase > 0 || nFBox > 0 || nFPcs > 0 || grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value.ToDouble() != 0)
                        {
                            grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round(((nNetPcs * nFCase) + (nPcsPerBox * nFBox) + nFPcs), 2);
                        }
                    }
                }
                int I = 0;
                // The whole recalculation runs twice. Formulas that read cells written later in
                // the first pass (amount, taxes, gross amount) then see the updated values on the
                // second pass.
                while (I < 2)  // Added i/c for Stuck Some Formula Calculation.....
                {
                    ////#################################### Calculation of Dependent ....
                    foreach (var fldRow in aFormulas)
                    {
                        // Item3 holds a formula whose operands are field names wrapped in #...#.
                        // Item1 names the grid column that receives the result.
                        string sFormula = fldRow.Item3.Trim();
                        while (true)
                        {
                            // Each pass of this loop replaces the first #field# it finds with a
                            // number. The loop ends when Between returns an empty string, meaning
                            // no placeholders are left.
                            string sFld = sFormula.Between("#", "#").Trim();
                            if (sFld == "")
                            {
                                break;
                            }

                            string sValue = "";
                            // A name starting with "txt" is read from a text box on the form; any
                            // other name is read from a cell of the current row. Either value is
                            // written with four decimals before it replaces the placeholder.
                            if (sFld.Left(3) == "txt")
                            {
                                sValue = ((ZalverioTextBox)base.Controls[sFld]).Text.ToDouble().ToString("0.0000");
                            }
                            else
                            {
                                sValue = grdPurc.CurrentRow.Cells[sFld].Value.ToDouble().ToString("0.0000");
                            }
                            sFormula = sFormula.Replace("#" + sFld + "#", sValue);
                        }
                        if (grdPurc.Columns[fldRow.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            // The substituted expression is evaluated by
                            // Liabrary.BaseClass.Evaluate, and the result is stored as a double in
                            // the target column.
                            double nValue = Liabrary.BaseClass.Evaluate(sFormula, false).ToDouble();
                            grdPurc.CurrentRow.Cells[fldRow.Item1].Value = nValue;
                        }
                        else
                        {
                            double nValue = Liabrary.BaseClass.Evaluate(sFormula, false).ToDouble();
                            grdPurc.CurrentRow.Cells[fldRow.Item1].Value = nValue;
                        }
                    }
                    ////#################################### End Calculation of Dependent ....

                    string RateApp = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value.Tostring().Trim();
                    // The rate-applies-on text is matched case-insensitively against the combo's
                    // RateApp rows. That row's FldName says which quantity column the rate is
                    // charged on. With no match, the amount cell keeps its current value.
                    DataGridViewComboBoxCell cboField = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    DataRowView dr = cboField.Items.Cast<DataRowView>()
                                .Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == RateApp.ToUpper()).SingleOrDefault();
                    if (dr != null)
                    {
                        string FName = dr["FldName"].Tostring().Trim().ToUpper();
                        // With the per-unit column hidden, or a per-unit value of 0, the divisor
                        // is 1. For example, 10 pieces at rate 5 give 10 / 1 × 5 = 50.
                        double nPerUnit = 1;
                        if(ColRatePerUnit.Visible)
                        {
                            nPerUnit = ((SaleOrdDet)bindingSourceDet.Current).RatePerUnit.ToDouble();
                        }
                        if (nPerUnit == 0)
                        {
                            nPerUnit = 1;
                        }
                        double nRate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();

                        // For a rate per case with net pieces shown, the amount is recomputed from
                        // net pieces. With a rate of 240 per case, 24 pieces per case and 70 net
                        // pieces, the amount is 240 / 24 × 70 = 700.
                        if (FName == colPCase.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble() / nPerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble()), 2);
                            if (ColNetPcs.Visible && nNetPcs != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(((nRate / nNetPcs) * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble()), 2);
                            }
                        }
                        else if (FName == ColBox.Name.ToUpper())
                        {
                            // For a rate per box with net pieces shown, the amount is likewise
                            // rate ÷ PcsPerBox × net pieces.
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble() / nPerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble()), 2);
                            if (ColNetPcs.Visible && nPcsPerBox != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(((nRate / nPcsPerBox) * (grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble())), 2);
                            }
                        }
                        else if (FName == ColPcs.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / nPerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble()), 2);
                        }
                        else if (FName == ColNetPcs.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() / nPerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble()), 2);
                        }
                    }
                    ///// Sale Rate Exclude...
                    double Amt = grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble();
                    ((SaleOrdDet)bindingSourceDet.Current).Amount = Amt;

                    // When prices include tax, Amt is reduced to the taxable value. With SGST 9,
                    // CGST 9 and IGST 0, the factor is 1.18, so 1180 becomes 1000. The Amount
                    // already stored keeps the tax-inclusive figure.
                    if (lInclusiveVat)
                    {
                        if (Amt > 0)
                        {
                            double nfact = (100 + grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()) / 100;
                            Amt = Math.Round(Amt / nfact, 2);
                        }
                    }
                    ////// Sate ...
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double nSgstAmt = grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble();
                        if (nSgstAmt > 0 && Amt > 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).SGstPer = Math.Round(nSgstAmt * 100 / Amt, 2);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        double nSgstPer = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble(), 2);
                        if (Amt > 0 && nSgstPer > 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).SGstAmt = Math.Round(Amt * nSgstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).SGstAmt = 0;
                        }
                    }

                    ////// Cate ...
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double nCGstAmt = grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble();
                        if (nCGstAmt > 0 && Amt > 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).CGstPer = Math.Round(nCGstAmt * 100 / Amt, 2);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double nCGstPer = Math.Round(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(), 2);
                        if (Amt > 0 && nCGstPer > 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).CGstAmt = Math.Round(Amt * nCGstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).CGstAmt = 0;
                        }
                    }

                    ////// Iate ...
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double nIGstAmt = grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble();
                        if (nIGstAmt > 0 && Amt > 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).IGstPer = Math.Round(nIGstAmt * 100 / Amt, 2);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double nIGstPer = Math.Round(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble(), 2);
                        if (Amt > 0 && nIGstPer > 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).IGstAmt = Math.Round(Amt * nIGstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).IGstAmt = 0;
                        }
                    }
                    ////The Former Cell (Disc Amt & Disc%) When Enter Disc% Is Calcu 

                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDiscAmt.Name)
                    {
                        double nDiscAmt = grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble();
                        if (nDiscAmt != 0 && Amt != 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).DiscPer = Math.Round((nDiscAmt * 100) / Amt, 5);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).DiscPer = 0;
                        }
                    }
                    else
                    {
                        double nhdrDiscPer = Math.Round(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value.ToDouble(), 5);
                        if (Amt != 0 && nhdrDiscPer != 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).DiscAmt = Math.Round((Amt * nhdrDiscPer) / 100, 2);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).DiscAmt = 0;
                        }
                    }
                    
                    ////// Disc1Per - Disc1Amt...
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                    {
                        double ndtldiscamt1 = grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble();
                        if (ndtldiscamt1 != 0 && Amt - ((SaleOrdDet)bindingSourceDet.Current).DiscAmt.ToDouble() != 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).Disc1Per = Math.Round((ndtldiscamt1 * 100) / (Amt - ((SaleOrdDet)bindingSourceDet.Current).DiscAmt.ToDouble()), 5);
                        }
                        else
                        {
                            ////// Disc1 Per is Equal To Zero ------
                            ((SaleOrdDet)bindingSourceDet.Current).Disc1Per = 0;
                        }
                    }
                    else
                    {
                        double ndtldiscPer1 = Math.Round(grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value.ToDouble(), 5);
                        if (Amt != 0 && ndtldiscPer1 != 0)
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).Disc1Amt = Math.Round(((Amt - ((SaleOrdDet)bindingSourceDet.Current).DiscAmt.ToDouble()) * ndtldiscPer1) / 100, 2);
                        }
                        else
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).Disc1Amt = 0;
                        }
                    }

                    // GstGAmt records the taxable value, which is Amt after any inclusive-tax
                    // reduction.
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = Amt;
                    ((SaleOrdDet)bindingSourceDet.Current).GstGAmt = Amt;

                    double nGAmt = 0;
                    // The gross amount reads the grid cells, not the values just set on the bound
                    // row. With inclusive prices it is the entered amount. Otherwise it is amount
                    // plus the three tax cells, for example 1000 + 90 + 90 = 1180.
                    if (lInclusiveVat)
                    {
                        nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble(), 2);
                    }
                    else
                    {
                        nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble() +
                                           grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble(), 2);
                    }

                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = nGAmt;
                    ((SaleOrdDet)bindingSourceDet.Current).GAmt = nGAmt;
                    I++;
                }

                // Footer and currency totals are refreshed once, after both passes have finished.
                UpdateValues();
                CallFooterTotal();
                this.CalcCurrAmt();
            }
        }

        /// <summary>
        /// Runs as part of saving. nAddEditMode 1 stamps the creating user and time, and 2 stamps
        /// the modifying user and time. Both use GlobalVars.gnUserID and the local clock.
        /// </summary>
        private void frmSaleOrdMst_SaveAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SaleOrdmst != null && nAddEditMode == 1)
            {
                SaleOrdmst.CrtBy = GlobalVars.gnUserID;
                SaleOrdmst.CrtDate = DateTime.Now;
            }
            else if (SaleOrdmst != null && nAddEditMode == 2)
            {
                SaleOrdmst.MdfBy = GlobalVars.gnUserID;
                SaleOrdmst.MdfDate = DateTime.Now;
            }
            // A non-zero SaleOrdId means the order already exists and is edited. Otherwise it is
            // created, and nSearchId takes the SaleOrdId as it stands after Create.
            if (SaleOrdmst.SaleOrdId != 0)
            {
                SaleOrdmstService.Edit(SaleOrdmst);
            }
            else
            {
                SaleOrdmstService.Create(SaleOrdmst);
                nSearchId = SaleOrdmst.SaleOrdId.ToInt32();
            }
            // The header shows the order again, with the number the save gave it (the print reads it).
            bindingSource.ResetBindings(false);
            // The print prompt appears only when lPrintAlert is set. FillViewTable then reloads
            // the view whether or not anything was printed.
            if (lPrintAlert && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                CallPrint(sender);
            }
            FillViewTable();
        }

        /// <summary>
        /// The confirmation defaults to No (Button2), so pressing Enter keeps the row.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    // Cancelling stops the grid from removing the row itself. The row is instead
                    // deleted through the service and removed from bindingSourceDet. If the
                    // current item is null after a Yes, the event is not cancelled and the grid
                    // removes the row itself.
                    e.Cancel = true;
                    e.Cancel = true;
                    SaleOrdmstService.DeleteSaleOrdDet((SaleOrdDet)e.Row.DataBoundItem);
                    bindingSourceDet.Remove(e.Row.DataBoundItem);
                    // Totals are recomputed only when rows remain in the grid after the removal.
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
    }
}
