/*
 * Recomputes one purchase detail row each time a cell of grdPurc finishes validation, writing
 * results both into the grid cells and into the PurcDet object behind bindingSourceDet.Current.
 * The handler first exits during save or cancel, or when nothing is being edited. It then derives
 * sale rates from MRP in PTR/PTS mode, resolves a typed batch number against LotMst (adding it to
 * both databases on request), and fills expiry from earlier purchases. Quantities, pack factors
 * and the configured formulas in aFormulas feed a two-pass loop that works out the line amount,
 * add-on, three cascading discounts, VAT, cess and SGST/CGST/IGST, optionally treating rates as
 * tax-inclusive. Each percentage field and its amount field are kept in step in the direction the
 * edited cell implies, and UpdateValues and CallFooterTotal run once at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Liabrary;
using Microsoft.EntityFrameworkCore;
namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        /// <summary>
        /// Besides normal validation events, e may arrive as null: the e == null test on the main
        /// branch below makes a null call run the full recalculation for the current row even when
        /// no cell is in edit mode.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // A checked Save or Cancel button means the form is committing or discarding, so
            // validation raised by focus leaving the grid must not rewrite the row at that point.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Every later step casts bindingSourceDet.Current to PurcDet and reads CurrentRow, so
            // the handler stops here when either is missing or nAddEditMode is zero.
            if (bindingSourceDet.Current == null || nAddEditMode == 0) { return; }
            if (grdPurc.CurrentRow == null) { return; }

            // When the binding list and Purcmst.PurcDet have the same count, and validation came
            // from a row above the last while the grid's last row is its uncommitted new row, the
            // trailing PurcDet entry is taken to belong to that placeholder and is removed from
            // the entity collection.
            if (bindingSourceDet.Count == Purcmst.PurcDet.Count)
            {
                int lastIndex = bindingSourceDet.Count - 1;
                if (e != null)
                {
                    if (e.RowIndex < lastIndex && grdPurc.Rows[lastIndex].IsNewRow)
                    {
                        Transaction.Models.PurcMst.PurcDet objItem = Purcmst.PurcDet.LastOrDefault();
                        Purcmst.PurcDet.Remove(objItem);
                    }
                }
            }

            // Read-only item id or item code cells are not typed into, so their change is handled
            // here instead: the row is refreshed through cboGridItemUpdate(0).
            if (e != null && grdPurc.CurrentCell.ReadOnly)
            {
                if (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    cboGridItemUpdate(0);
                    // FCase and FBox double as PTR and PTS percentage columns only when both are
                    // visible and their headers contain PTR and PTS; the last used percentages are
                    // seeded only if LastPTRPerc is positive, so a new row otherwise keeps its own
                    // values.
                    if (ColFCase.Visible && ColFBox.Visible && Extension.Tostring(ColFCase.HeaderText).Trim().ToUpper().Contains("PTR") && Extension.Tostring(ColFBox.HeaderText).Trim().ToUpper().Contains("PTS") && LastPTRPerc > 0)
                    {
                        grdPurc.CurrentRow.Cells[ColFCase.Name].Value = LastPTRPerc;
                        grdPurc.CurrentRow.Cells[ColFBox.Name].Value = LastPTSPerc;

                        ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FCase = LastPTRPerc;
                        ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FBox = LastPTSPerc;
                        // The entity was changed directly rather than through the cells, so the
                        // row is repainted to show the new values.
                        grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                    }
                }
            }

            // Because && binds tighter than ||, this runs when the cell is a read-only combo
            // column cell, or when e is null, or when the current cell is still in edit mode; all
            // other validations skip the whole recalculation.
            if (grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn) || e == null || grdPurc.IsCurrentCellInEditMode)
            {
                if (ColFCase.Visible && ColFBox.Visible && Extension.Tostring(ColFCase.HeaderText).Trim().ToUpper().Contains("PTR") && Extension.Tostring(ColFBox.HeaderText).Trim().ToUpper().Contains("PTS"))
                {
                    // In PTR/PTS mode only an edit to MRP or to either percentage column changes
                    // the derived rates. Both SaleRate and MstRate are zeroed first, so a missing
                    // MRP or PTR leaves them at zero instead of keeping stale rates.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColMrp.Name || grdPurc.CurrentCell.OwningColumn.Name == ColFCase.Name || grdPurc.CurrentCell.OwningColumn.Name == ColFBox.Name)
                    {
                        double dblMrp = grdPurc.CurrentRow.Cells[ColMrp.Name].Value.ToDouble();
                        double dblPTRPerc = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                        grdPurc.CurrentRow.Cells[ColSaleRate.Name].Value = 0.0;
                        ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).SaleRate = 0.0;
                        grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = 0.0;
                        ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).MstRate = 0.0;
                        if (dblMrp > 0.0 && dblPTRPerc > 0.0)
                        {
                            double dblAmt;
                            // IGST is used when set; otherwise SGST and CGST together give the GST
                            // percentage, rounded to three places.
                            double dblGstPerc = grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble();
                            if (dblGstPerc == 0.0)
                            {
                                dblGstPerc = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(), 3);
                            }

                            // Strips GST from MRP, then takes PTR off the base and PTS off the
                            // sale rate. Example: MRP 112 and GST 12 give 11200 / 112 = base 100;
                            // PTR 20 takes off 20, so SaleRate is 80; PTS 10 takes off 8, so
                            // MstRate is 72.
                            dblAmt = Math.Round(dblMrp * 100.0, 4);
                            dblGstPerc = Math.Round(100.0 + dblGstPerc, 4);
                            double dblBaseRate = Math.Round((dblAmt / dblGstPerc), 4);
                            dblAmt = Math.Round((dblPTRPerc * dblBaseRate) / 100, 4);
                            double dblSaleRate = Math.Round(dblBaseRate - dblAmt, 2);
                            grdPurc.CurrentRow.Cells[ColSaleRate.Name].Value = dblSaleRate;
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).SaleRate = dblSaleRate;
                            double dblPTSPerc = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                            dblAmt = Math.Round(dblPTSPerc * dblSaleRate / 100, 4);
                            double dblPTS = Math.Round(dblSaleRate - dblAmt, 4);
                            grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = dblPTS;
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).MstRate = dblPTS;
                        }
                    }
                }

                // Batch lookup runs only while the LotId cell is in edit mode with its list
                // closed, meaning the user typed a batch number rather than picking one;
                // EditedFormattedValue is that typed text, not yet committed to the cell.
                if (grdPurc.IsCurrentCellInEditMode && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name && ColLotId.OpenList == false)
                {
                    string lotNo = Extension.Tostring(grdPurc.CurrentCell.EditedFormattedValue).Trim();
                    if (lotNo != "")
                    {
                        // The loop repeats the lookup only after a batch was just inserted, so the
                        // second pass finds the new row and sets its LotId through the else
                        // branch. If the user answers No, lRetry stays false and the cell is left
                        // as typed.
                        bool lRetry = true;
                        while (lRetry)
                        {
                            lRetry = false;
                            using (DataTable dtbl = new DataTable())
                            {
                                // Batches are looked up in the company database (gComDatabase);
                                // the current database only receives a copy when a batch is added
                                // below.
                                string cmdText = @"Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + @".dbo.LotMst where isnull(LotNo,'') = " + lotNo.v2c("C");
                                BaseClass.FillTable(dtbl, cmdText);
                                if (dtbl.Rows.Count == 0)
                                {
                                    if (MessageBox.Show(this, "Batch Not found.\nAdd In Master ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // Adds the batch to the company database first and reads
                                        // it back to get the LotId generated there.
                                        cmdText = @"Insert into " + GlobalVars.gComDatabase + @".dbo.LotMst(LotNo) values(" + lotNo.v2c("C") + ")";
                                        BaseClass.ExecuteSQL(cmdText);
                                        using (DataTable dtbl2 = new DataTable())
                                        {
                                            cmdText = @"Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + @".dbo.LotMst where isnull(LotNo,'') = " + lotNo.v2c("C");
                                            BaseClass.FillTable(dtbl2, cmdText);
                                            if (dtbl2.Rows.Count > 0)
                                            {
                                                int lotId = dtbl2.Rows[0]["LotId"].ToInt32();
                                                // Identity insert is switched on only around this
                                                // insert, so the current database stores the batch
                                                // under the same LotId as the company database and
                                                // both can be joined on it.
                                                cmdText = @" Set Identity_Insert " + GlobalVars.gCurDatabase + ".dbo.LotMst on;";
                                                cmdText += @" Insert into " + GlobalVars.gCurDatabase + ".dbo.LotMst (LotId,LotNo) values(" + lotId.ToString() + "," + lotNo.v2c("C") + ")";
                                                cmdText += @" Set identity_insert " + GlobalVars.gCurDatabase + ".dbo.LotMst off;";
                                                BaseClass.ExecuteSQL(cmdText);
                                            }
                                        }
                                        // The LotId column's list is reloaded so the newly added
                                        // batch can be shown and chosen on the retry.
                                        UnitOfWork objUnitOfWork = new UnitOfWork();
                                        objUnitOfWork.FillCombo(null, ColLotId, null, null, null);
                                        lRetry = true;
                                    }
                                }
                                else
                                {
                                    // A zero LotId leaves the cell as it was, so only a real batch
                                    // id is written into it.
                                    if (Extension.ToInt32(dtbl.Rows[0]["LotId"]) > 0)
                                    {
                                        grdPurc.CurrentCell.Value = Extension.ToInt32(dtbl.Rows[0]["LotId"]);
                                    }
                                }
                            }
                        }
                    }

                    // After a batch is set, a blank expiry is filled from an earlier purchase of
                    // the same item, sub-group and batch in the current database; the first row
                    // returned is used, and an expiry already present is never overwritten.
                    if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value) > 0 && Extension.ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value) > 0 && Extension.Tostring(grdPurc.CurrentRow.Cells[ColExpDt.Name].Value).Trim() == "")
                    {
                        using (DataTable dtbl = new DataTable())
                        {
                            string cmdText = @"Select isnull(ExpDt,'') ExpDt from " + GlobalVars.gCurDatabase + @".dbo.PurcDet Where isnull(ItemId,0) = " + Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value).ToString() + " And isnull(ItemSubGrpId,0) = " + Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value).ToString() + " And isnull(LotId,0) = " + Extension.ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value).ToString();
                            BaseClass.FillTable(dtbl, cmdText);
                            if (dtbl.Rows.Count > 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).ExpDt = Extension.Tostring(dtbl.Rows[0]["ExpDt"]).Trim();
                                grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = Extension.Tostring(dtbl.Rows[0]["ExpDt"]).Trim();
                            }
                        }
                    }
                }
                // A positive rate that differs from the value held in the cell's Tag is written
                // back as PurchRate to ItemMst in both the current and the company database, but
                // only when lRateUpdateInItemMst is true.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColRate.Name && Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) > 0 && Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) != Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Tag) && lRateUpdateInItemMst == true)
                {
                    string cmdText = @"Update " + GlobalVars.gCurDatabase + ".dbo.ItemMst set PurchRate = " + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value).ToString() + " where ItemId = " + Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value).ToString();
                    BaseClass.ExecuteSQL(cmdText);
                    cmdText = @"Update " + GlobalVars.gComDatabase + ".dbo.ItemMst set PurchRate = " + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value).ToString() + " where ItemId = " + Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value).ToString();
                    BaseClass.ExecuteSQL(cmdText);
                }
                // The amount step below looks up RateApp in its combo list; when an item is chosen
                // and RateApp is still blank, the header text of the column named by
                // m_DefRateAppName is used so that lookup has something to match.
                if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && Extension.Tostring(grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue).Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText.Trim();
                }
                // Only a zero serial number is filled, with the 1-based row index; a number
                // already present is kept even if rows are later reordered.
                if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColSrNo.Name].Value) == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = (grdPurc.CurrentRow.Index + 1);
                }
                // After editing pieces, PackPer is pieces per pack: Pcs divided by PCase when that
                // column is visible, otherwise by Box, rounded to six places. Example: Pcs 24 and
                // PCase 2 give 12. Both values must be positive, which keeps a zero divisor out.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name)
                {
                    if (colPCase.Visible == true)
                    {
                        if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value), 6);
                        }
                    }
                    else if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) > 0)
                    {
                        grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value), 6);
                    }
                }
                // Item pack factors and the item's SpCessPer; they stay zero when no item is
                // chosen or it is not found in the combo list, which later turns off net-piece and
                // per-unit cess calculations.
                double dblBoxPerCase = 0.0;
                double dblPcsPerBox = 0.0;
                double dblPcsPerCase = 0.0;
                double dblCessPerCent = 0.0;
                String strType = Extension.Tostring(grdPurc.CurrentRow.Cells[ColType.Name].Value).Trim().ToUpper();
                // For type L or I, Box is derived as FCase × FBox × FPcs × PCase divided by 144
                // for L or 1728 for I, rounded to three places. Example: type L with 12, 12, 1 and
                // 2 gives 288 / 144 = 2. If any factor is not positive, Box is reset to zero.
                if (strType == "L" || strType == "I")
                {
                    double dblNetCase = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                    double dblNetBox = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                    double dblNetPcs = grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble();
                    double dblPcsPerPack = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                    double dblBox = 0.0;
                    if (dblNetCase > 0 && dblNetBox > 0 && dblNetPcs > 0 && dblPcsPerPack > 0)
                    {
                        if (strType == "L")
                        {
                            dblBox = Math.Round(dblNetCase * dblNetBox * dblNetPcs / 144 * dblPcsPerPack, 3);
                        }
                        else if (strType == "I")
                        {
                            dblBox = Math.Round(dblNetCase * dblNetBox * dblNetPcs / 1728 * dblPcsPerPack, 3);
                        }
                    }
                    grdPurc.CurrentRow.Cells[ColBox.Name].Value = dblBox;
                    ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Box = dblBox;

                }

                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0)
                {
                    if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0)
                    {
                        int nItemId = Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                        // The item's data row is found in the combo cell's own Items.
                        // SingleOrDefault throws when more than one row has this ItemId, and the
                        // catch then takes the first match instead.
                        DataGridViewComboBoxCell dcbo = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                        DataRowView dro = null;
                        try
                        {
                            dro = dcbo.Items.Cast<DataRowView>()
                            .Where(p =>
                                p.Row["ItemId"].ToInt32() == nItemId)
                            .SingleOrDefault();
                        }
                        catch (Exception ex)
                        {
                            dro = dcbo.Items.Cast<DataRowView>()
                            .Where(p => p.Row["ItemId"].ToInt32() == nItemId)
                            .FirstOrDefault();
                        }
                        if (dro != null)
                        {
                            dblPcsPerCase = dro["NetPcs"].ToDouble();
                            dblPcsPerBox = dro["PcsPerBox"].ToDouble();
                            dblBoxPerCase = dro["BoxPerCase"].ToDouble();
                            dblCessPerCent = dro["SpCessPer"].ToDouble();
                        }
                    }
                }

                string colName = "";

                if (grdPurc.CurrentCell != null)
                {
                    colName = grdPurc.CurrentCell.OwningColumn.Name;
                }
                if (colName != "")
                {
                    // Net pieces are rebuilt only after a quantity or item column changes, and
                    // only when ColNetPcs is visible and ColType is hidden: cases × pieces per
                    // case + boxes × pieces per box + loose pieces. Example: 24 per case, 6 per
                    // box, PCase 2, Box 1, Pcs 3 give 57.
                    if (ColNetPcs.Visible == true)
                    {
                        if (colName == colPCase.Name || colName == ColItemCode.Name || colName == ColItemId.Name || colName == ColBox.Name || colName == ColPcs.Name || colName == ColFBox.Name || colName == ColFCase.Name || colName == ColFPcs.Name)
                        {

                            double dblPackVal = Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);
                            double dblBox = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value);
                            double dblFPack = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                            double dblFBox = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                            double dblPcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value);
                            double dblFPcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);
                            if (ColType.Visible == false)
                            {
                                grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round((dblPcsPerCase * dblPackVal) + (dblPcsPerBox * dblBox) + dblPcs, 2);
                                // Free net pieces are written when any free quantity is positive
                                // or FNetPcs already holds a value.
                                if (dblFPack > 0 || dblFBox > 0 || dblFPcs > 0 || grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value.ToDouble() != 0)
                                {
                                    grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round((dblPcsPerCase * dblFPack) + (dblPcsPerBox * dblFBox) + dblFPcs, 2);
                                }
                            }
                        }
                    }
                }
                // The body runs exactly twice, so formulas that read cells written later in the
                // pass, such as colAmt and ColGAmt, are evaluated again against this row's updated
                // values. cColumnName keeps the last column whose formula is NOCHANGE; the VAT and
                // cess steps test it.
                int nRateCalCnt = 0;
                string cColumnName = "";
                do
                {
                    // Item1 is the target column name and Item3 the formula text, with #name#
                    // placeholders for cells of the current row or for form text boxes.
                    foreach (var m in aFormulas)
                    {
                        string cFormulaText = m.Item3.Trim();
                        while (true)
                        {
                            // Each pass takes the first #...# name and replaces every occurrence
                            // of it with a number formatted to six decimals, until no placeholder
                            // is left. Names starting with txt read a form text box, all others
                            // read a cell of the current row. Example: #ColRate#*2 with rate 5
                            // becomes 5.000000*2.
                            string cVarName = Extension.Between(cFormulaText, "#", "#").Trim();
                            if (cVarName == "")
                            {
                                break;
                            }
                            string cReplValue = "";
                            if (Extension.Left(cVarName, 3) == "txt")
                            {
                                cReplValue = (Extension.ToDouble(((ZalverioTextBox)this.Controls[cVarName]).Text)).ToString("0.000000");
                            }
                            else
                            {
                                cReplValue = (grdPurc.CurrentRow.Cells[cVarName].Value.ToDouble()).ToString("0.000000");
                            }
                            cFormulaText = cFormulaText.Replace("#" + cVarName + "#", cReplValue);
                        }
                        // Columns formatted N0 take the evaluated result directly. Other columns
                        // take it unless the formula text is exactly NOCHANGE, in which case the
                        // column is left alone and remembered in cColumnName.
                        if (grdPurc.Columns[m.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            double nResult = (BaseClass.Evaluate(cFormulaText, false)).ToDouble();
                            grdPurc.CurrentRow.Cells[m.Item1].Value = nResult;
                        }
                        else if (cFormulaText != "NOCHANGE")
                        {
                            double dblResult = (BaseClass.Evaluate(cFormulaText, false)).ToDouble();
                            grdPurc.CurrentRow.Cells[m.Item1].Value = dblResult;
                        }
                        else if (cFormulaText == "NOCHANGE")
                        {
                            cColumnName = m.Item1;
                        }
                    }

                    // RateApp is matched case-insensitively against the RateApp combo list; the
                    // matched row's FldName decides which quantity column the amount is based on.
                    string RateApp = Extension.Tostring(grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value).Trim();
                    DataGridViewComboBoxCell cbo = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    DataRowView rvFormnula = cbo.Items.Cast<DataRowView>()
                    .Where(p =>
                        Extension.Tostring(p.Row["RateApp"]).Trim().ToUpper() == RateApp.ToUpper())
                    .SingleOrDefault();
                    double gAltAmt = 0.0;
                    if (rvFormnula != null)
                    {
                        string strFtoCols = Extension.Tostring(rvFormnula["FldName"]).Trim().ToUpper();
                        // RatePerUnit divides the quantity only when its column is visible, and
                        // zero is treated as 1 so the division always has a non-zero divisor.
                        // Example: Pcs 24, RatePerUnit 12, Rate 60 give an amount of 120.
                        double nRatePerUnit = 1.0;
                        if (ColRatePerUnit.Visible == true)
                        {
                            nRatePerUnit = Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).RatePerUnit);
                        }
                        if (nRatePerUnit == 0)
                        {
                            nRatePerUnit = 1.0;
                        }
                        double nFRate = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value);
                        // Amount on cases: PCase / RatePerUnit × Rate, rounded to two places;
                        // gAltAmt is the same for free cases (FCase). Example: PCase 3,
                        // RatePerUnit 1, Rate 150 give 450. A branch is taken only when its
                        // quantity is positive; otherwise the existing amount cell stands.
                        if (strFtoCols == colPCase.Name.ToUpper() && Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                        {
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) >= 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) / nRatePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            }
                            gAltAmt = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value) / nRatePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            // An item-level SpCessPer is applied as a fixed amount per quantity
                            // unit, not as a percentage: SpCessPer 2 on 3 cases gives CessAmt 6.
                            // The percentage-based cess step below is skipped when this value is
                            // non-zero, so this amount stays.
                            if (dblCessPerCent > 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessAmt = Math.Round((dblCessPerCent * Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value)), 2);
                            }
                            // With net pieces shown, the amount is recalculated per piece: Rate /
                            // pieces per case × NetPcs. Example: rate 240, 24 per case, NetPcs 57
                            // give 570. Both the pieces-per-case factor and the rate must be
                            // non-zero here.
                            if (ColNetPcs.Visible == true)
                            {
                                if (dblPcsPerCase != 0 && nFRate != 0)
                                {
                                    grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((nFRate / dblPcsPerCase) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value), 2);
                                }
                            }
                        }
                        else if (strFtoCols == ColBox.Name.ToUpper() && Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) > 0)
                        {
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) >= 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) / nRatePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            }
                            gAltAmt = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value) / nRatePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            if (dblCessPerCent > 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessAmt = Math.Round((dblCessPerCent * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value)), 2);
                            }
                            if (ColNetPcs.Visible == true && dblPcsPerBox != 0 && nFRate != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((nFRate / dblPcsPerBox) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value), 2);
                            }
                        }
                        else if (strFtoCols == ColPcs.Name.ToUpper() && Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0)
                        {
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) >= 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / nRatePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            }
                            gAltAmt = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value) / nRatePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            if (dblCessPerCent > 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessAmt = Math.Round((dblCessPerCent * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value)), 2);
                            }
                        }
                        else if (strFtoCols == ColNetPcs.Name.ToUpper() && Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value) > 0)
                        {
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) >= 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value) / nRatePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            }
                            gAltAmt = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value) / nRatePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                        }
                    }
                    // The amount is read back from the cell, so when no branch matched, the value
                    // already in the cell is used and gAltAmt stays zero.
                    double gAmount = Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value);
                    ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Amt = gAmount;
                    ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FAmt = gAltAmt;
                    // The add-on is kept in both forms: editing AddAmt derives AddPer = AddAmt ×
                    // 100 / Amt, any other edit derives AddAmt from AddPer. Example: amount 1000
                    // and AddPer 2 give AddAmt 20. Non-positive values clear the other field.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColAddAmt.Name)
                    {
                        double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value);
                        if (dblValue > 0 && gAmount > 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).AddPer = Math.Round(dblValue * 100 / gAmount, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).AddPer = 0;
                        }
                    }
                    else
                    {
                        double gAddPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddPer.Name].Value), 2);
                        if (gAmount > 0 && gAddPer > 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).AddAmt = Math.Round((gAmount * gAddPer / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).AddAmt = 0;
                        }
                    }
                    // First discount works the same way as the add-on, always on the full amount:
                    // DiscPer 10 on 1000 gives DiscAmt 100.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDiscAmt.Name)
                    {
                        double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value);
                        if (dblValue > 0 && gAmount != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscPer = Math.Round(dblValue * 100 / gAmount, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscPer = 0;
                        }
                    }
                    else
                    {
                        double gDiscPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value), 2);
                        if (gAmount > 0 && gDiscPer > 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscAmt = Math.Round((gAmount * gDiscPer / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscAmt = 0;
                        }
                    }

                    // The second discount applies to the amount left after the first: (Amt −
                    // DiscAmt) × Disc1Per / 100. Example: 1000 with DiscAmt 100 and Disc1Per 5
                    // gives 45. It uses != 0, so a negative percentage or amount is carried
                    // through rather than cleared.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                    {
                        double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value);
                        if (dblValue != 0 && gAmount != 0)
                        {

                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc1Per = Math.Round(dblValue * 100 / (gAmount - Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscAmt)), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc1Per = 0;
                        }
                    }
                    else
                    {
                        double dblValue = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value), 5);
                        if (gAmount > 0 && dblValue != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc1Amt = Math.Round(((gAmount - Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscAmt)) * dblValue / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc1Amt = 0;
                        }
                    }

                    // The third discount applies to what remains after the first two. Example:
                    // 1000 − (100 + 45) = 855, and Disc2Per 2 gives 17.10.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Amt.Name)
                    {
                        double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value);
                        if (dblValue != 0 && gAmount != 0)
                        {

                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc2Per = Math.Round(dblValue * 100 / (gAmount - ((Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscAmt) + Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc1Amt)))), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc2Per = 0;
                        }
                    }
                    else
                    {
                        double dblValue = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Per.Name].Value), 5);
                        if (gAmount > 0 && dblValue != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc2Amt = Math.Round(((gAmount - ((Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscAmt) + Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc1Amt)))) * dblValue / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc2Amt = 0;
                        }
                    }


                    // When IsRSP is Y, the taxable amount is built from MRP with GST removed,
                    // times net pieces, ignoring add-on and discounts. Example: NetPcs 10, MRP
                    // 112, total GST 12 give 10 × 112 / 1.12 = 1000. Otherwise it is amount +
                    // add-on − all discounts: 1000 + 20 − 162.10 = 857.90.
                    if (IsRSP == "Y")
                    {
                        gAmount = Math.Round(Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).NetPcs), 3) * (Math.Round(Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Mrp), 3) / ((Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 3) + Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 3) + Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 3) + 100) / 100));
                    }
                    else
                    {
                        gAmount = Math.Round(gAmount + Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).AddAmt) - (Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).DiscAmt) + Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc1Amt) + Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).Disc2Amt)), 2);
                    }
                    // The free-goods amount only carries GST when lFreePcsGst is set and
                    // textFreePcs is not N; otherwise it is zeroed before any tax is computed on
                    // it.
                    if ((!lFreePcsGst) || Extension.Tostring(textFreePcs.Text).Trim().ToUpper() == "N")
                    {
                        gAltAmt = 0;
                    }
                    // With tax-inclusive rates, taxes are divided back out of the amount so that
                    // later percentages apply to the pre-tax value. Without petrol cess, VAT and
                    // cess are removed together: VAT 5 turns 1050 into 1050 / 1.05 = 1000.
                    if (lInclusiveVat == true && gAmount > 0)
                    {
                        double dblGstTotalPer = 0.0;
                        if (lPetrolCess == false)
                        {
                            //Vat&Cess Incl in G.Rate
                            dblGstTotalPer = (100 + grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble()) / 100;
                            gAmount = Math.Round(gAmount / dblGstTotalPer, 2);

                        }
                        else
                        {
                            // With petrol cess, cess was charged on the amount including VAT, so
                            // it is removed first and VAT second, each at four decimal places.
                            // Example: 1155 / 1.10 = 1050, then 1050 / 1.05 = 1000. This matches
                            // gAmountForPer below.
                            dblGstTotalPer = Math.Round(((100 + grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble())) / 100, 4);
                            gAmount = Math.Round(gAmount / dblGstTotalPer, 4);
                            //Vat Incl In Gamount
                            dblGstTotalPer = Math.Round(((100 + grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble())) / 100, 4);
                            gAmount = Math.Round(gAmount / dblGstTotalPer, 4);
                        }
                        // Any GST is removed last from both the taxable and the free amount.
                        // Example: GST 18 turns 1180 into 1000.
                        if ((grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()) > 0)
                        {
                            dblGstTotalPer = (100 + grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()) / 100;
                            gAmount = Math.Round(gAmount / dblGstTotalPer, 2);
                            gAltAmt = Math.Round(gAltAmt / dblGstTotalPer, 2);
                        }
                    }
                    //On Value Change
                    if (ColVatAmt.Name != cColumnName)
                    {
                        if (grdPurc.CurrentCell.OwningColumn.Name == ColVatAmt.Name)
                        {
                            double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value);
                            if (dblValue > 0 && gAmount != 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).VatPer = Math.Round(dblValue * 100 / gAmount, 2);
                            }
                            else
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).VatPer = 0;
                            }
                        }
                        else
                        {
                            double dblValue = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value), 2);
                            if (gAmount > 0 && dblValue > 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).VatAmt = Math.Round((gAmount * dblValue / 100), 2);
                            }
                            else
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).VatAmt = 0;
                            }
                        }
                    }


                    // Cess normally uses the taxable amount; under petrol cess it is charged on
                    // amount plus VAT. Example: 1000 + 50 = 1050, and cess 10 gives 105.
                    double gAmountForPer = gAmount;

                    if (lPetrolCess == true)
                    {
                        gAmountForPer = gAmount + Extension.ToDouble(((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).VatAmt);
                    }

                    // The percentage-based cess runs only when the item has no SpCessPer, so the
                    // per-unit cess set in the amount step is not overwritten.
                    if (ColCessAmt.Name != cColumnName)
                    {
                        if (grdPurc.CurrentCell.OwningColumn.Name == ColCessAmt.Name && dblCessPerCent == 0.0)
                        {
                            double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value);
                            if (dblValue > 0 && gAmountForPer != 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessPer = Math.Round(dblValue * 100 / gAmountForPer, 2);
                            }
                            else
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessPer = 0;
                            }
                        }
                        else if (dblCessPerCent == 0.0)
                        {
                            double dblValue = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value), 2);
                            if (gAmountForPer > 0 && dblValue > 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessAmt = Math.Round((gAmountForPer * dblValue / 100), 2);
                            }
                            else
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessAmt = 0;
                            }
                        }
                    }
                    else
                    {
                        // When a NOCHANGE formula owns the cess amount column, the matched combo
                        // row's SpCessPer is stored as CessAmt itself, and CessPer is derived back
                        // from the taxable amount.
                        int nItemId = Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                        DataGridViewComboBoxCell dcbo = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                        DataRowView dro = null;
                        try
                        {
                            dro = dcbo.Items.Cast<DataRowView>()
                             .Where(p => p.Row["ItemId"].ToInt32() == nItemId)
                             .SingleOrDefault();
                        }
                        catch (Exception ex)
                        {
                            dro = dcbo.Items.Cast<DataRowView>()
                         .Where(p => p.Row["ItemId"].ToInt32() == nItemId)
                         .FirstOrDefault();
                        }
                        if (dro != null)
                        {
                            double dblCess = dro["SpCessPer"].ToDouble();
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessAmt = dblCess;
                            if (dblCess > 0 && gAmount > 0)
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessPer = Math.Round(dblCess * 100 / gAmount, 2);
                            }
                            else
                            {
                                ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CessPer = 0;
                            }
                        }
                    }

                    // SGST keeps its percentage to three places. The amount direction also taxes
                    // the free-goods amount into FSGstAmt, and uses != 0 on the taxable amount, so
                    // a negative amount still gets a matching negative tax.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value);
                        if (dblValue > 0 && gAmount != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).SGstPer = Math.Round(dblValue * 100 / gAmount, 3);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        double dblValue = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 3);
                        if ((gAmount != 0) && dblValue != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).SGstAmt = Math.Round(((gAmount * dblValue) / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).SGstAmt = 0;
                        }

                        if (gAltAmt > 0 && dblValue > 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FSGstAmt = Math.Round(((gAltAmt * dblValue) / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FSGstAmt = 0;
                        }
                    }

                    // CGST follows the same rules as SGST, with FCGstAmt holding the tax on free
                    // goods.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value);
                        if (dblValue > 0 && gAmount != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CGstPer = Math.Round(dblValue * 100 / gAmount, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double dblValue = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 3);
                        if ((gAmount != 0) && dblValue != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CGstAmt = Math.Round(((gAmount * dblValue) / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).CGstAmt = 0;
                        }
                        if (gAltAmt > 0 && dblValue > 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FCGstAmt = Math.Round(((gAltAmt * dblValue) / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FCGstAmt = 0;
                        }
                    }

                    // IGST follows the same rules as SGST, with FIGstAmt holding the tax on free
                    // goods.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double dblValue = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value);
                        if (dblValue > 0 && gAmount != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).IGstPer = Math.Round(dblValue * 100 / gAmount, 3);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double dblValue = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 3);
                        if ((gAmount != 0) && dblValue != 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).IGstAmt = Math.Round(((gAmount * dblValue) / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).IGstAmt = 0;
                        }
                        if (gAltAmt > 0 && dblValue > 0)
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FIGstAmt = Math.Round(((gAltAmt * dblValue) / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FIGstAmt = 0;
                        }
                    }

                    // GRate is the per-unit rate after add-on and discounts, each percentage
                    // applied to Rate on its own rather than in cascade as for the amounts.
                    // Example: Rate 100 with add 2 and discounts 10, 5 and 2 gives 100 + 2 − 17 =
                    // 85. Without a positive rate, GRate keeps its previous value.
                    double dblRate = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value);
                    if (dblRate > 0)
                    {
                        double dblAddPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddPer.Name].Value) * dblRate / 100, 2);
                        double dblDscper = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value) * dblRate / 100, 2);
                        double dblDsc1per = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value) * dblRate / 100, 2);
                        double dblDsc2per = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Per.Name].Value) * dblRate / 100, 2);
                        ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).GRate = Math.Round((dblRate + dblAddPer - (dblDscper + dblDsc1per + dblDsc2per)), 2);
                    }
                    // The taxable amount after add-on, discounts and any inclusive-tax removal is
                    // stored as the base for both VAT and GST; FGstGAmt holds the free-goods base.
                    grdPurc.CurrentRow.Cells[ColVatGAmt.Name].Value = gAmount;
                    ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).VatGAmt = gAmount;
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = gAmount;
                    ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).GstGAmt = gAmount;
                    ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).FGstGAmt = gAltAmt;
                    double gridAmt = 0.0;
                    // Under inclusive rates the taxes are already inside the amount, so the line
                    // total only adds the add-on and subtracts discounts. Otherwise VAT, cess, all
                    // GST amounts and the GST on free goods are added to it.
                    if (lInclusiveVat == true)
                    {
                        gridAmt = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value) - Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value) - Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value) - Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value), 2);
                    }
                    else
                    {
                        gridAmt = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFSGstAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCGstAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFIGstAmt.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value) - Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value) - Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value) - Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value), 2);
                    }

                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = gridAmt;
                    ((Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current).GAmt = gridAmt;
                    // The counter allows exactly two passes; see the loop's start.
                    nRateCalCnt = nRateCalCnt + 1;
                } while (nRateCalCnt < 2);
                // These run only after both passes, so they see the final values of the row rather
                // than the first-pass ones.
                UpdateValues();
                CallFooterTotal();
            }
        }
    }
}
