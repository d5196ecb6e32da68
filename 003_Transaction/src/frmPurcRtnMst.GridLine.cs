/*
 * Recalculates one purchase-return detail line each time a cell in the item grid is validated,
 * keeping the grid row and the bound PurcRtnMst.PurcRtnDet object in step. The handler first
 * returns early during save or cancel, outside edit mode, or with no current row, and it trims a
 * trailing new-row item from the detail list. When the edited cell warrants work, it resolves or
 * creates the lot in the company database's LotMst and pulls the expiry date from PurcDet in the
 * current database. It then fills the default rate basis, serial number and piece counts, and runs
 * the aFormulas column formulas. Amount, add and discount, VAT, cess, GST and gross amount follow
 * in a fixed order, since each step reads what the previous one stored; this block runs twice.
 * UpdateValues and CallFooterTotal run last to refresh the form.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Transaction.Models;
using PurcRtnMst = Transaction.Models.PurcRtnMst;
namespace Transaction
{
    public partial class frmPurcRtnMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Handles the grid's CellValidated event and is also called with a null e. A null e skips
        /// the trailing-row trim and is enough on its own to enter the recalculation block below.
        /// The work runs as one pipeline: lot and expiry first, then quantities, then formulas,
        /// then money values in the order amount, add, discounts, VAT, cess, GST and gross. Any
        /// later step can depend on a value an earlier step wrote to the bound detail object.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {


            // Stops any recalculation while the navigator's Save or Cancel button is in its
            // checked state, so row values are not rewritten while the record is being committed
            // or discarded.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if ((((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked))
            {
                return;
            }
            // Without a current detail object there is nothing to write results into, and an
            // nAddEditMode of zero means the form is not editing, so no line is recalculated.
            if (this.bindingSourceDet.Current == null || nAddEditMode == 0)
            {
                return;
            }

            if (grdPurc.CurrentRow == null)
            {
                return;
            }

            // Runs only when the binding source and the PurcRtnDet list hold the same number of
            // items. If the user is on an earlier row while the grid's last row is still its
            // uncommitted new row, the last list item is removed so the detail list carries no
            // extra trailing line.
            if (bindingSourceDet.Count == PurcRtnmst.PurcRtnDet.Count)
            {
                int RowsCount = bindingSourceDet.Count - 1;
                if (e != null)
                {
                    if (e.RowIndex < RowsCount)
                    {
                        if (grdPurc.Rows[RowsCount].IsNewRow)
                        {
                            var newRowAdd = PurcRtnmst.PurcRtnDet.LastOrDefault();
                            PurcRtnmst.PurcRtnDet.Remove(newRowAdd);
                        }
                    }
                }
            }


            // A read-only item id or item code cell gets no edit-mode pass, so
            // cboGridItemUpdate(false) is called directly for those columns before the main block.
            if (e != null && grdPurc.CurrentCell.ReadOnly)
            {
                if (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    cboGridItemUpdate(false);
                }
            }


            // The recalculation runs for read-only cells of the library combo column type, for
            // direct calls with a null e, or while the current cell is in edit mode; validated
            // cells that meet none of these get no further work.
            if ((grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(Liabrary.ZalverioComboColumn)) || (e == null || grdPurc.IsCurrentCellInEditMode))
            {
                /* For LotNo Add New if not exists */
                if (grdPurc.IsCurrentCellInEditMode && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name && !ColLotId.OpenList)
                {
                    // EditedFormattedValue holds the text the user typed, which may not exist yet
                    // as a lot. It is used only when the lot column's list is not open, so a pick
                    // from the open list is not treated as free text.
                    string m_lotNo = grdPurc.CurrentCell.EditedFormattedValue.Tostring().Trim();
                    if (m_lotNo != "")
                    {
                        // The loop looks up the lot by number; if it is missing and the user
                        // agrees to add it, the lot is inserted and the loop runs again so the
                        // lookup now finds it. Answering No falls through to break and leaves
                        // LotId as it was.
                        while (true)
                        {
                            using (DataTable dt = new DataTable())
                            {

                                // LotMst lives in the company database named by
                                // GlobalVars.gComDatabase; a blank LotNo compares as an empty
                                // string because of isnull.
                                string sqlCmd = "Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst where isnull(LotNo,'') = " + BaseClass.v2c(m_lotNo, "C");
                                BaseClass.FillTable(dt, sqlCmd);
                                if (dt.Rows.Count == 0)
                                {
                                    // An unknown lot number is added only after the user confirms
                                    // in the message box.
                                    if (System.Windows.Forms.MessageBox.Show(this, "Batch Not found.\nAdd In Master ?", "Alert Box", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        string com = "Insert into " + GlobalVars.gComDatabase + ".dbo.LotMst(LotNo) Values(" + BaseClass.v2c(m_lotNo, "C") + ")";
                                        // After the insert the new LotId is read back by the same
                                        // LotNo match and passed to BaseClass.UpdateInCurrent with
                                        // the table and key column names.
                                        BaseClass.ExecuteSQL(com);
                                        using (DataTable dt1 = new DataTable())
                                        {

                                            string sqlCmd1 = "Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst Where isnull(LotNo,'') = " + BaseClass.v2c(m_lotNo, "C");
                                            BaseClass.FillTable(dt1, sqlCmd1);
                                            if (dt1.Rows.Count > 0)
                                                BaseClass.UpdateInCurrent("LotMst", "LotId", Extension.ToInt32(dt1.Rows[0]["LotId"]));
                                        }
                                        // FillCombo is called on the lot column before the retry,
                                        // so the new lot can be offered as a grid list item.
                                        UnitOfWork uow = new UnitOfWork();
                                        uow.FillCombo(null, ColLotId, null, null, null);
                                        // Re-runs the lookup; on this pass the lot exists, so the
                                        // else branch assigns its LotId to the detail object.
                                        continue;
                                    }
                                }
                                else
                                {
                                    // A LotId of zero, which the isnull default produces, is never
                                    // assigned, so the detail keeps its previous lot in that case.
                                    if (Extension.ToInt32(dt.Rows[0]["LotId"]) > 0)
                                        ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).LotId = Extension.ToInt32(dt.Rows[0]["LotId"]);
                                }
                            }
                            break;
                        }
                    }
                    // The expiry date is fetched only when item, sub-group and lot are all chosen
                    // and the expiry cell is still blank, so a date typed by the user is never
                    // overwritten.
                    if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value) > 0 && Extension.ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value) > 0 && Extension.Tostring(grdPurc.CurrentRow.Cells[ColExpDt.Name].Value).Trim() == "")
                    {
                        using (DataTable dt = new DataTable())
                        {
                            // PurcDet is read from the current-year database in
                            // GlobalVars.gCurDatabase; only the first returned row's ExpDt is used
                            // when several purchase lines match.
                            string sqlCmd = "Select isnull(ExpDt,'') ExpDt from " + GlobalVars.gCurDatabase + ".dbo.PurcDet Where isnull(ItemId,0) = " + Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value).ToString() + " And isnull(ItemSubGrpId,0) = " + Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value).ToString() + " And isnull(LotId,0) = " + Extension.ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value).ToString();
                            BaseClass.FillTable(dt, sqlCmd);
                            if (dt.Rows.Count > 0)
                            {
                                     ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).ExpDt = Extension.Tostring(dt.Rows[0]["ExpDt"]).Trim();
                                // The date is written to both the detail object and the grid cell
                                // so the visible row matches the bound data before the amount
                                // steps run.
                                grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = Extension.Tostring(dt.Rows[0]["ExpDt"]).Trim();
                            }
                        }
                    }

                }

                // Once an item is chosen and the rate-basis cell is blank, the header text of the
                // grid's default rate column, named by m_DefRateAppName, becomes the row's
                // RateApp. The grid cell gets the text as is, while the detail object gets it
                // trimmed.
                if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && Extension.Tostring(grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue).Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText.Trim();
                }
                // A zero serial number is replaced by the row position plus one, so the third row
                // gets 3; a number already set is kept.
                if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColSrNo.Name].Value) == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                }

                // After a piece count is entered, PackPer becomes pieces divided by the case
                // column when that column is shown, otherwise by the box column. For example, Pcs
                // 24 and PCase 2 give 12. Both values must be positive, so no division by zero can
                // occur here.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name)
                {
                    if (colPCase.Visible)
                    {
                        if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value), 6);
                        }
                    }
                    else
                    {
                        if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value), 6);
                        }
                    }
                }

                // These hold the chosen item's list values: NetPcs as pieces per case, PcsPerBox,
                // BoxPerCase and SpCessPer. They stay zero when no item is chosen or the item is
                // not in the list.
                double m_Qty = 0, m_PcsPerBox = 0, m_BoxPerCase = 0, m_CessVal = 0;

                string nUOM = Extension.Tostring(grdPurc.CurrentRow.Cells[ColType.Name].Value).Trim().ToUpper();
                if (nUOM == "L" || nUOM == "I")
                {
                    double nCase = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                    double nBox = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                    double nPcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);


                    double nHPcsPerCase = Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);

                    double nBoxVal = 0;

                    // All four inputs must be positive; otherwise Box is set to 0, which
                    // overwrites any value typed into it.
                    if (nCase > 0 && nBox > 0 && nPcs > 0 && nHPcsPerCase > 0)
                    {
                        if (nUOM == "L")
                        {
                            // Example for L: FCase 2, FBox 3, FPcs 4 and PCase 10 give 24 / 144 ×
                            // 10 = 1.66667, stored as 1.667.
                            nBoxVal = Math.Round((nCase * nBox * nPcs) / 144 * nHPcsPerCase, 3);
                        }
                        else if (nUOM == "I")
                        {
                            nBoxVal = Math.Round((nCase * nBox * nPcs) / 1728 * nHPcsPerCase, 3);
                        }
                    }

                    // Box is written to both the grid and the detail object so the net-piece and
                    // amount steps below read the computed value.
                    grdPurc.CurrentRow.Cells[ColBox.Name].Value = nBoxVal;
                    ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Box = nBoxVal;

                }

                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 && Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0)
                {
                    int nItemId = Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);

                    // The item values come from the DataRowView items behind the item combo cell,
                    // matched on ItemId.
                    DataGridViewComboBoxCell nCB = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;

                    DataRowView nDRV = null;

                    try
                    {
                        // SingleOrDefault throws when the list holds the same ItemId more than
                        // once; the catch then takes the first match, so duplicate rows never stop
                        // the calculation.
                        nDRV = (nCB.Items.Cast<DataRowView>().Where(p => Extension.ToInt32(p.Row["ItemId"]) == nItemId).SingleOrDefault());
                    }
                    catch (Exception nEx)
                    {
                        nDRV = (nCB.Items.Cast<DataRowView>().Where(p => Extension.ToInt32(p.Row["ItemId"]) == nItemId).FirstOrDefault());
                    }

                    if (nDRV != null)
                    {
                        m_Qty = Extension.ToDouble(nDRV["NetPcs"]);
                        m_PcsPerBox = Extension.ToDouble(nDRV["PcsPerBox"]);
                        m_BoxPerCase = Extension.ToDouble(nDRV["BoxPerCase"]);
                        m_CessVal = Extension.ToDouble(nDRV["SpCessPer"]);
                    }
                }


                // The edited column's name decides which quantity, amount or percentage fields are
                // treated as user input and which are derived.
                string m_ColName = "";
                if (grdPurc.CurrentCell != null)
                {
                    m_ColName = grdPurc.CurrentCell.OwningColumn.Name;
                }
                if (m_ColName != "")
                {
                    if (ColNetPcs.Visible)
                    {
                        // Net pieces are rebuilt only after one of the quantity or item columns
                        // changes, and only while the net-pieces column is shown and the type
                        // column is hidden.
                        if (m_ColName == colPCase.Name || m_ColName == ColItemCode.Name || m_ColName == ColItemId.Name || m_ColName == ColBox.Name || m_ColName == ColPcs.Name || m_ColName == ColFBox.Name || m_ColName == ColFCase.Name || m_ColName == ColFPcs.Name)
                        {
                            double m_HeaderPcsPerCase = Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);
                            double m_HeaderPcsPerBox = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value);
                            double m_HeaderFreePcsPerCase = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                            double m_HeaderFreePcsPerBox = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                            double m_HeaderPcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value);
                            double m_HeaderFreePcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);

                            if (!ColType.Visible)
                            {
                                // NetPcs is cases times pieces per case, plus boxes times pieces
                                // per box, plus loose pieces. For example, PCase 2, Box 1 and Pcs
                                // 3 with an item of 12 per case and 6 per box give 24 + 6 + 3 =
                                // 33.
                                grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round((m_Qty * m_HeaderPcsPerCase) + (m_PcsPerBox * m_HeaderPcsPerBox) + m_HeaderPcs, 2);
                                if (m_HeaderFreePcsPerCase > 0 || m_HeaderFreePcsPerBox > 0 || m_HeaderFreePcs > 0 || Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value) != 0)
                                {
                                    // Free net pieces are recomputed when any free quantity is
                                    // above zero or FNetPcs already holds a value.
                                    grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round((m_Qty * m_HeaderFreePcsPerCase) + (m_PcsPerBox * m_HeaderFreePcsPerBox) + m_HeaderFreePcs, 2);
                                }
                            }
                        }
                    }
                }

                // Set to the target column of any formula whose text is NOCHANGE. The VAT and cess
                // steps later skip their own calculation for that column, and when several
                // formulas say NOCHANGE the last one wins.
                string m_AfterHeaderDiscAmtCol = "";
                int cntFormulaCol = 0;
                // The body runs exactly twice, so values written on the first pass can feed the
                // formulas and totals on the second. These include formula results, Amt, the
                // discount amounts and the tax amounts.
                do
                {
                    // Each aFormulas entry names a target grid column in Item1 and holds the
                    // formula text in Item3; Item2 is not read here.
                    foreach (Tuple<string, string, string> nTuple in aFormulas)
                    {
                        string m_Formula = nTuple.Item3.Trim();

                        // Every #name# token in the formula is replaced by a number with six
                        // decimals until none is left. A name starting with txt reads the form
                        // text box of that name, and any other name reads the current row's cell
                        // of that name.
                        while (true)
                        {
                            string m_OptHeader = Extension.Between(m_Formula, "#", "#").Trim();
                            if (m_OptHeader == "")
                                break;

                            string m_OptHeaderValue = "";
                            if (Extension.Left(m_OptHeader, 3) == "txt")
                            {
                                m_OptHeaderValue = ((ZalverioTextBox)this.Controls[m_OptHeader]).Text.ToDouble().ToString("0.000000");
                            }
                            else
                            {
                                m_OptHeaderValue = grdPurc.CurrentRow.Cells[m_OptHeader].Value.ToDouble().ToString("0.000000");
                            }

                            m_Formula = m_Formula.Replace("#" + m_OptHeader + "#", m_OptHeaderValue);
                        }

                        // A target column formatted N0 always gets the evaluated result. Other
                        // columns get it unless the formula is NOCHANGE, in which case only the
                        // column name is recorded and the cell keeps its value.
                        if (grdPurc.Columns[nTuple.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            double m_FormulaResult = BaseClass.Evaluate(m_Formula, false).ToDouble();
                            grdPurc.CurrentRow.Cells[nTuple.Item1].Value = m_FormulaResult;
                        }
                        else if (m_Formula != "NOCHANGE")
                        {
                            double m_FormulaResult = BaseClass.Evaluate(m_Formula, false).ToDouble();
                            grdPurc.CurrentRow.Cells[nTuple.Item1].Value = m_FormulaResult;
                        }
                        else if (m_Formula == "NOCHANGE")
                        {
                            m_AfterHeaderDiscAmtCol = nTuple.Item1;
                        }
                    }

                    // The row's RateApp text picks the entry in the rate-basis combo list whose
                    // FldName names the quantity column that the rate is charged on.
                    string m_RateApp = Extension.Tostring(grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value).Trim();

                    DataGridViewComboBoxCell nCB = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    // The match is trimmed and case-insensitive. With no match, m_FAmt stays 0 and
                    // the Amt cell keeps whatever it held.
                    var nDRV = nCB.Items.Cast<DataRowView>().Where(p => Extension.Tostring(p.Row["RateApp"]).Trim().ToUpper() == m_RateApp.ToUpper()).SingleOrDefault();

                    double m_FAmt = 0;
                    if (nDRV != null)
                    {
                        string m_ColRate = Extension.Tostring(nDRV["FldName"]).Trim().ToUpper();
                        // RatePerUnit is used only when its column is shown, and a zero is treated
                        // as 1 so the quantity is never divided by zero.
                        double ratePerUnit = 1;

                        if (ColRatePerUnit.Visible)
                        {
                            ratePerUnit = ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).RatePerUnit.ToDouble();
                        }
                        if (ratePerUnit == 0)
                            ratePerUnit = 1;


                        double m_Rate = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value);

                        // For a per-case rate, Amt is cases / ratePerUnit × rate and FAmt uses
                        // free cases the same way. For example, PCase 5, ratePerUnit 1 and Rate
                        // 120 give 600. RateAppOnField records the bound property of the basis
                        // column.
                        if (m_ColRate == colPCase.Name.ToUpper())
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).RateAppOnField = colPCase.DataPropertyName.Tostring();

                            // A zero rate leaves the Amt cell unchanged instead of clearing it.
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) > 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) / ratePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            }

                            m_FAmt = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value) / ratePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);

                            // When net pieces are shown, Amt is instead priced per piece from the
                            // case rate. For example, Rate 120 with 12 pieces per case and NetPcs
                            // 30 gives 10 × 30 = 300, which replaces the case-based amount.
                            if (ColNetPcs.Visible && m_Qty != 0 && m_Rate != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((m_Rate / m_Qty) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value), 2);
                            }
                        }
                        else if (m_ColRate == ColBox.Name.ToUpper())
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).RateAppOnField = ColBox.DataPropertyName.Tostring();

                            // For a per-box rate the same pattern uses Box and FBox; with net
                            // pieces shown, the amount is rate / pieces per box × NetPcs, so Rate
                            // 60, 6 per box and NetPcs 30 give 300.
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) > 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) / ratePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            }

                            m_FAmt = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value) / ratePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);

                            if (ColNetPcs.Visible && m_PcsPerBox != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((m_Rate / m_PcsPerBox) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value), 2);
                            }
                        }
                        else if (m_ColRate == ColPcs.Name.ToUpper())
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).RateAppOnField = ColPcs.DataPropertyName.Tostring();
                            // For a per-piece rate Amt is loose pieces / ratePerUnit × rate, with
                            // no net-piece override.
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) > 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ratePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            }

                            m_FAmt = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value) / ratePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                        }
                        else if (m_ColRate == ColNetPcs.Name.ToUpper())
                        {
                            // For a net-piece rate Amt uses NetPcs and FAmt uses FNetPcs; this
                            // branch leaves RateAppOnField as it was.
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value) > 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value) / ratePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            }
                            m_FAmt = Math.Round((Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value) / ratePerUnit) * Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                        }
                    }


                    // The amount read back from the grid, whether freshly computed or left as it
                    // was, becomes the base for every add, discount and tax step that follows.
                    double m_Amt = Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value);

                    ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Amt = m_Amt;
                    ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).FAmt = m_FAmt;

                    // In each amount/percentage pair the edited column wins. When the amount was
                    // typed, the percentage is derived from it against m_Amt; otherwise the amount
                    // is derived from the percentage. Add and the first discount act only on
                    // positive values.
                    if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColAddAmt.Name)
                    {
                        double m_AddAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value);
                        if (m_AddAmt > 0 && m_Amt != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).AddPer = Math.Round(m_AddAmt * 100 / m_Amt, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).AddPer = 0;
                        }
                    }
                    else
                    {
                        // Example: Amt 1000 and AddPer 2 give AddAmt 20.
                        double m_AddPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddPer.Name].Value), 2);
                        if (m_Amt > 0 && m_AddPer > 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).AddAmt = Math.Round((m_Amt * m_AddPer) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).AddAmt = 0;
                        }
                    }

                    if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColDiscAmt.Name)
                    {
                        double m_DiscAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value);
                        if (m_DiscAmt > 0 && m_Amt != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).DiscPer = Math.Round(m_DiscAmt * 100 / m_Amt, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).DiscPer = 0;
                        }
                    }
                    else
                    {
                        // Example: Amt 1000 and DiscPer 5 give DiscAmt 50.
                        double m_DiscPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value), 2);
                        if (m_Amt > 0 && m_DiscPer > 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).DiscAmt = Math.Round((m_Amt * m_DiscPer) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).DiscAmt = 0;
                        }
                    }


                    // The second discount applies to the amount left after DiscAmt, and it accepts
                    // negative values because it tests for non-zero rather than positive.
                    if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColDisc1Amt.Name)
                    {
                        double m_Disc1Amt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value);
                        if (m_Disc1Amt != 0 && m_Amt != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc1Per = Math.Round((m_Disc1Amt * 100) / (m_Amt - Extension.ToDouble(((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).DiscAmt)), 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc1Per = 0;
                        }
                    }
                    else
                    {
                        // The percentage is rounded to five places. Example: Amt 1000, DiscAmt 50
                        // and Disc1Per 2 give (1000 − 50) × 2 / 100 = 19.
                        double m_Disc1Per = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value), 5);
                        if (m_Amt > 0 && m_Disc1Per != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc1Amt = Math.Round(((m_Amt - Extension.ToDouble(((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).DiscAmt)) * m_Disc1Per) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc1Amt = 0;
                        }
                    }

                    // The third discount applies to the amount left after DiscAmt and Disc1Amt, so
                    // the order of the three discount steps matters.
                    if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColDisc2Amt.Name)
                    {
                        double m_Disc2Amt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value);
                        if (m_Disc2Amt != 0 && m_Amt != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc2Per = Math.Round((m_Disc2Amt * 100) / (m_Amt - (Extension.ToDouble(((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).DiscAmt) + Extension.ToDouble(((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc1Amt))), 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc2Per = 0;
                        }
                    }
                    else
                    {
                        // Example: Amt 1000, DiscAmt 50, Disc1Amt 19 and Disc2Per 1 give (1000 −
                        // 69) × 1 / 100 = 9.31.
                        double m_Disc2Per = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Per.Name].Value), 5);
                        if (m_Amt > 0 && m_Disc2Per != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc2Amt = Math.Round(((m_Amt - (Extension.ToDouble(((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).DiscAmt) + Extension.ToDouble(((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc1Amt))) * m_Disc2Per) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Disc2Amt = 0;
                        }
                    }

                    // With IsRSP set to Y, the taxable amount is rebuilt from MRP with GST taken
                    // out and any discounts ignored. For example, NetPcs 10, Mrp 118 and GST rates
                    // adding up to 18 give 10 × 118 / 1.18 = 1000.
                    if (IsRSP == "Y")
                    {
                        /* Mrp/((Vat + 100)/100) */
                        m_Amt = Math.Round(((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).NetPcs.ToDouble(), 3) * (Math.Round(((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).Mrp.ToDouble(), 3) / ((Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 3) + Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 3) + Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 3) + 100) / 100));
                    }
                    else
                    {
                        // Otherwise the taxable amount is Amt plus AddAmt less the three
                        // discounts, for example 1000 + 20 − (50 + 19 + 9.31) = 941.69.
                        m_Amt = Math.Round(m_Amt + ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).AddAmt.ToDouble()
                            - (((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).DiscAmt.ToDouble()
                            + ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Disc1Amt.ToDouble()
                            + ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Disc2Amt.ToDouble()),
                            2);
                    }

                    double m_Amt1 = Math.Round(m_Amt + ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).AddAmt.ToDouble()
                            - (((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).DiscAmt.ToDouble()
                            + ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Disc1Amt.ToDouble()
                            + ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Disc2Amt.ToDouble()),
                            2);
                    // Without lFreePcsGst the free-quantity amount is zeroed, so the free GST
                    // amounts below come out as 0.
                    if (lFreePcsGst == false)
                    {
                        m_FAmt = 0;
                    }

                    // For tax-inclusive entry the taxes are divided out of m_Amt. Without petrol
                    // cess, VAT and cess come out together
                    // in one divisor; with it, cess and then VAT come out in turn.
                    if (lInclusiveVat)
                    {
                        if (m_Amt > 0)
                        {
                            double nTmpVat = 0;
                            if (lPetrolCess == false)
                            {
                                // Example: VatPer 12.5 and CessPer 0 give a factor of 1.125, so
                                // 1125 becomes 1000; with both rates zero the factor is 1 and
                                // m_Amt is unchanged.
                                nTmpVat = (100 + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value)) / 100;
                                m_Amt = Math.Round(m_Amt / nTmpVat, 2);
                            }
                            else
                            {
                                nTmpVat = (100 + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value)) / 100;
                                m_Amt = Math.Round(m_Amt / nTmpVat, 2);

                                nTmpVat = (100 + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value)) / 100;
                                m_Amt = Math.Round(m_Amt / nTmpVat, 2);
                            }

                            // GST is taken out last and from both the amount and the free amount.
                            // For example, rates adding up to 18 make 1180 into 1000.
                            if (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value) > 0)
                            {
                                nTmpVat = (100 + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value) + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value)) / 100;

                                m_Amt = Math.Round(m_Amt / nTmpVat, 2);
                                m_FAmt = Math.Round(m_FAmt / nTmpVat, 2);
                            }
                        }
                    }

                    // VAT is left untouched when its amount column is the one named by a NOCHANGE
                    // formula. Otherwise it follows the usual amount/percentage pair on m_Amt, so
                    // 1000 at 5% gives 50.
                    if (ColVatAmt.Name != m_AfterHeaderDiscAmtCol)
                    {
                        if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColVatAmt.Name)
                        {
                            double m_VatAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value);
                            if (m_VatAmt > 0 && m_Amt != 0)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).VatPer = Math.Round(m_VatAmt * 100 / m_Amt, 2);
                            }
                            else
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).VatPer = 0;
                            }
                        }
                        else
                        {
                            double m_VatPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value), 2);
                            if (m_Amt > 0 && m_VatPer > 0)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).VatAmt = Math.Round((m_Amt * m_VatPer) / 100, 2);
                            }
                            else
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).VatAmt = 0;
                            }
                        }
                    }

                    double m_Amt2 = m_Amt;
                    // With petrol cess, the cess base includes the VAT just stored. For example,
                    // m_Amt 1000 with VatAmt 200 and CessPer 5 gives 60 rather than 50.
                    if (lPetrolCess)
                    {
                        m_Amt2 = m_Amt + ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).VatAmt.ToDouble();
                    }



                    // The normal cess path mirrors VAT but works on m_Amt2. The else branch
                    // handles the NOCHANGE case described in its own comment.
                    if (ColCessAmt.Name != m_AfterHeaderDiscAmtCol)
                    {
                        if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColCessAmt.Name)
                        {
                            double m_CessAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value);
                            if (m_CessAmt > 0 && m_Amt2 != 0)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CessPer = Math.Round(m_CessAmt * 100 / m_Amt2, 2);
                            }
                            else
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CessPer = 0;
                            }
                        }
                        else
                        {
                            double m_CessPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value), 2);
                            if (m_Amt2 > 0 && m_CessPer > 0)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CessAmt = Math.Round((m_Amt2 * m_CessPer) / 100, 2);
                            }
                            else
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CessAmt = 0;
                            }
                        }
                    }
                    else
                    {
                        /* If ColCessAmt is After HeaderDisc It is Special Cess in XL 
                                                Then Copy Cess Val Read From SP and Cal Cess Per 
                                                */
                        /* Update in Cess Per */

                        int nItemId = Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);

                        DataGridViewComboBoxCell nItemCB = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;

                        DataRowView nItemDRV = null;

                        try
                        {
                            // Duplicate item entries make SingleOrDefault throw; the catch falls
                            // back to the first match.
                            nItemDRV = (nItemCB.Items.Cast<DataRowView>().Where(p => Extension.ToInt32(p.Row["ItemId"]) == nItemId).SingleOrDefault());
                        }
                        catch (Exception nEx)
                        {
                            nItemDRV = (nItemCB.Items.Cast<DataRowView>().Where(p => Extension.ToInt32(p.Row["ItemId"]) == nItemId).FirstOrDefault());
                        }
                        if (nItemDRV != null)
                        {
                            double m_XLCess = Extension.ToDouble(nItemDRV["SpCessPer"]);
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CessAmt = m_XLCess;

                            // Example: SpCessPer 25 copied as CessAmt against m_Amt 1000 gives
                            // CessPer 2.5.
                            if (m_XLCess > 0 && m_Amt > 0)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CessPer = Math.Round(m_XLCess * 100 / m_Amt, 2);
                            }
                            else
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CessPer = 0;
                            }
                        }
                    }

                    // State GST follows the amount/percentage pair with percentages kept to three
                    // decimals. When the amount column is edited, the free-quantity SGST is not
                    // recomputed.
                    if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColSGstAmt.Name)
                    {
                        double m_SGstAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value);
                        if (m_SGstAmt > 0 && m_Amt != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).SGstPer = Math.Round(m_SGstAmt * 100 / m_Amt, 3);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        // Example: m_Amt 1000 and SGstPer 9 give 90; with m_FAmt 100 the free
                        // amount FSGstAmt is 9.
                        double m_SGstPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 3);
                        if (m_Amt > 0 && m_SGstPer > 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).SGstAmt = Math.Round((m_Amt * m_SGstPer) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).SGstAmt = 0;
                        }

                        if (m_FAmt > 0 && m_SGstPer > 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).FSGstAmt = Math.Round((m_FAmt * m_SGstPer) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).FSGstAmt = 0;
                        }
                    }


                    // Central GST works like state GST, including the free-quantity amount
                    // FCGstAmt taken from m_FAmt.
                    if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColCGstAmt.Name)
                    {
                        double m_CGstAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value);
                        if (m_CGstAmt > 0 && m_Amt != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CGstPer = Math.Round(m_CGstAmt * 100 / m_Amt, 3);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double m_CGstPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 3);
                        if (m_Amt > 0 && m_CGstPer > 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CGstAmt = Math.Round((m_Amt * m_CGstPer) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).CGstAmt = 0;
                        }

                        if (m_FAmt > 0 && m_CGstPer > 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).FCGstAmt = Math.Round((m_FAmt * m_CGstPer) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).FCGstAmt = 0;
                        }
                    }


                    // Integrated GST works the same way, with the free-quantity amount FIGstAmt
                    // taken from m_FAmt.
                    if (grdPurc.Columns[grdPurc.CurrentCell.OwningColumn.Name].Name == ColIGstAmt.Name)
                    {
                        double m_IGstAmt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value);
                        if (m_IGstAmt > 0 && m_Amt != 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).IGstPer = Math.Round(m_IGstAmt * 100 / m_Amt, 3);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double m_IGstPer = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 3);
                        if (m_Amt > 0 && m_IGstPer > 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).IGstAmt = Math.Round((m_Amt * m_IGstPer) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).IGstAmt = 0;
                        }

                        if (m_FAmt > 0 && m_IGstPer > 0)
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).FIGstAmt = Math.Round((m_FAmt * m_IGstPer) / 100, 2);
                        }
                        else
                        {
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).FIGstAmt = 0;
                        }
                    }


                    // Both taxable-value fields get m_Amt after the discounts and any
                    // inclusive-tax removal, so VAT and GST share one base.
                    grdPurc.CurrentRow.Cells[ColVatGAmt.Name].Value = m_Amt;
                    ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).VatGAmt = m_Amt;
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = m_Amt;
                    ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).GstGAmt = m_Amt;


                    // The gross amount is built from the grid cells, not from the detail object.
                    // Inclusive entry adds no taxes, because the typed amount already contains
                    // them.
                    double m_GAmt = 0;
                    if (lInclusiveVat)
                    {
                        m_GAmt = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value)
                            - (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value)), 2);
                    }
                    else
                    {
                        // Exclusive entry adds every tax and free GST amount. For example, Amt
                        // 1000, SGst 90, CGst 90 and DiscAmt 50 give 1130.
                        m_GAmt = Math.Round(Extension.ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFSGstAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCGstAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFIGstAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value)
                            - (Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value)
                            + Extension.ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value)), 2);
                    }

                    // GAmt goes to both the grid and the detail object, and the second pass of the
                    // loop reads these updated values.
                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = m_GAmt;
                    ((PurcRtnMst.PurcRtnDet)bindingSourceDet
                                        .Current).GAmt = m_GAmt;

                    // Counts passes; the loop exits after the second.
                    cntFormulaCol++;
                }
                while (cntFormulaCol < 2);
                // Both run once, after the two passes, so they work from the row's final values.
                UpdateValues();
                CallFooterTotal();
            }
        }

    }

}
