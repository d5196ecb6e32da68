/*
 * Recalculates the current row of the purchase detail grid each time one of its cells passes
 * validation, and writes the results both to grid cells and to the PurcChlnDet object that
 * bindingSourceDet holds as Current. When the checks pass, it can turn a typed lot number into a
 * LotId, inserting it into LotMst if the user agrees, and it fills the expiry date, default rate
 * application, serial number and derived quantities. It then runs a pricing block twice:
 * configured column formulas, the amount from the chosen rate-application column, three cascading
 * discounts, removal of inclusive tax, and VAT, cess and GST amounts leading to a gross amount.
 * UpdateValues, CallFooterTotal and CalcCurrAmt are called last, in that order.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using System.ComponentModel;
using Transaction.Models;

namespace Transaction
{
    public partial class frmPurcChlnMst : frmNavigation
    {
        /// <summary>
        /// Handles grdPurc's CellValidated event; e can be null (it is tested for null once below),
        /// and the row being recalculated is always grdPurc.CurrentRow, not e.RowIndex.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)  // Cell Validated
        {
            // While the Save or Cancel navigator button is in its checked state, the handler
            // returns at once and leaves the row as it is.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Recalculation happens only when a current detail object exists and the form is not
            // in EDIT mode, so rows of an existing record are not recomputed here.
            if (bindingSourceDet.Current == null || nAddEditMode == AddEditMode.EDIT)
            {
                return;
            }
            if (grdPurc.CurrentRow == null)
            {
                return;
            }
            // When the binding source and the model's detail collection hold the same number of
            // items, b is the index of the last grid row. If that row is the grid's new-row
            // placeholder and the validated row lies above it, the last detail object is removed
            // from PurcChlnDet. For example, with 3 details, b = 2: validating row 0 while row 2
            // is the new row removes the third detail.
            if (bindingSourceDet.Count == PurcChlnmst.PurcChlnDet.Count)
            {
                int b = bindingSourceDet.Count - 1;

                if (e != null && e.RowIndex < b && grdPurc.Rows[b].IsNewRow)
                {
                    Transaction.Models.PurcChlnMst.PurcChlnDet det = PurcChlnmst.PurcChlnDet.LastOrDefault();
                    PurcChlnmst.PurcChlnDet.Remove(det);
                }
            }
            // A read-only cell in the ItemId or ItemCode column triggers cboGridItemUpdate(0)
            // before any other recalculation.
            if (grdPurc.CurrentCell.ReadOnly)
            {
                if (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    cboGridItemUpdate(0);
                }
            }

            // The main body runs only for a cell that is in edit mode, or for a read-only cell of
            // a ZalverioComboColumn; other read-only cells skip all recalculation below.
            if ((grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn)) || grdPurc.IsCurrentCellInEditMode)
            {
                // The lot lookup runs only while the lot cell is being edited and its drop-down
                // list is not open, so the typed text is treated as a lot number to resolve.
                if (grdPurc.IsCurrentCellInEditMode && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name && !ColLotId.OpenList)
                {
                    // EditedFormattedValue is read because the cell is still in edit mode and its
                    // Value may not yet hold what was typed; a blank entry skips the lookup.
                    string sLotNo = Extension.Tostring(grdPurc.CurrentCell.EditedFormattedValue).Trim();

                    if (sLotNo != "")
                    {
                        // The loop allows one retry after an insert. If the lot is missing and the
                        // user answers Yes, the row is inserted, the combo is refilled and
                        // continue reruns the select, which now finds the lot and assigns its
                        // LotId. A found row, or a No answer, reaches break.
                        while (true)
                        {
                            using (DataTable dt = new DataTable())
                            {
                                // The lookup goes to LotMst in the gComDatabase database,
                                // comparing isnull(LotNo,'') with the trimmed text passed through
                                // BaseClass.v2c with "C".
                                string sql = "Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst where isnull(LotNo,'') = " + BaseClass.v2c(sLotNo, "C");
                                BaseClass.FillTable(dt, sql);
                                if (dt.Rows.Count == 0)
                                {
                                    if (MessageBox.Show(this, "Batch Not found.\nAdd In Master ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // Only LotNo is supplied in the insert; the LotId is read
                                        // back by the select that follows.
                                        string sql3 = "Insert into " + GlobalVars.gComDatabase + ".dbo.LotMst(LotNo) Values(" + BaseClass.v2c(sLotNo, "C") + ")";
                                        BaseClass.ExecuteSQL(sql3);

                                        using (DataTable dtText = new DataTable())
                                        {
                                            // The new row's LotId is re-read by lot number and
                                            // handed to BaseClass.UpdateInCurrent with the table
                                            // and key column names.
                                            string sql1 = "Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst Where isnull(LotNo,'') = " + BaseClass.v2c(sLotNo, "C");
                                            BaseClass.FillTable(dtText, sql1);

                                            if (dtText.Rows.Count > 0)
                                                BaseClass.UpdateInCurrent("LotMst", "LotId", dtText.Rows[0]["LotId"].ToInt32());
                                        }

                                        // ColLotId's items are refilled through
                                        // UnitOfWork.FillCombo, so the new LotId is among the
                                        // column's items when the retry pass assigns it to the
                                        // cell.
                                        UnitOfWork uow = new UnitOfWork();
                                        uow.FillCombo(null, ColLotId, null);
                                        continue;
                                    }
                                }
                                else
                                {
                                    // A LotId of 0, which is what isnull returns for a null key,
                                    // leaves the cell value unchanged.
                                    if (dt.Rows[0]["LotId"].ToInt32() > 0)
                                    {
                                        grdPurc.CurrentCell.Value = dt.Rows[0]["LotId"].ToInt32();
                                    }
                                }
                            }
                            break;
                        }
                    }

                    // The expiry date is looked up only when item, sub-group and lot are all
                    // positive and the expiry cell is blank, so an expiry that is already entered
                    // is never overwritten.
                    if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0 && grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32() > 0 && grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32() > 0
                        && grdPurc.CurrentRow.Cells[ColExpDt.Name].Value.Tostring().Trim() == "")
                    {
                        using (DataTable dt = new DataTable())
                        {
                            // The ids are run through ToInt32 before they are concatenated, so
                            // only integers reach this query, which reads PurcDet from
                            // gCurDatabase rather than the lot table's gComDatabase.
                            string sql = "Select isnull(ExpDt,'') ExpDt from " + GlobalVars.gCurDatabase + ".dbo.PurcDet Where isnull(ItemId,0) = " + grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32().ToString()
                                    + " And isnull(ItemSubGrpId,0) = " + grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32().ToString()
                                    + " And isnull(LotId,0) = " + grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32().ToString();

                            BaseClass.FillTable(dt, sql);

                            // When several PurcDet rows match, the first returned row's ExpDt is
                            // copied to both the detail object and the cell.
                            if (dt.Rows.Count > 0)
                            {
                                ((Transaction.Models.PurcChlnMst.PurcChlnDet)this.bindingSourceDet.Current).ExpDt = dt.Rows[0]["ExpDt"].Tostring().Trim();
                                grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = dt.Rows[0]["ExpDt"].Tostring().Trim();
                            }
                        }
                    }
                }
                // When an item is chosen, the rate-application cell is blank and the grid names a
                // default column in m_DefRateAppName, the cell gets that column's header text.
                // This text is matched later against the combo's RateApp values.
                if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0 && grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                }
                // A zero serial number becomes the one-based row position; for example, the row at
                // index 3 gets 4.
                if (grdPurc.CurrentRow.Cells[ColSrNo.Name].Value.ToInt32() == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                }

                // Editing Pcs recomputes PackPer as Pcs divided by the case quantity when colPCase
                // is visible, or by Box otherwise, rounded to 6 places. For example, Pcs 24 and
                // Box 4 give 6. If either value is not positive, PackPer is left as it is.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name)
                {
                    if (colPCase.Visible)
                    {
                        if (grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() > 0 && grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble() > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble(), 6);
                        }
                    }
                    else
                    {
                        if (grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() > 0 && grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble() > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble(), 6);
                        }
                    }
                }

                // Per-item conversion factors taken from the item combo's data row; they stay 0
                // when no item is found.
                double nNetPcs, nPcsPerBox, nBoxPerCase;
                nNetPcs = 0;
                nPcsPerBox = 0;
                nBoxPerCase = 0;

                // For type L or I, Box is derived from the three F-quantities and the case
                // quantity: their product is divided by 144 for L or 1728 for I, multiplied by the
                // case count and rounded to 3 places. For example, L with 12 × 6 × 2 = 144 gives
                // 1, and with 5 cases Box becomes 5. Any non-positive input sets Box to 0.
                string s = grdPurc.CurrentRow.Cells[ColType.Name].Value.Tostring().Trim().ToUpper();
                if (s == "L" || s == "I")
                {
                    double nFCase, nFBox, nFPcs, nPCase, nFBoxPerCase;
                    nFCase = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                    nFBox = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                    nFPcs = grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble();
                    nPCase = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                    nFBoxPerCase = 0;

                    if (nFCase > 0 && nFBox > 0 && nFPcs > 0 && nPCase > 0)
                    {
                        if (s == "L")
                        {
                            nFBoxPerCase = Math.Round((((nFCase * nFBox * nFPcs) / 144) * nPCase), 3);
                        }
                        else if (s == "I")
                        {
                            nFBoxPerCase = Math.Round((((nFCase * nFBox * nFPcs) / 1728) * nPCase), 3);
                        }
                    }
                    // Box is written to both the cell and the detail object; rows of any other
                    // type keep their Box.
                    grdPurc.CurrentRow.Cells[ColBox.Name].Value = nFBoxPerCase;
                    ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Box = nFBoxPerCase;
                }

                // The item's data row is found among the ItemId combo cell's items by ItemId.
                // SingleOrDefault throws when the id appears more than once, and the catch then
                // takes the first match. Cast requires every item to be a DataRowView.
                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                {
                    int nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
                    DataGridViewComboBoxCell comboBox = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                    DataRowView iRow = null;

                    try
                    {
                        iRow = comboBox.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                    }
                    catch (Exception)
                    {
                        iRow = comboBox.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                    }

                    if (iRow != null)
                    {
                        // Only NetPcs and PcsPerBox feed the piece totals and amount overrides
                        // below.
                        nNetPcs = iRow["NetPcs"].ToDouble();
                        nPcsPerBox = iRow["PcsPerBox"].ToDouble();
                        nBoxPerCase = iRow["BoxPerCase"].ToDouble();
                    }
                }

                // sNextField holds the column name of the current cell, or an empty string when
                // there is none.
                string sNextField = "";
                if (grdPurc.CurrentCell != null)
                {
                    sNextField = grdPurc.CurrentCell.OwningColumn.Name;
                }

                // NetPcs is recomputed only when its column is visible, the current column is one
                // of the quantity or item columns listed, and ColType is hidden.
                if (sNextField != "" && ColNetPcs.Visible)
                {
                    if (sNextField == colPCase.Name || sNextField == ColItemCode.Name || sNextField == ColItemId.Name || sNextField == ColBox.Name || sNextField == ColPcs.Name || sNextField == ColFBox.Name || sNextField == ColFCase.Name || sNextField == ColFPcs.Name)
                    {
                        double nCase, nBox, nFCase, nFBox, nPcs, nFPcs;
                        nCase = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                        nBox = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();
                        nFCase = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                        nFBox = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                        nPcs = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                        nFPcs = grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble();

                        if (!ColType.Visible)
                        {
                            // Net pieces = item NetPcs × cases + PcsPerBox × boxes + loose pieces,
                            // rounded to 2 places. For example, factors 48 and 12 with 2 cases, 3
                            // boxes and 5 pieces give 96 + 36 + 5 = 137.
                            grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round(nNetPcs * nCase + nPcsPerBox * nBox + nPcs, 2);
                            // FNetPcs uses the same formula with the F columns. It is recomputed
                            // when any F-quantity is positive or FNetPcs is already non-zero, so
                            // clearing all F-quantities resets a non-zero FNetPcs to 0, while a
                            // row that never had any keeps it untouched.
                            if (nFCase > 0 || nFBox > 0 || nFPcs > 0 || grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value.ToDouble() != 0)
                            {
                                grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round(nNetPcs * nFCase + nPcsPerBox * nFBox + nFPcs, 2);
                            }
                        }
                    }
                }

                // The pricing block runs exactly twice. The second pass repeats the formulas and
                // amounts using the cell and detail values the first pass left behind.
                int i = 0;
                do
                {
                    // Each tuple names a target column in Item1 and a formula in Item3 whose
                    // operands are field names wrapped in # signs.
                    foreach (Tuple<string, string, string> a in aFormulas)
                    {
                        string sFormula = a.Item3.Trim();

                        while (true)
                        {
                            // Tokens are replaced one at a time until Between yields an empty
                            // name. Names beginning with txt are read from ZalverioTextBox
                            // controls on the form, and all others from the current row's cells,
                            // each formatted to 6 places. For example, #ColPcs#*#txtRate# with 10
                            // and 2.5 becomes 10.000000*2.500000.
                            string sFldName = sFormula.Between("#", "#").Trim();

                            if (sFldName == "")
                                break;

                            string nValue = "";

                            if (sFldName.Left(3) == "txt")
                            {
                                nValue = ((ZalverioTextBox)Controls[sFldName]).Text.ToDouble().ToString("0.000000");
                            }
                            else
                            {
                                nValue = grdPurc.CurrentRow.Cells[sFldName].Value.ToDouble().ToString("0.000000");
                            }

                            sFormula = sFormula.Replace("#" + sFldName + "#", nValue);
                        }

                        if (grdPurc.Columns[a.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            // The formula text is evaluated by BaseClass.Evaluate, converted to
                            // double and stored in the Item1 column of the current row.
                            double v = BaseClass.Evaluate(sFormula).ToDouble();
                            grdPurc.CurrentRow.Cells[a.Item1].Value = v;
                        }
                        else
                        {
                            double v = BaseClass.Evaluate(sFormula).ToDouble();
                            grdPurc.CurrentRow.Cells[a.Item1].Value = v;
                        }
                    }

                    // The rate-application text is matched case-insensitively against the RateApp
                    // combo's rows; the matched row's FldName chooses which quantity column prices
                    // the line. With no match, Amt keeps its current cell value and nFAmt stays 0.
                    string RateApp = Extension.Tostring(grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value).Trim();
                    DataGridViewComboBoxCell comboBox = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    DataRowView iRow = comboBox.Items.Cast<DataRowView>().Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == RateApp.ToUpper()).SingleOrDefault();

                    double nFAmt = 0;
                    if (iRow != null)
                    {
                        string sValue = Extension.Tostring(iRow["FldName"]).Trim().ToUpper();

                        // RatePerUnit divides the quantity before it is multiplied by the rate. It
                        // is read from the detail object only when its column is visible, and a
                        // hidden column or a value of 0 both give 1.
                        double nRatePerUnit = 1;
                        if (ColRatePerUnit.Visible)
                        {
                            nRatePerUnit = ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).RatePerUnit.ToDouble();
                        }
                        if (nRatePerUnit == 0) nRatePerUnit = 1;

                        double nRate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();
                        // Case pricing: Amt = cases ÷ RatePerUnit × Rate, and nFAmt uses the
                        // F-case quantity the same way. For example, 4 cases at rate 250 give
                        // 1000.
                        if (sValue == colPCase.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble() / nRatePerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            nFAmt = Math.Round(grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble() / nRatePerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);

                            // With NetPcs shown and a non-zero item NetPcs, the case rate is
                            // spread over pieces instead. For example, rate 240, 48 pieces per
                            // case and 100 net pieces give 500. nFAmt is not recomputed this way.
                            if (ColNetPcs.Visible && nNetPcs != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(nRate / nNetPcs * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (sValue == ColBox.Name.ToUpper())
                        {
                            // Box pricing follows the same pattern; with NetPcs shown and a
                            // non-zero PcsPerBox, Amt becomes Rate ÷ PcsPerBox × net pieces.
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble() / nRatePerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            nFAmt = Math.Round(grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble() / nRatePerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);

                            if (ColNetPcs.Visible && nPcsPerBox != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(nRate / nPcsPerBox * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (sValue == ColPcs.Name.ToUpper())
                        {
                            // Pcs and NetPcs pricing multiply the quantity directly by the rate,
                            // with no per-piece override.
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / nRatePerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            nFAmt = Math.Round(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble() / nRatePerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                        }
                        else if (sValue == ColNetPcs.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() / nRatePerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            nFAmt = Math.Round(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value.ToDouble() / nRatePerUnit * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                        }
                    }

                    // Amt is read back from the cell, so it also covers the case where no rate
                    // application matched. nFAmt is stored as FAmt here, before any tax adjustment
                    // or zeroing below.
                    double nAmt = grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble();

                    ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Amt = nAmt;
                    ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).FAmt = nFAmt;

                    // Each discount pair works one of two ways: if the user is on the amount cell,
                    // the percentage is derived from it; otherwise the amount is derived from the
                    // percentage. DiscAmt applies to the full Amt; for example, 5% of 1000 is 50.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDiscAmt.Name)
                    {
                        double nAmount = grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble();
                        if (nAmount > 0 && nAmt != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscPer = Math.Round(nAmount * 100 / (nAmt), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscPer = 0;
                        }
                    }
                    else
                    {
                        // The percentage is rounded to 2 places before use, and a zero or negative
                        // value, or a non-positive Amt, gives DiscAmt 0.
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value.ToDouble(), 2);
                        if (nAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt = Math.Round((nAmt) * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt = 0;
                        }
                    }

                    // Disc1 applies to Amt minus DiscAmt; for example, 2% of 1000 − 50 is 19. Its
                    // percentage is rounded to 5 places and only needs to be non-zero, unlike
                    // DiscPer, which must be positive.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                    {
                        double nAmount = grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble();
                        if (nAmount != 0 && nAmt - ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt.ToDouble() != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc1Per = Math.Round(nAmount * 100 / (nAmt - ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt.ToDouble()), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc1Per = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value.ToDouble(), 5);
                        if (nAmt > 0 && nPer != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc1Amt = Math.Round((nAmt - ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt.ToDouble()) * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc1Amt = 0;
                        }
                    }

                    // Disc2 applies to Amt minus DiscAmt and Disc1Amt; for example, 1% of 1000 −
                    // 50 − 19 gives 9.31.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Amt.Name)
                    {
                        double nAmount = grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble();
                        if (nAmount != 0 && nAmt - (((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc1Amt.ToDouble()) != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc2Per = Math.Round(nAmount * 100 / (nAmt - (((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc1Amt.ToDouble())), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc2Per = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColDisc2Per.Name].Value.ToDouble(), 5);
                        if (nAmt > 0 && nPer != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc2Amt = Math.Round((nAmt - (((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc1Amt.ToDouble())) * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc2Amt = 0;
                        }
                    }

                    // The taxable amount is Amt minus all three discounts as just stored on the
                    // detail object; with the figures above, 1000 − 78.31 = 921.69.
                    nAmt = Math.Round(nAmt - ((((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).DiscAmt.ToDouble()) + ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc1Amt.ToDouble() + ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).Disc2Amt.ToDouble()), 2);
                    // The free-quantity amount is kept only when lFreePcsGst is set and
                    // textFreePcs is not N. Otherwise nFAmt becomes 0, and so do the free GST
                    // amounts computed from it.
                    if (!lFreePcsGst || textFreePcs.Text.Tostring().Trim().ToUpper() == "N")
                    {
                        nFAmt = 0;
                    }

                    // For inclusive pricing, the taxes already contained in nAmt are divided out.
                    // Without petrol cess, VAT and cess are removed together; for example, 1120 at
                    // VAT 12 gives 1000.
                    if (lInclusiveVat && nAmt > 0)
                    {
                        double nDividend = 0;
                        if (!lPetrolCess)
                        {
                            nDividend = (100 + grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble()) / 100;
                            nAmt = Math.Round(nAmt / nDividend, 2);
                        }
                        else
                        {
                            // With lPetrolCess, cess and then VAT are removed one after the other,
                            // each divisor rounded to 4 places. For example, 1155 at cess 5 and
                            // VAT 10 gives 1100 and then 1000.
                            nDividend = Math.Round((100 + grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble()) / 100, 4);
                            nAmt = Math.Round(nAmt / nDividend, 4);

                            nDividend = Math.Round((100 + grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble()) / 100, 4);
                            nAmt = Math.Round(nAmt / nDividend, 4);
                        }

                        // The combined SGST + CGST + IGST rate is then removed from both nAmt and
                        // nFAmt; for example, 1180 at 9 + 9 gives 1000. nFAmt is not reduced by
                        // VAT or cess.
                        if (grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble() > 0)
                        {
                            nDividend = (100 + grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()) / 100;
                            nAmt = Math.Round(nAmt / nDividend, 2);
                            nFAmt = Math.Round(nFAmt / nDividend, 2);
                        }
                    }

                    // VAT follows the same amount-or-percentage pattern on the taxable nAmt, with
                    // percentages rounded to 2 places.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColVatAmt.Name)
                    {
                        double nAmount = grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value.ToDouble();
                        if (nAmount > 0 && nAmt != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).VatPer = Math.Round(nAmount * 100 / nAmt, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).VatPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble(), 2);
                        if (nAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).VatAmt = Math.Round(nAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).VatAmt = 0;
                        }
                    }

                    // Cess is computed from the same taxable nAmt, not from nAmt plus VAT.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCessAmt.Name)
                    {
                        double nAmount = grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value.ToDouble();
                        if (nAmount > 0 && nAmt != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).CessPer = Math.Round(nAmount * 100 / nAmt, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).CessPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble(), 2);
                        if (nAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).CessAmt = Math.Round(nAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).CessAmt = 0;
                        }
                    }

                    // SGST percentages are kept to 3 places; for example, 9% of 1000 gives 90. The
                    // free-quantity FSGstAmt is computed only in the percentage branch, so typing
                    // an SGST amount leaves FSGstAmt unchanged.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double nAmount = grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble();
                        if (nAmount > 0 && nAmt != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).SGstPer = Math.Round(nAmount * 100 / nAmt, 3);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble(), 3);
                        if (nAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).SGstAmt = Math.Round(nAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).SGstAmt = 0;
                        }

                        // FSGstAmt = nFAmt × SGST rate ÷ 100; for example, 200 at 9% gives 18. It
                        // becomes 0 whenever nFAmt was zeroed above.
                        if (nFAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).FSGstAmt = Math.Round(nFAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).FSGstAmt = 0;
                        }
                    }

                    // CGST repeats the SGST pattern, including FCGstAmt, which is updated only
                    // from the percentage.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double nAmount = grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble();
                        if (nAmount > 0 && nAmt != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).CGstPer = Math.Round(nAmount * 100 / nAmt, 3);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(), 3);
                        if (nAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).CGstAmt = Math.Round(nAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).CGstAmt = 0;
                        }

                        if (nFAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).FCGstAmt = Math.Round(nFAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).FCGstAmt = 0;
                        }
                    }

                    // IGST repeats the SGST pattern, including FIGstAmt, which is updated only
                    // from the percentage.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double nAmount = grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble();
                        if (nAmount > 0 && nAmt != 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).IGstPer = Math.Round(nAmount * 100 / nAmt, 3);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble(), 3);
                        if (nAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).IGstAmt = Math.Round(nAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).IGstAmt = 0;
                        }

                        if (nFAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).FIGstAmt = Math.Round(nFAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).FIGstAmt = 0;
                        }
                    }

                    // The same taxable amount is stored as both the VAT and the GST base, and the
                    // free-quantity base is stored as FGstGAmt.
                    grdPurc.CurrentRow.Cells[ColVatGAmt.Name].Value = nAmt;
                    ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).VatGAmt = nAmt;
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = nAmt;
                    ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).GstGAmt = nAmt;
                    ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).FGstGAmt = nFAmt;

                    // With inclusive pricing the gross is Amt minus the three discount cells,
                    // since the taxes are already inside Amt. Otherwise every tax cell, including
                    // the free-quantity GST cells, is added; for example, Amt 1000 with SGST 90
                    // and CGST 90 and no discounts gives 1180.
                    double nGAmt = 0;
                    if (lInclusiveVat)
                    {
                        nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble()
                                    - grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble(), 2);
                    }
                    else
                    {
                        nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value.ToDouble()
                                + grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble()
                                + grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble()
                                + grdPurc.CurrentRow.Cells[ColFSGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColFCGstAmt.Name].Value.ToDouble()
                                + grdPurc.CurrentRow.Cells[ColFIGstAmt.Name].Value.ToDouble()
                                - grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble()
                                - grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble(), 2);
                    }
                    // The gross amount goes to both the cell and the detail object, so the second
                    // pass starts from the first pass's figures.
                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = nGAmt;
                    ((Transaction.Models.PurcChlnMst.PurcChlnDet)bindingSourceDet.Current).GAmt = nGAmt;

                    i++;
                } while (i < 2);

                // Called once, after both passes have settled the row.
                UpdateValues();
                CallFooterTotal();
                CalcCurrAmt();
            }
        }
    }
}
