/*
 * Recomputes one sales-return detail line whenever a cell of grdPurc is validated. Each result is
 * written both into the grid row and into the SaleRtnDet object held by bindingSourceDet.Current.
 * The handler reads the row's cells, the item's row from the ItemId combo's item list, the form
 * flags lInclusiveVat, lPetrolCess, lFreePcsGst and IsRSP, and the aFormulas list. The database is
 * touched only for the batch and expiry lookups, through Liabrary.BaseClass. The calculation body
 * runs twice, so that values written into grid cells late in one pass feed the formulas and sums
 * of the next. UpdateValues and CallFooterTotal are called once, after both passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Microsoft.EntityFrameworkCore;
using Transaction.Models;
using Transaction;
using System.Data.Common;
using System.Drawing.Imaging;

namespace Transaction
{
    public partial class frmSaleRtnMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Validation handler for every cell of grdPurc. It may also be called with a null e, in
        /// which case the main calculation block below is entered unconditionally. All work targets
        /// the grid's current row and the detail object at bindingSourceDet.Current, which are
        /// assumed to be the same line.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // While the navigator's Save or Cancel button is in its checked state, nothing is
            // recalculated. Validation fired by focus leaving the grid during those actions
            // therefore does not change the line.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }

            // A line is recalculated only when a detail is current and the form is in an add or
            // edit mode. Browsing a saved document (EditMode.kNoEdit) leaves all values untouched.
            if (bindingSourceDet.Current == null || nAddEditMode == EditMode.kNoEdit)
            {
                return;
            }

            // Every later step indexes grdPurc.CurrentRow, so without a current row there is
            // nothing to work on.
            if (grdPurc.CurrentRow == null)
            {
                return;
            }

            // Runs only when the binding source and the SaleRtnDet collection hold the same number
            // of items. If the validated row lies above the last index and that last grid row is
            // the new-row placeholder, the last SaleRtnDet is removed from the collection.
            // Example: with 4 bound items, nIndex is 3; validating row 1 while row 3 is the
            // placeholder drops the fourth detail.
            if (bindingSourceDet.Count == SaleRtnmst.SaleRtnDet.Count)
            {
                int nIndex = bindingSourceDet.Count - 1;
                if (e != null)
                {
                    if (e.RowIndex < nIndex)
                    {
                        if (grdPurc.Rows[nIndex].IsNewRow)
                        {
                            var OLastDet = SaleRtnmst.SaleRtnDet.LastOrDefault();
                            SaleRtnmst.SaleRtnDet.Remove(OLastDet);
                        }
                    }
                }
            }

            // When a read-only item id or item code cell is validated, cboGridItemUpdate is called
            // with 0 before any calculation.
            if (e != null && grdPurc.CurrentCell.ReadOnly == true)
            {
                if (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    cboGridItemUpdate(0);
                }
            }

            // The calculation block runs in three cases: the current cell is a read-only
            // ZalverioComboColumn cell, e is null (a direct call), or the cell is still in edit
            // mode. Any other validated cell, such as a committed editable numeric cell, causes no
            // recalculation here.
            if ((grdPurc.CurrentCell.ReadOnly == true && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn)) || e == null || grdPurc.IsCurrentCellInEditMode)
            {
                if(grdPurc.IsCurrentCellInEditMode)
                {
                    // Batch resolution runs only while the lot cell is in edit mode and its
                    // drop-down list is closed. The typed text, not a chosen list entry, is then
                    // matched against LotMst.LotNo.
                    if(grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name)
                    {
                        if (ColLotId.OpenList == false)
                        {
                            string sTxt = Liabrary.Extension.Tostring(grdPurc.CurrentCell.EditedFormattedValue).Trim();
                            // An empty or all-blank batch text skips the lookup, so the line's
                            // LotId stays as it was.
                            if (sTxt != "")
                            {
                                // The loop re-reads LotMst after an insert. The first pass either
                                // finds the batch or offers to add it. After a confirmed insert,
                                // continue repeats the lookup, which now finds the new row and
                                // assigns its LotId before break. Answering No falls through to
                                // break with LotId unchanged.
                                while (true)
                                {
                                    using (DataTable dtBatchMst = new DataTable())
                                    {
                                        string SqlString = "Select ISNULL(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst where isnull(LotNo,'') = " + Liabrary.BaseClass.v2c(sTxt, "C");
                                        Liabrary.BaseClass.FillTable(dtBatchMst, SqlString);
                                        // No LotMst row carries this LotNo, so the user decides
                                        // whether to create one.
                                        if (dtBatchMst.Rows.Count == 0)
                                        {
                                            if (MessageBox.Show(this, "Batch Not found.\nAdd In Master ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                            {
                                                // Inserts only the LotNo, relying on the table to
                                                // generate LotId. The id is then read back by the
                                                // same LotNo.
                                                string query = "Insert into " + GlobalVars.gComDatabase + ".dbo.LotMst(LotNo) Values(" + Liabrary.BaseClass.v2c(sTxt, "C") + ")";
                                                Liabrary.BaseClass.ExecuteSQL(query);
                                                using (DataTable dtbafrmFilter = new DataTable())
                                                {
                                                    string Sql = "Select ISNULL(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst Where isnull(LotNo,'') = " + Liabrary.BaseClass.v2c(sTxt, "C");
                                                    Liabrary.BaseClass.FillTable(dtbafrmFilter, Sql);
                                                    if (dtbafrmFilter.Rows.Count > 0)
                                                    {
                                                        // Passes the new LotId to
                                                        // Liabrary.BaseClass.UpdateInCurrent together with
                                                        // the table and key names.
                                                        Liabrary.BaseClass.UpdateInCurrent("LotMst", "LotId", Liabrary.Extension.ToInt32(dtbafrmFilter.Rows[0]["LotId"]));
                                                    }
                                                }
                                                // Refills the lot column's list through a fresh
                                                // UnitOfWork so the new batch is selectable.
                                                // continue then restarts the lookup.
                                                var OLoad = new Liabrary.UnitOfWork();
                                                OLoad.FillCombo(null, ColLotId, null);
                                                continue;

                                            }
                                        }
                                        else
                                        {
                                            // A LotId of zero or less, which ISNULL yields for a
                                            // null id, is not copied to the line. Only a positive
                                            // id from the first matching row is stored.
                                            if (Liabrary.Extension.ToInt32(dtBatchMst.Rows[0]["LotId"]) > 0)
                                            {
                                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).LotId = Liabrary.Extension.ToInt32(dtBatchMst.Rows[0]["LotId"]);
                                            }
                                        }
                                    }
                                    break;
                                }
                            }

                            // The expiry date is filled only when item, sub-group and lot are all
                            // positive, and only if the expiry cell is blank. A date the user
                            // already typed is never overwritten here.
                            if (Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value) > 0
                                && Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value) > 0)
                            {
                                // The query reads purchase details for the same item, sub-group
                                // and lot in the database named by GlobalVars.gCurDatabase. This
                                // differs from the gComDatabase used for LotMst.
                                if (Liabrary.Extension.Tostring(grdPurc.CurrentRow.Cells[ColExpDt.Name].Value).Trim() == "")
                                {
                                    using (DataTable dtExpdt = new DataTable())
                                    {
                                        string sqlstring = "Select isnull(ExpDt,'') ExpDt from " + GlobalVars.gCurDatabase + ".dbo.PurcDet Where isnull(ItemId,0) = " + Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value).ToString()
                                            + " And isnull(ItemSubGrpId,0) = " + Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value).ToString()
                                            + " And isnull(LotId,0) = " + Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value).ToString();
                                        Liabrary.BaseClass.FillTable(dtExpdt, sqlstring);
                                        // The first returned row wins when several purchases
                                        // match. With no match, ExpDt stays blank.
                                        if (dtExpdt.Rows.Count > 0)
                                        {
                                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).ExpDt = Liabrary.Extension.Tostring(dtExpdt.Rows[0]["ExpDt"]).Trim();
                                            // The value is written to both the model and the cell,
                                            // so the grid shows it immediately without waiting for
                                            // a binding refresh.
                                            grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = Liabrary.Extension.Tostring(dtExpdt.Rows[0]["ExpDt"]).Trim();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Once an item is chosen and the rate-basis cell is still blank, it takes the
                // header text of the grid's default rate column (m_DefRateAppName). That header
                // text must match a RateApp entry in the rate-basis combo, or no amount basis is
                // found below.
                if (Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && Liabrary.Extension.Tostring(grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue).Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText.Trim();
                }

                // sel holds the item's combo row. sRateApp holds the rate-basis text, and
                // SpCessPer is filled from the item row.
                DataRowView sel = null;
                string sRateApp;
                double SpCessPer = 0;

                // A line without a serial number gets its 1-based grid position. For example, the
                // third row (index 2) becomes 3. An existing non-zero value is kept.
                if (Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColSrNo.Name].Value) == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                }

                // Editing the pieces cell re-derives a packing figure from it. Which figure
                // depends on which columns are shown.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name)
                {
                    // With both case and expiry columns visible, the case count becomes Pcs /
                    // PackPer, but only if Pcs, the current case count and PackPer are positive.
                    // Example: Pcs 24 with PackPer 12 gives PCase 2.
                    if (colPCase.Visible == true && ColExpDt.Visible)
                    {
                        if (Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0 && Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[colPCase.Name].Value = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).PCase = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                        }
                    }
                    else
                    {
                        // Otherwise, pieces per pack is derived from boxes when there are any: Pcs
                        // 30 over Box 5 gives PackPer 6. Results are rounded to 6 decimals.
                        if (Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value), 6);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).PackPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value), 6);
                        }
                        else if (Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && ColPackPer.Visible && Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                        {
                            // With no boxes, PackPer is derived from cases instead, and only while
                            // the PackPer column is visible. Example: Pcs 36 over PCase 3 gives
                            // 12.
                            grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value), 6);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).PackPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value), 6);
                        }

                    }

                }

                // Filled from the selected item's row below. They stay 0 when no item is chosen or
                // the item is not in the combo list.
                double dNetPcs = 0;
                double dPcsPerBox = 0;
                double dBoxPerCase = 0;

                // For line types L and I, the F case, F box and F pcs cells act as three
                // dimensions. Box is set from their product times the case count, divided by 144
                // for L and by 1728 for I.
                string sType = Liabrary.Extension.Tostring(grdPurc.CurrentRow.Cells[ColType.Name].Value).Trim().ToUpper();
                if (sType == "L" || sType == "I")
                {
                    double dFLcld = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                    double dFWcld = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                    double dFHcld = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);
                    double dPCase = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);
                    double dBox = 0;

                    if (dFLcld > 0 && dFWcld > 0 && dFHcld > 0 && dPCase > 0)
                    {
                        if (sType == "L")
                        {
                            dBox = Math.Round((dFLcld * dFWcld * dFHcld / 144) * dPCase, 3);
                        }
                        else if (sType == "I")
                        {
                            dBox = Math.Round((dFLcld * dFWcld * dFHcld / 1728) * dPCase, 3);
                        }
                    }
                    grdPurc.CurrentRow.Cells[ColBox.Name].Value = dBox;
                    ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Box = dBox;
                }

                // Finds the chosen item's row among the ItemId combo cell's DataRowView items.
                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 && Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0)
                {
                    int nItemId = Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                    DataGridViewComboBoxCell cbo = (grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell);
                    // SingleOrDefault throws when two list rows share the ItemId. The catch then
                    // takes the first of them, so duplicates in the item list do not stop the
                    // calculation.
                    try
                    {
                        sel = cbo.Items.Cast<DataRowView>().Where(p => Liabrary.Extension.ToInt32(p.Row["ItemId"]) == nItemId).SingleOrDefault();
                    }
                    catch (Exception)
                    {
                        sel = cbo.Items.Cast<DataRowView>().Where(p => Liabrary.Extension.ToInt32(p.Row["ItemId"]) == nItemId).FirstOrDefault();
                    }

                    // NetPcs (pieces per case) and PcsPerBox from the item master feed the
                    // net-pieces figure and the case and box rate bases below.
                    if (sel != null)
                    {
                        dNetPcs = Liabrary.Extension.ToDouble(sel["NetPcs"]);
                        dPcsPerBox = Liabrary.Extension.ToDouble(sel["PcsPerBox"]);
                        dBoxPerCase = Liabrary.Extension.ToDouble(sel["BoxPerCase"]);
                        SpCessPer = Liabrary.Extension.ToDouble(sel["SpCessPer"]);
                    }
                }

                // The name of the column being validated decides which figures are treated as
                // typed by the user and which are derived.
                var focusedCell = "";
                if (grdPurc.CurrentCell != null)
                {
                    focusedCell = grdPurc.CurrentCell.OwningColumn.Name;
                }

                // Net pieces are recomputed only while the NetPcs column is visible, and only
                // after a quantity, item or free-quantity cell was validated.
                if (focusedCell != "" && ColNetPcs.Visible)
                {
                    if (focusedCell == colPCase.Name || focusedCell == ColItemCode.Name || focusedCell == ColItemId.Name || focusedCell == ColBox.Name || focusedCell == ColPcs.Name || focusedCell == ColFBox.Name || focusedCell == ColFCase.Name || focusedCell == ColFPcs.Name)
                    {
                        double dPCase = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);
                        double dBox = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value);
                        double dFPCase = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                        double dFBox = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                        double dPcs = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value);
                        double dFPcs = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);

                        // When the type column is hidden, NetPcs = cases × pieces per case + boxes
                        // × pieces per box + loose pieces. Example: item NetPcs 24 and PcsPerBox 6
                        // with PCase 2, Box 3, Pcs 5 give 48 + 18 + 5 = 71. Free net pieces use
                        // the F columns, when any free quantity is positive or they hold a value.
                        if (!ColType.Visible)
                        {
                            grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round(((dNetPcs * dPCase) + (dPcsPerBox * dBox) + dPcs), 2);
                            if (dFPCase > 0 || dFBox > 0 || dFPcs > 0 || Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value) != 0)
                            {
                                grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round(((dNetPcs * dFPCase) + (dPcsPerBox * dFBox) + dFPcs), 2);
                            }
                        }
                    }
                }

                // k counts passes of the do/while, which runs exactly twice (k = 0, then 1).
                // strNochange keeps the target column of the last formula marked NOCHANGE.
                int k = 0;
                string strNochange = "";

                do
                {
                    // Each aFormulas entry names a target column in Item1 and an expression in
                    // Item3. Tokens such as #name# inside the expression are replaced by numbers
                    // before it is evaluated.
                    foreach (Tuple<string, string, string> t in aFormulas)
                    {
                        string strVExpression = t.Item3.Trim();
                        // The loop replaces one #name# token per turn until Extension.Between
                        // finds none. Names starting with "txt" are read from the form's
                        // ZalverioTextBox controls, all others from cells of the current row. Each
                        // value is formatted to 6 decimals, so "#ColPcs#*2" with 5 pieces becomes
                        // "5.000000*2".
                        while (true)
                        {
                            string strcol = Liabrary.Extension.Between(strVExpression, "#", "#").Trim();
                            if (strcol == "")
                            {
                                break;
                            }
                            string strvalue = "";
                            if (Liabrary.Extension.Left(strcol, 3) == "txt")
                            {
                                strvalue = Liabrary.Extension.ToDouble(((ZalverioTextBox)Controls[strcol]).Text).ToString("0.000000");
                            }
                            else
                            {
                                strvalue = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[strcol].Value).ToString("0.000000");
                            }
                            strVExpression = strVExpression.Replace("#" + strcol + "#", strvalue);
                        }
                        // A target column formatted as whole numbers (N0) is always assigned the
                        // evaluated result. For other columns, the literal text NOCHANGE means the
                        // column is left alone and its name is remembered, which later stops VAT
                        // or cess recalculation for that column.
                        if (Liabrary.Extension.Tostring(grdPurc.Columns[t.Item1].DefaultCellStyle.Format).Trim() == "N0")
                        {
                            double a = Liabrary.Extension.ToDouble(BaseClass.Evaluate(strVExpression));
                            grdPurc.CurrentRow.Cells[t.Item1].Value = a;
                        }
                        else if (strVExpression != "NOCHANGE")
                        {
                            double a = Liabrary.Extension.ToDouble(BaseClass.Evaluate(strVExpression));
                            grdPurc.CurrentRow.Cells[t.Item1].Value = a;
                        }
                        else if (strVExpression == "NOCHANGE")
                        {
                            strNochange = t.Item1;
                        }
                    }
                    // The line's rate-basis text is matched case-insensitively against the RateApp
                    // field of the rate-basis combo's rows. The matched row's FldName names the
                    // quantity column that the rate applies to.
                    sRateApp = Liabrary.Extension.Tostring(grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value).Trim();

                    DataGridViewComboBoxCell oSelChbb = (grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell);
                    DataRowView selChbb = oSelChbb.Items.Cast<DataRowView>().Where(p => Liabrary.Extension.Tostring(p.Row["RateApp"]).Trim().ToUpper() == sRateApp.ToUpper()).SingleOrDefault();

                    // dAmt accumulates the amount for the free quantity, kept apart from the
                    // charged amount in the Amt cell.
                    double dAmt = 0;
                    if (selChbb != null)
                    {
                        string strfldname = Liabrary.Extension.Tostring(selChbb["FldName"]).Trim().ToUpper();
                        // RatePerUnit states how many units the rate covers, and it is read from
                        // the model only when its column is shown. Zero is treated as 1. Example:
                        // rate 100 per 10 units on Pcs 25 gives 25 / 10 × 100 = 250.
                        double dRatePerUnit = 1;
                        if (ColRatePerUnit.Visible)
                        {
                            dRatePerUnit = Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).RatePerUnit);
                        }
                        if (dRatePerUnit == 0)
                        {
                            dRatePerUnit = 1;
                        }

                        double dRate = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value);
                        // Every rate-basis branch is skipped while the amount cell itself is
                        // validated, so a typed amount survives. Each branch records the quantity
                        // column's DataPropertyName in RateAppOnField. It then sets Amt as
                        // quantity / RatePerUnit × Rate, but only when Rate is not negative.
                        if (strfldname == colPCase.Name.ToUpper() && grdPurc.CurrentCell.OwningColumn.Name != colAmt.Name)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).RateAppOnField = Liabrary.Extension.Tostring(colPCase.DataPropertyName);
                            if (Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) >= 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(((Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) / dRatePerUnit) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            }
                            // The free amount uses the same rate on the free case quantity. It is
                            // rounded to 2 decimals.
                            dAmt = Math.Round(((Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value) / dRatePerUnit) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            // When net pieces are shown, a case rate is spread over pieces: Amt =
                            // Rate / item NetPcs × line NetPcs. Example: rate 240 per case of 24
                            // pieces on 30 net pieces gives 300. Both divisor and rate must be
                            // non-zero.
                            if (ColNetPcs.Visible)
                            {
                                if (dNetPcs != 0 && dRate != 0)
                                {
                                    grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(((dRate / dNetPcs) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value)), 2);
                                }
                            }
                        }
                        else if (strfldname == ColBox.Name.ToUpper() && grdPurc.CurrentCell.OwningColumn.Name != colAmt.Name)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).RateAppOnField = Liabrary.Extension.Tostring(ColBox.DataPropertyName);
                            if (Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) >= 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(((Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) / dRatePerUnit) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            }
                            dAmt = Math.Round(((Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value) / dRatePerUnit) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            if (ColNetPcs.Visible && dPcsPerBox != 0)
                            {
                                // With net pieces shown, a box rate is spread the same way using
                                // pieces per box. Example: rate 60 per box of 6 pieces on 30 net
                                // pieces gives 300. An item without pieces per box keeps the box
                                // amount above.
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(((dRate / dPcsPerBox) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value)), 2);
                            }
                        }
                        else if (strfldname == ColPcs.Name.ToUpper() && grdPurc.CurrentCell.OwningColumn.Name != colAmt.Name)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).RateAppOnField = Liabrary.Extension.Tostring(ColPcs.DataPropertyName);
                            // A piece rate multiplies loose pieces directly. The net-pieces basis
                            // below multiplies total net pieces instead, including those derived
                            // from cases and boxes.
                            if (Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) >= 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(((Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / dRatePerUnit) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            }
                            dAmt = Math.Round(((Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value) / dRatePerUnit) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                        }
                        else if (strfldname == ColNetPcs.Name.ToUpper() && grdPurc.CurrentCell.OwningColumn.Name != colAmt.Name)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).RateAppOnField = Liabrary.Extension.Tostring(ColNetPcs.DataPropertyName);
                            if (Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) >= 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(((Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value) / dRatePerUnit) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            }

                            dAmt = Math.Round(((Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value) / dRatePerUnit) * Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                        }
                    }

                    // From here on, the Amt cell (calculated above or typed) is the base for
                    // additions and discounts. dPrgAmt is then narrowed step by step to the
                    // taxable value.
                    double dPrgAmt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value);
                    ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Amt = dPrgAmt;
                    ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).FAmt = dAmt;

                    // Additions work in both directions. If the addition amount was typed, AddPer
                    // = AddAmt × 100 / Amt, so 50 on 1000 gives 5. Otherwise AddAmt = Amt × AddPer
                    // / 100. A non-positive amount or rate yields 0.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColAddAmt.Name)
                    {
                        double dAddAmt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value);
                        if (dAddAmt > 0 && dPrgAmt > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).AddPer = Math.Round(((dAddAmt * 100) / dPrgAmt), 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).AddPer = 0;
                        }
                    }
                    else
                    {
                        double dAddPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddPer.Name].Value), 2);
                        if (dPrgAmt > 0 && dAddPer > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).AddAmt = Math.Round(((dPrgAmt * dAddPer) / 100), 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).AddAmt = 0;
                        }
                    }


                    // The first discount follows the same rule: a typed amount derives the
                    // percentage, otherwise the percentage derives the amount. Example: 10% of
                    // 1000 gives 100.
                    if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColDiscAmt.Name)
                    {
                        double DiscAmt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value);
                        if (DiscAmt > 0 && dPrgAmt > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscPer = Math.Round(((DiscAmt * 100) / dPrgAmt), 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscPer = 0;
                        }

                    }
                    else
                    {
                        double DiscPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value), 2);
                        if (dPrgAmt > 0 && DiscPer > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt = Math.Round((dPrgAmt * DiscPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt = 0;
                        }
                    }


                    // The second discount is charged on the amount left after the first. Example:
                    // Amt 1000, DiscAmt 100, Disc1Per 10 gives (1000 − 100) × 10 / 100 = 90. Its
                    // percentage is read to 5 decimals and may be negative, since only non-zero is
                    // checked.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                    {
                        double Disc1Amt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value);
                        if (Disc1Amt != 0 && dPrgAmt != Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt))
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Per = Math.Round(((Disc1Amt * 100) / (dPrgAmt - Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt))), 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Per = 0;
                        }
                    }
                    else
                    {
                        double Disc1Per = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value), 5);
                        if (dPrgAmt > 0 && Disc1Per != 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Amt = Math.Round((((dPrgAmt - Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt)) * Disc1Per) / 100), 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Amt = 0;
                        }
                    }

                    // The third discount applies to what remains after the first two. Continuing
                    // the example, 5% of 1000 − 100 − 90 = 810 gives 40.5.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Amt.Name)
                    {
                        double Disc2Amt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value);
                        if (Disc2Amt != 0 && dPrgAmt != (Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt) + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Amt)))
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc2Per = Math.Round(((Disc2Amt * 100) / (dPrgAmt - (Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt) + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Amt)))), 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc2Per = 0;
                        }
                    }
                    else
                    {
                        double Disc2Per = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Per.Name].Value), 5);
                        if (dPrgAmt > 0 && Disc2Per != 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc2Amt = Math.Round((((dPrgAmt - (Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt) + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Amt))) * Disc2Per) / 100), 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc2Amt = 0;
                        }
                    }

                    // With IsRSP set to "Y", the taxable value comes from the retail price
                    // instead: NetPcs × Mrp ÷ (1 + total GST% / 100). Example: 10 pieces at Mrp
                    // 118 with SGST 9 and CGST 9 give 10 × 118 / 1.18 = 1000. Additions and
                    // discounts are not applied on this path.
                    if (IsRSP == "Y")
                    {
                        dPrgAmt = Math.Round(Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).NetPcs), 3) * (Math.Round(Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Mrp), 3) / ((Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 3) + Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 3) + Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 3) + 100) / 100));
                    }
                    else
                    {
                        // Otherwise the taxable value is Amt + AddAmt − all three discounts, using
                        // the model values set above. Example: 1000 + 50 − 100 − 90 − 40.5 =
                        // 819.5.
                        dPrgAmt = Math.Round(dPrgAmt + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).AddAmt) - (Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt) + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Amt) + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc2Amt)), 2);
                    }
                    double dPetrolCessAmt = Math.Round(dPrgAmt + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).AddAmt) - (Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscAmt) + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc1Amt) + Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Disc2Amt)), 2);

                    // When GST on free pieces is switched off, the free amount is zeroed, so the
                    // free SGST, CGST and IGST amounts below become 0.
                    if (lFreePcsGst == false)
                    {
                        dAmt = 0;
                    }
                    // With tax-inclusive rates, the taxes are stripped out of the value by
                    // dividing it by (100 + rate) / 100.
                    if (lInclusiveVat && dPrgAmt > 0)
                    {
                        double dPer = 0;
                        // Without petrol cess, VAT and cess are removed together: 1180 with VAT 18
                        // and cess 0 divides by 1.18 to give 1000.
                        if (lPetrolCess == false)
                        {
                            dPer = (100 + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value)) / 100;
                            dPrgAmt = Math.Round(dPrgAmt / dPer, 2);
                        }
                        else
                        {
                            // With petrol cess, cess is removed first and VAT second, because cess
                            // is charged on the VAT-inclusive value. Example: 1155 with cess 5
                            // gives 1100, then VAT 10 gives 1000.
                            dPer = (100 + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value)) / 100;
                            dPrgAmt = Math.Round(dPrgAmt / dPer, 2);
                            dPer = (100 + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value)) / 100;
                            dPrgAmt = Math.Round(dPrgAmt / dPer, 2);
                        }

                        // GST is stripped afterwards, and only when the three GST rates add up to
                        // more than zero. The free amount is reduced by the same divisor, so
                        // free-piece GST is taken on a tax-exclusive base.
                        if (Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value) > 0)
                        {
                            dPer = (100 + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value)) / 100;
                            dPrgAmt = Math.Round(dPrgAmt / dPer, 2);
                            dAmt = Math.Round(dAmt / dPer, 2);

                        }
                    }

                    // VAT is recalculated unless a NOCHANGE formula targets the VAT amount column.
                    // A typed VAT amount derives VatPer from the taxable value; otherwise VatAmt =
                    // value × VatPer / 100, or 0 when either is not positive.
                    if (Liabrary.Extension.Tostring(ColVatAmt.Name).Trim() != strNochange)
                    {

                        if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColVatAmt.Name)
                        {
                            double VatAmt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value);
                            if (VatAmt > 0 && dPrgAmt > 0)
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).VatPer = Math.Round(((VatAmt * 100) / dPrgAmt), 2);
                            }
                            else
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).VatPer = 0;
                            }
                        }
                        else
                        {
                            double VatPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value), 2);
                            if (dPrgAmt > 0 && VatPer > 0)
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).VatAmt = Math.Round((dPrgAmt * VatPer) / 100, 2);
                            }
                            else
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).VatAmt = 0;
                            }
                        }
                    }

                    // Cess is normally charged on the taxable value. With petrol cess it is
                    // charged on value plus VAT: 1000 + 100 at 5% gives 55.
                    double dCessAmt = dPrgAmt;
                    if (lPetrolCess)
                    {
                        dCessAmt = dPrgAmt + (Liabrary.Extension.ToDouble(((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).VatAmt));
                    }
                    // While the cess amount column is not a NOCHANGE target, a typed cess amount
                    // derives CessPer and a cess percentage derives CessAmt, both against the cess
                    // base above.
                    if (Liabrary.Extension.Tostring(ColCessAmt.Name).Trim() != strNochange)
                    {
                        if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColCessAmt.Name)
                        {
                            double CessAmt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value);
                            if (CessAmt > 0 && dCessAmt > 0)
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CessPer = Math.Round(((CessAmt * 100) / dCessAmt), 2);
                            }
                            else
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CessPer = 0;
                            }
                        }
                        else
                        {
                            double CessPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value), 2);
                            if (dCessAmt > 0 && CessPer > 0)
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CessAmt = Math.Round((dCessAmt * CessPer) / 100, 2);
                            }
                            else
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CessAmt = 0;
                            }
                        }
                    }
                    else
                    {
                        // When the cess amount column is a NOCHANGE target, the line's item is
                        // looked up by its ItemId cell, and the same duplicate fallback as the
                        // earlier item lookup applies.
                        int nItemId = Liabrary.Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                        DataGridViewComboBoxCell cbo = (grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell);
                        DataRowView _selcbo = null;
                        try
                        {
                            _selcbo = cbo.Items.Cast<DataRowView>().Where(p => Liabrary.Extension.ToInt32(p.Row["ItemId"]) == nItemId).SingleOrDefault();
                        }
                        catch (Exception)
                        {
                            _selcbo = cbo.Items.Cast<DataRowView>().Where(p => Liabrary.Extension.ToInt32(p.Row["ItemId"]) == nItemId).FirstOrDefault();
                        }
                        if (_selcbo != null)
                        {
                            // The item's SpCessPer value is stored as the cess amount, and CessPer
                            // is back-derived from it. Example: 20 on a taxable value of 1000
                            // gives CessPer 2.
                            double CessPer = Liabrary.Extension.ToDouble(_selcbo["SpCessPer"]);

                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CessAmt = CessPer;
                            if (CessPer > 0 && dPrgAmt > 0)
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CessPer = Math.Round(((CessPer * 100) / dPrgAmt), 2);
                            }
                            else
                            {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CessPer = 0;
                            }
                        }
                    }

                    // Each GST part works in both directions, with percentages rounded to 3
                    // decimals and amounts to 2. Example: SGST 9% on 1000 gives 90. The
                    // free-quantity SGST amount is computed from the same rate, and only when the
                    // percentage side drives the calculation.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double SGstAmt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value);
                        if (SGstAmt > 0 && dPrgAmt > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).SGstPer = Math.Round(((SGstAmt * 100) / dPrgAmt), 3);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        double SGstPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 3);
                        if (dPrgAmt > 0 && SGstPer > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).SGstAmt = Math.Round((dPrgAmt * SGstPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).SGstAmt = 0;
                        }

                        if (dAmt > 0 && SGstPer > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).FSGstAmt = Math.Round((dAmt * SGstPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).FSGstAmt = 0;
                        }
                    }

                    // CGST follows the same two-way rule and also produces the free-quantity CGST
                    // amount from dAmt.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double CGstAmt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value);
                        if (CGstAmt > 0 && dPrgAmt > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CGstPer = Math.Round(((CGstAmt * 100) / dPrgAmt), 3);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double CGstPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 3);
                        if (dPrgAmt > 0 && CGstPer > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CGstAmt = Math.Round((dPrgAmt * CGstPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).CGstAmt = 0;
                        }

                        if (dAmt > 0 && CGstPer > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).FCGstAmt = Math.Round((dAmt * CGstPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).FCGstAmt = 0;
                        }
                    }

                    // IGST follows the same two-way rule. Normally either IGST or SGST with CGST
                    // carries a rate on a line, and all three are still computed independently
                    // here.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double IGstAmt = Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value);
                        if (IGstAmt > 0 && dPrgAmt > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).IGstPer = Math.Round(((IGstAmt * 100) / dPrgAmt), 3);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double IGstPer = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 3);
                        if (dPrgAmt > 0 && IGstPer > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).IGstAmt = Math.Round((dPrgAmt * IGstPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).IGstAmt = 0;
                        }
                        if (dAmt > 0 && IGstPer > 0)
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).FIGstAmt = Math.Round((dAmt * IGstPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).FIGstAmt = 0;
                        }
                    }


                    // Both the VAT base and the GST base receive the same final taxable value.
                    grdPurc.CurrentRow.Cells[ColVatGAmt.Name].Value = dPrgAmt;
                    ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).VatGAmt = dPrgAmt;

                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = dPrgAmt;
                    ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).GstGAmt = dPrgAmt;


                    // The gross amount is read back from grid cells. With inclusive rates the
                    // taxes already sit inside Amt, so gross is Amt + AddAmt − discounts.
                    double dGAmt = 0;
                    if (lInclusiveVat)
                    {
                        dGAmt = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value) - Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value) - Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value) - Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value), 2);
                    }
                    else
                    {
                        // With exclusive rates every tax is added on top, including the
                        // free-quantity GST. Example: Amt 1000, VAT 0, SGST 90, CGST 90, AddAmt
                        // 50, DiscAmt 100 give 1130.
                        dGAmt = Math.Round(Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFSGstAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCGstAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFIGstAmt.Name].Value) + Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value) - Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value) - Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value) - Liabrary.Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value), 2);
                    }
                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = dGAmt;
                    ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).GAmt = dGAmt;

                    // The second pass repeats the whole calculation so formulas and sums read the
                    // cells written in the first pass. Raising the limit adds passes; lowering it
                    // leaves formula-driven cells one step behind.
                    k = k + 1;
                } while (k <= 1);
                // Both calls run once, after the two passes, with the line's final values.
                UpdateValues();
                CallFooterTotal();

            }
        }
    }
}
