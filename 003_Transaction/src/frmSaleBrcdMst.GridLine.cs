/*
 * Recalculates one sales detail row each time a grid cell is left, writing results both to the
 * grid cells and to the SaleDet object that bindingSourceDet.Current holds. Control runs top to
 * bottom: guard checks, removal of a stray trailing detail, duplicate-item and expiry alerts,
 * batch lookup or insertion in LotMst, expiry fill from PurcDet, default rate basis and serial
 * number, scheme free pieces and net piece conversion. A block then runs twice; it evaluates the
 * configured formulas and derives amount, add-on, three-level discount, inclusive tax back-out,
 * VAT, cess, the three GST parts and gross. Form-level fields such as nAddEditMode,
 * lSameItemAlert, lInclusiveVat, lFreePcsGst and aFormulas steer which branches run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using Transaction.Models;
using Liabrary;
using System.Runtime.CompilerServices;

namespace Transaction
{
    public partial class frmSaleBrcdMst : Liabrary.frmNavigation
    {
        #region Events
            #region Transaction
                /// <summary>
                /// Handles CellValidated for grdPurc and can also be called directly with e null. A
                /// null e opens the main recalculation gate whatever the column, skips the
                /// trailing-detail check and skips the footer call at the end.
                /// </summary>
                private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
                {
                    // Leaving a cell while the Save or Cancel navigator button is checked changes
                    // nothing, so those actions never recompute the row they are finishing.
                    if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
                    // Work needs a current detail object and a non-zero nAddEditMode. Mode 0
                    // leaves the grid in browse state with no recalculation.
                    if (bindingSourceDet.Current == null || nAddEditMode == 0) return;
                    if (grdPurc.CurrentRow == null) { return; }

                    // nC is the column index of the cell being left, used for the column-name
                    // tests that follow.
                    int nC = grdPurc.CurrentCell.ColumnIndex;
                    // Runs only when the binding source and Salemst.SaleDet hold the same count.
                    // Example: both hold 5, so nR is 4; if row 2 is validated and grid row 4 is
                    // the new-row placeholder, the last SaleDet entry is removed from the
                    // collection.
                    if (bindingSourceDet.Count == Salemst.SaleDet.Count)
                    {
                        int nR = bindingSourceDet.Count - 1;
                        if (e != null)
                        {
                            if (e.RowIndex < nR)
                            {
                                if (grdPurc.Rows[nR].IsNewRow)
                                {
                                    Models.SaleMst.SaleDet x = Salemst.SaleDet.LastOrDefault();
                                    Salemst.SaleDet.Remove(x);
                                }
                            }
                        }
                    }

                    // When the item cell is read-only, it calls cboGridItemUpdate(-1, false) and
                    // then makes the cell editable again, so later item edits are accepted.
                    if (grdPurc.CurrentCell.ReadOnly && grdPurc.Columns[nC].Name == ColItemId.Name)
                    {
                        cboGridItemUpdate(-1, false);
                        grdPurc.CurrentCell.ReadOnly = false;
                    }
                    // The duplicate check runs only when lSameItemAlert is set, the item column is
                    // the one left and the grid has more than one row. It only warns; the
                    // duplicate row stays.
                    if (lSameItemAlert && grdPurc.Columns[nC].Name == ColItemId.Name && grdPurc.Rows.Count > 1)
                    {
                        int nCurRow = grdPurc.CurrentRow.Index;
                        int nItemId = grdPurc.CurrentCell.Value.ToInt32();
                        DataGridViewRow s = null;
                        try
                        {
                            // SingleOrDefault throws when two or more other rows carry the same
                            // item. The catch retries with FirstOrDefault, so s is non-null
                            // whenever at least one other row matches.
                            s = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColItemId.Name].Value.ToInt32() == nItemId && p.Index != nCurRow).SingleOrDefault();
                        }
                        catch (Exception ex)
                        {
                            s = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColItemId.Name].Value.ToInt32() == nItemId && p.Index != nCurRow).FirstOrDefault();
                        }
                        if (s != null)
                        {
                            MessageBox.Show("This Item already In current transaction", "Alert Message!");
                        }
                    }
                    // Expiry text is expected as a two-digit month at positions 0-1 and a
                    // two-digit year at positions 3-4. The year is prefixed with 20, so "03/25"
                    // gives month 3 and year 2025.
                    if (grdPurc.Columns[nC].Name == ColExpDt.Name)
                    {
                        if (grdPurc.CurrentRow.Cells[ColExpDt.Name].Value.Tostring().Trim().Length >= 5)
                        {
                            string XYZ = grdPurc.CurrentRow.Cells[ColExpDt.Name].Value.Tostring().Trim();
                            int nM = XYZ.Tostring().Trim().Substring(0, 2).ToInt32();
                            int nY = ("20" + XYZ.Tostring().Trim().Substring(3, 2)).ToInt32();
                            int nInvMonth = txtInvDt.Text.ToDateTime().Month;
                            int nInvYear = txtInvDt.Text.ToDateTime().Year;
                            // Alerts when the expiry month falls on or before the invoice month.
                            // With an invoice in March 2025, "03/25" and "12/24" alert, but
                            // "04/25" does not.
                            if (nY < nInvYear || (nY == nInvYear && nM <= nInvMonth))
                            {
                                MessageBox.Show("Expiry date is " + XYZ, "Expiry date alert");
                            }
                        }
                    }

                    // Everything from here to the end, including the footer call, runs only for a
                    // read-only cell of the library combo column type, a null e, or a cell still
                    // in edit mode. Otherwise the method ends here.
                    if ((grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(Liabrary.ZalverioComboColumn)) || (e == null || grdPurc.IsCurrentCellInEditMode))
                {

                    // Batch text typed into the lot column while its drop-down list is closed is
                    // resolved against LotMst by LotNo. Blank text skips the lookup.
                    if (grdPurc.IsCurrentCellInEditMode && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name && !ColLotId.OpenList)
                    {
                        string nStr = ((DataGridViewComboBoxCell)grdPurc.CurrentCell).EditedFormattedValue.Tostring().Trim();
                        if (nStr != "")
                        {
                            // With a match, the first pass sets LotId. With no match and the user
                            // agreeing to add it, the batch is inserted and lRetry forces a second
                            // pass that finds the new row. If the user declines, the loop ends
                            // with LotId unchanged.
                            while (true)
                            {
                                bool lRetry = false;
                                using (DataTable dtTemp = new DataTable())
                                {
                                    // LotMst is read from the database named by
                                    // GlobalVars.gComDatabase, with BaseClass.v2c building the
                                    // LotNo literal in "C" mode. isnull makes a null LotNo compare
                                    // as empty text.
                                    string sqry = "Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst where isnull(LotNo,'') = " + BaseClass.v2c(nStr, "C");
                                    BaseClass.FillTable(dtTemp, sqry);

                                    if (dtTemp.Rows.Count == 0)
                                    {
                                        if (MessageBox.Show(this, "Batch Not found.\nAdd In Master ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            // Only LotNo is supplied on insert, so the LotId used
                                            // afterwards comes from the re-read below, not from
                                            // this statement.
                                            string Qur = "Insert into " + GlobalVars.gComDatabase + ".dbo.LotMst(LotNo) Values(" + BaseClass.v2c(nStr, "C") + ")";
                                            BaseClass.ExecuteSQL(Qur);

                                            using (DataTable dtCurr = new DataTable())
                                            {
                                                // Reads the new batch's LotId back by LotNo and
                                                // passes it to BaseClass.UpdateInCurrent together
                                                // with the table and key names.
                                                string sqry2 = "Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst Where isnull(LotNo,'') = " + BaseClass.v2c(nStr, "C");
                                                BaseClass.FillTable(dtCurr, sqry2);
                                                if (dtCurr.Rows.Count > 0)
                                                {
                                                    BaseClass.UpdateInCurrent("LotMst", "LotId", dtCurr.Rows[0]["LotId"].ToInt32());
                                                }
                                            }
                                            // Reloads the lot column's list through a fresh
                                            // UnitOfWork, so the combo can show the batch just
                                            // added.
                                            UnitOfWork zalverio = new UnitOfWork();
                                            zalverio.FillCombo(null, ColLotId);
                                            lRetry = true;
                                        }
                                    }
                                    else
                                    {
                                        // A LotId of 0 or less is not copied, so the detail keeps
                                        // its previous batch.
                                        if (dtTemp.Rows[0]["LotId"].ToInt32() > 0)
                                        {
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).LotId = dtTemp.Rows[0]["LotId"].ToInt32();
                                        }

                                    }
                                }
                                // The loop continues only after an insert. Because the retry pass
                                // then finds the row, a successful insert takes two passes.
                                if (!lRetry)
                                {
                                    break;
                                }
                            }
                        }
                        // Expiry is filled only when item, subgroup and lot are all positive and
                        // the expiry cell is still blank. Typed expiry is never overwritten.
                        if ((grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                            && (grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32() > 0)
                            && (grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32() > 0)
                            && grdPurc.CurrentRow.Cells[ColExpDt.Name].Value.Tostring().Trim() == ""
                            )
                        {
                            using (DataTable dt = new DataTable())
                            {
                                // Takes the first PurcDet row in the database named by
                                // GlobalVars.gCurDatabase that matches item, subgroup and lot. No
                                // ordering is applied, so with several matches the row chosen is
                                // whichever the server returns first.
                                string sqry = "Select isnull(ExpDt,'') ExpDt from " + GlobalVars.gCurDatabase + ".dbo.PurcDet Where isnull(ItemId,0) = " + grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32().ToString() + " And isnull(ItemSubGrpId,0) = " + grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32().ToString() + " And isnull(LotId,0) = " + grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32().ToString();
                                BaseClass.FillTable(dt, sqry);
                                if (dt.Rows.Count > 0)
                                {
                                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ExpDt = dt.Rows[0]["ExpDt"].Tostring().Trim();
                                    // The value goes to both the model and the cell, so the grid
                                    // shows it before any rebinding.
                                    grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = dt.Rows[0]["ExpDt"].Tostring().Trim();
                                }
                            }
                        }
                    }


                    // When an item is chosen, the rate-basis cell is blank and the grid has a
                    // default rate-basis column name, that column's header text becomes RateApp on
                    // both cell and model.
                    if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0
                  && grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == ""
                  && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                }
                // A zero serial number becomes the row position plus one, so the third row gets 3.
                // Rows that already have a number keep it.
                if (grdPurc.CurrentRow.Cells[ColSrNo.Name].Value.ToInt32() == 0)
                {
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                }
                // Scheme free pieces apply only when the pieces column was left with a positive
                // quantity. FPcs is floor of round(pieces × ScmFreePcs / ScmOnSalePcs, 2); one
                // free per 10 sold with 25 pieces gives 2.5, stored as 2.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name && grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() > 0)
                {
                    double nTFreePcs = ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ScmFreePcs.ToDouble();
                    double nTPcsOnPcs = ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ScmOnSalePcs.ToInt32();
                    double nCurPcs = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                    if (nTFreePcs > 0 && nCurPcs > 0)
                    {
                        double s1 = (Math.Floor(Math.Round((nCurPcs * nTFreePcs) / nTPcsOnPcs, 2))).ToDouble();
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FPcs = s1;
                    }
                }
                // Packing factors default to 0 and keep that value when no item is selected or its
                // combo row isn't found.
                double nNetPcs = 0;
                double nPcsPerBox = 0;
                double nBoxPerCase = 0;
                double nSpCess = 0;
                if (grdPurc.CurrentRow != null)
                {
                    if (grdPurc.Columns.Count > 0 && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                    {
                        int nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
                        DataGridViewComboBoxCell lab = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                        DataRowView Drv = null;
                        try
                        {
                            // Same SingleOrDefault-then-FirstOrDefault fallback as the duplicate
                            // check: with repeated ItemId rows in the combo list, the first one
                            // supplies the factors.
                            Drv = lab.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                        }
                        catch (Exception ex)
                        {
                            Drv = lab.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                        }
                        if (Drv != null)
                        {
                            nNetPcs = Drv["NetPcs"].ToDouble();
                            nPcsPerBox = Drv["PcsPerBox"].ToDouble();
                            nBoxPerCase = Drv["BoxPerCase"].ToDouble();
                            // nSpCess is read once here and later decides between per-unit cess
                            // and percentage cess.
                            nSpCess = Drv["SpCessPer"].ToDouble();
                        }
                    }

                }

                string lField = "";
                if (grdPurc.CurrentCell != null)
                {
                    lField = grdPurc.CurrentCell.OwningColumn.Name;
                }
                // Net pieces are recomputed only when the net-pieces column is visible and the
                // column left is the item or one of the quantity or free-quantity columns.
                if (lField != "" && ColNetPcs.Visible)
                {
                    if (lField == colPCase.Name || lField == ColItemId.Name || lField == ColBox.Name
                    || lField == ColPcs.Name || lField == ColFBox.Name || lField == ColFCase.Name || lField == ColFPcs.Name)
                    {

                        double nCases = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                        double nBoxes = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();
                        double nFCases = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                        double nFBoxes = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                        double nPcs = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                        double nFPcs = grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble();
                        // Net pieces = NetPcs × cases + PcsPerBox × boxes + pieces, rounded to 2
                        // places. With 12 per case, 6 per box, 2 cases, 1 box and 3 pieces: 24 + 6
                        // + 3 = 33.
                        grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round(nNetPcs * nCases + nPcsPerBox * nBoxes + nPcs, 2);
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).NetPcs = Math.Round(nNetPcs * nCases + nPcsPerBox * nBoxes + nPcs, 2);
                        // Free net pieces use the same conversion on the free columns, but only
                        // when free pieces are not negative.
                        if (nFPcs >= 0)
                        {
                            grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round(nNetPcs * nFCases + nPcsPerBox * nFBoxes + nFPcs, 2);
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FNetPcs = Math.Round(nNetPcs * nFCases + nPcsPerBox * nFBoxes + nFPcs, 2);
                        }
                    }
                }

                // strCol remembers the column whose formula text is exactly NOCHANGE. The loop
                // body always runs exactly twice, so cell values written in the first pass are
                // available to the formulas and cell reads of the second.
                string strCol = "";
                int nLoop = 0;
                do
                {
                    // Each aFormulas entry uses Item1 as the target column name and Item3 as an
                    // expression with #Field# placeholders.
                    foreach (Tuple<string, string, string> s in aFormulas)
                    {
                        string Formula = s.Item3.Trim();
                        // Placeholders are replaced one at a time until none remain. Names
                        // starting with txt are read from form text boxes, and all others from the
                        // current row. Example: "#ColPcs#*#ColRate#" with 3 and 10 becomes
                        // "3.000000*10.000000".
                        while (true)
                        {
                            String Field = Extension.Between(Formula, "#", "#").Trim();
                            if (Field == "")
                            {
                                break;
                            }
                            String Value = "";
                            if (Extension.Left(Field, 3) == "txt")
                            {
                                Value = ((ZalverioTextBox)Controls[Field]).Text.ToDouble().ToString("0.000000");
                            }
                            else
                            {
                                Value = grdPurc.CurrentRow.Cells[Field].Value.ToDouble().ToString("0.000000");
                            }
                            Formula = (Formula).Replace("#" + Field + "#", Value);
                        }
                        // Both branches evaluate the text with BaseClass.Evaluate and store the
                        // result in the target cell. For a column not formatted N0, a formula
                        // equal to NOCHANGE writes nothing and only sets strCol.
                        if (grdPurc.Columns[s.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            double nWRes = BaseClass.Evaluate(Formula).ToDouble();
                            grdPurc.CurrentRow.Cells[s.Item1].Value = nWRes;
                        }
                        else if (Formula != "NOCHANGE")
                        {
                            var nRes = BaseClass.Evaluate(Formula).ToDouble();

                            grdPurc.CurrentRow.Cells[s.Item1].Value = nRes;
                        }
                        else if (Formula == "NOCHANGE")
                        {
                            strCol = s.Item1;
                        }
                    }
                    // The row's rate-basis text is matched case-insensitively against the RateApp
                    // combo items. The matched item's FldName names the quantity column that the
                    // rate multiplies.
                    string strRateApp = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value.Tostring().Trim();
                    DataGridViewComboBoxCell cboCell = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    DataRowView Drv = null;
                    try
                    {
                        // Duplicate RateApp entries fall back to the first match. With no match,
                        // Drv stays null, the amount branches are skipped and FTotalAmt stays 0.
                        Drv = cboCell.Items.Cast<DataRowView>().Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == strRateApp.ToUpper()).SingleOrDefault();
                    }
                    catch (Exception ex)
                    {
                        Drv = cboCell.Items.Cast<DataRowView>().Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == strRateApp.ToUpper()).FirstOrDefault();
                    }
                    double FTotalAmt = 0;
                    if (Drv != null)
                    {
                        string strFldName = Drv["FldName"].Tostring().Trim().ToUpper();
                        // nRPU divides the quantity before the rate is applied. It is read only
                        // when the rate-per-unit column is visible, and 0 becomes 1. Example: rate
                        // 500 per 10 units with 30 pieces gives 30 / 10 × 500 = 1500.
                        double nRPU = 1;
                        if (ColRatePerUnit.Visible)
                        {
                            nRPU = ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RatePerUnit.ToDouble();
                        }
                        if (nRPU == 0)
                        {
                            nRPU = 1;
                        }
                        double nRate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();
                        int nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();

                        // A positive SpCessPer from the item row makes cess a fixed amount per
                        // unit of the rate-basis quantity. Example: 2 per piece on 30 pieces gives
                        // 60.
                        double Spcess = 0;
                        if (nItemId > 0)
                        {
                            DataGridViewComboBoxCell lab = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                            DataRowView Drv2 = null;
                            try
                            {
                                Drv2 = lab.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                            }
                            catch (Exception ex)
                            {
                                Drv2 = lab.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                            }
                            if (Drv2 != null)
                            {
                                Spcess = Drv2["SpCessPer"].ToDouble();
                            }
                        }
                        // Case basis: the amount is cases / nRPU × rate, and the free value uses
                        // free cases. When net pieces are shown, the amount becomes rate / NetPcs
                        // × net pieces; rate 240 with 12 per case and 33 pieces gives 20 × 33 =
                        // 660.
                        if (strFldName == colPCase.Name.ToUpper() && grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble() > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateAppOnField = colPCase.DataPropertyName.Tostring();

                            FTotalAmt = Math.Round(grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Math.Round(grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            if (Spcess > 0)
                            {
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessAmt = Math.Round(Spcess * grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble(), 2);
                            }
                            if (ColNetPcs.Visible && nNetPcs != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(nRate / nNetPcs * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Math.Round(nRate / nNetPcs * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }

                        }
                        else if (strFldName == ColBox.Name.ToUpper() && grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble() > 0)
                        {
                            // Box basis: the amount is boxes / nRPU × rate. When net pieces are
                            // shown, it is replaced by rate / PcsPerBox × net pieces, so part
                            // cases and loose pieces are priced per piece.
                            if (Spcess > 0)
                            {
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessAmt = Math.Round(Spcess * grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble(), 2);
                            }
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateAppOnField = ColBox.DataPropertyName.Tostring().Trim();
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            FTotalAmt = Math.Round(grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            if (ColNetPcs.Visible && nPcsPerBox != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(nRate / nPcsPerBox * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Math.Round(nRate / nPcsPerBox * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (strFldName == ColPcs.Name.ToUpper() && grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() != 0)
                        {
                            // Pieces basis: tests for any non-zero quantity rather than a positive
                            // one, so negative pieces are also priced here. The free value uses
                            // free pieces.
                            if (Spcess > 0)
                            {
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessAmt = Math.Round(Spcess * grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble(), 2);
                            }
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateAppOnField = ColPcs.DataPropertyName.Tostring().Trim();
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Math.Round(grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            FTotalAmt = Math.Round(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                        }
                        else if (strFldName == ColNetPcs.Name.ToUpper() && grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() > 0)
                        {
                            // Net pieces basis: the rate is applied directly to net pieces, and
                            // the free value uses free net pieces.
                            if (Spcess > 0)
                            {
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessAmt = Math.Round(Spcess * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateAppOnField = ColNetPcs.DataPropertyName.Tostring().Trim();
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Math.Round(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            FTotalAmt = Math.Round(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value.ToDouble() / nRPU * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                        }
                    }

                    // The amount cell is the source of gAmt from here on. Free-goods value goes to
                    // FAmt.
                    double gAmt = grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = gAmt;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FAmt = FTotalAmt;

                    // Add-on is two-way. When the add-on amount was edited, the percentage is
                    // back-computed (50 on 1000 gives 5%). Otherwise the amount is derived from
                    // the percentage, and a zero amount or percentage makes it 0.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColAddAmt.Name)
                    {
                        double nSTaxAmt = grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value.ToDouble();
                        if (nSTaxAmt > 0 && gAmt > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).AddPer = Math.Round((nSTaxAmt * 100) / gAmt, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).AddPer = 0;
                        }
                    }
                    else
                    {
                        double nSTaxPer = Math.Round(grdPurc.CurrentRow.Cells[ColAddPer.Name].Value.ToDouble(), 2);
                        if (gAmt > 0 && nSTaxPer > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).AddAmt = Math.Round((gAmt * nSTaxPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).AddAmt = 0;
                        }
                    }
                    // First discount follows the same rule: an edited amount gives the percentage,
                    // otherwise the amount is derived. Example: 1000 at 10% gives 100.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDiscAmt.Name)
                    {
                        double nDiscAmt = grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble();
                        if (nDiscAmt != 0 && gAmt != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscPer = Math.Round((nDiscAmt * 100) / gAmt, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscPer = 0;
                        }
                    }
                    else
                    {
                        double nDiscPer = Math.Round(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value.ToDouble(), 2);
                        if (gAmt != 0 && nDiscPer != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt = Math.Round((gAmt * nDiscPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt = 0;
                        }
                    }
                    // Second-level discount is taken on the amount after the first discount. With
                    // 1000, a first discount of 100 and 5%, it gives 45. When its amount was
                    // edited, the percentage is back-computed on that same base; with neither set,
                    // the existing value is kept.
                    double nDisc1Per = grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value.ToDouble();
                    double nDisc1Amt = grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble();
                    if (nDisc1Per != 0 && grdPurc.CurrentCell.OwningColumn.Name != ColDisc1Amt.Name)
                    {
                        if (gAmt != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Amt = Math.Round((gAmt - ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble()) * nDisc1Per / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Amt = 0;
                        }
                    }
                    else if (nDisc1Amt != 0 && grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name && gAmt != ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble())
                    {
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Per = Math.Round((nDisc1Amt * 100) / (gAmt - ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble()), 2);
                    }
                    // Third-level discount uses the base after both earlier discounts: 1000 − 100
                    // − 45 = 855, so 2% gives 17.1. An edited amount back-computes its percentage
                    // on that base.
                    double nDisc2Per = grdPurc.CurrentRow.Cells[ColDisc2Per.Name].Value.ToDouble();
                    double nDisc2Amt = grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble();
                    if (nDisc2Per != 0 && grdPurc.CurrentCell.OwningColumn.Name != ColDisc2Amt.Name)
                    {
                        if (gAmt != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc2Amt = Math.Round((gAmt - (((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Amt.ToDouble())) * nDisc2Per / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc2Amt = 0;
                        }
                    }
                    else if (nDisc2Amt != 0 && grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Amt.Name && gAmt != (((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Amt.ToDouble()))
                    {
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc2Per = Math.Round((nDisc2Amt * 100) / (gAmt - (((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Amt.ToDouble())), 2);
                    }
                    // gAmt becomes the taxable value: amount + add-on − all three discounts.
                    // Example: 1000 + 0 − (100 + 45 + 17.1) = 837.9.
                    gAmt = Math.Round(gAmt + ((Models.SaleMst.SaleDet)bindingSourceDet.Current).AddAmt.ToDouble() - (((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Amt.ToDouble() + ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc2Amt.ToDouble()), 2);
                    // When lFreePcsGst is off, the free-goods value is zeroed, so every free-goods
                    // GST amount below comes out 0.
                    if (!lFreePcsGst)
                    {
                        FTotalAmt = 0;
                    }
                    // For tax-inclusive rates, VAT and cess are backed out first, then GST. VAT 5
                    // and cess 1 give 1.06, so 1060 becomes
                    // 1000; 18% total GST gives 1.18, so 1180 becomes 1000. The free value is
                    // divided by the GST divisor only.
                    if (lInclusiveVat)
                    {
                        if (gAmt > 0)
                        {
                            double nDivisor = (100 + grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble()) / 100;
                            gAmt = Math.Round(gAmt / nDivisor, 2);
                            if (grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble() > 0)
                            {
                                nDivisor = (100 + grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()) / 100;
                                gAmt = Math.Round(gAmt / nDivisor, 2);
                                FTotalAmt = Math.Round(FTotalAmt / nDivisor, 2);
                            }
                        }
                    }
                    // VAT is skipped entirely when the VAT amount column's formula is NOCHANGE.
                    // Otherwise an edited VAT amount sets the percentage, and anything else
                    // derives the amount from the percentage on gAmt.
                    if (ColVatAmt.Name != strCol)
                    {
                        if (grdPurc.CurrentCell.OwningColumn.Name == ColVatAmt.Name)
                        {
                            double nVatAmt = grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value.ToDouble();
                            if (nVatAmt != 0 && gAmt != 0)
                            {
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).VatPer = Math.Round((nVatAmt * 100) / gAmt, 2);
                            }
                            else
                            {
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).VatPer = 0;
                            }
                        }
                        else
                        {
                            double nVatPer = Math.Round(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble(), 2);
                            if (gAmt != 0 && nVatPer != 0)
                            {
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).VatAmt = Math.Round((gAmt * nVatPer) / 100, 2);
                            }
                            else
                            {
                                ((Models.SaleMst.SaleDet)bindingSourceDet.Current).VatAmt = 0;
                            }
                        }
                    }
                    // Percentage cess applies only when the item has no per-unit cess. With
                    // SpCessPer set, the per-unit CessAmt from the rate-basis step is left as it
                    // is.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCessAmt.Name && nSpCess == 0)
                    {
                        double nCessAmt = grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value.ToDouble();
                        if (nCessAmt != 0 && gAmt != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessPer = Math.Round((nCessAmt * 100) / gAmt, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessPer = 0;
                        }
                    }
                    else if (nSpCess == 0)
                    {
                        double nCessPer = Math.Round(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble(), 2);
                        if (gAmt != 0 && nCessPer != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessAmt = Math.Round((gAmt * nCessPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessAmt = 0;
                        }
                    }
                    // State GST percentages are rounded to 3 places. 837.9 at 9% gives 75.411,
                    // stored as 75.41. An edited amount back-computes the percentage and leaves
                    // FSGstAmt untouched.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double nSGSTAmt = grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble();
                        if (nSGSTAmt != 0 && gAmt != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SGstPer = Math.Round((nSGSTAmt * 100) / gAmt, 3);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        double nSGSTPer = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble(), 3);
                        if (gAmt != 0 && nSGSTPer > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SGstAmt = Math.Round((gAmt * nSGSTPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SGstAmt = 0;
                        }
                        // Free-goods state GST uses the same percentage on the free value, and is
                        // 0 when that value is 0 or the percentage isn't positive.
                        if (FTotalAmt != 0 && nSGSTPer > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FSGstAmt = Math.Round((FTotalAmt * nSGSTPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FSGstAmt = 0;
                        }
                    }
                    // Central GST follows the state GST pattern: the percentage is back-computed
                    // from an edited amount, otherwise the amount and its free-goods part are
                    // derived from the percentage.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double nCGSTAmt = grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble();
                        if (nCGSTAmt != 0 && gAmt != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CGstPer = Math.Round((nCGSTAmt * 100) / gAmt, 3);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double nCGSTPer = Math.Round(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(), 3);
                        if (gAmt != 0 && nCGSTPer > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CGstAmt = Math.Round((gAmt * nCGSTPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CGstAmt = 0;
                        }
                        if (FTotalAmt != 0 && nCGSTPer > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FCGstAmt = Math.Round((FTotalAmt * nCGSTPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FCGstAmt = 0;
                        }
                    }
                    // Inter-state GST follows the same pattern, with its own free-goods amount.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double nIGSTAmt = grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble();
                        if (nIGSTAmt != 0 && gAmt != 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).IGstPer = Math.Round((nIGSTAmt * 100) / gAmt, 3);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double nIGSTPer = Math.Round(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble(), 3);
                        if (gAmt != 0 && nIGSTPer > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).IGstAmt = Math.Round((gAmt * nIGSTPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).IGstAmt = 0;
                        }
                        if (FTotalAmt != 0 && nIGSTPer > 0)
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FIGstAmt = Math.Round((FTotalAmt * nIGSTPer) / 100, 2);
                        }
                        else
                        {
                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FIGstAmt = 0;
                        }
                    }
                    // The same taxable value is stored as both the VAT base and the GST base.
                    grdPurc.CurrentRow.Cells[ColVatGAmt.Name].Value = gAmt;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).VatGAmt = gAmt;
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = gAmt;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GstGAmt = gAmt;
                    // For tax-inclusive rates, gross is amount + add-on − discounts, since tax is
                    // already inside the amount. For exclusive rates, gross also adds VAT, cess,
                    // the three GST parts and the three free-goods GST parts. Both forms read grid
                    // cells, not the model fields just set.
                    double nGAmt = 0;
                    if (lInclusiveVat)
                    {
                        nGAmt = (Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble(), 2));
                    }
                    else
                    {
                        nGAmt = (Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColFSGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColFCGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColFIGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble() - grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble(), 2));
                    }
                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = nGAmt;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GAmt = nGAmt;
                    // Exactly two passes are made; the counter is never reset inside the loop.
                    nLoop = nLoop + 1;
                } while (nLoop < 2);


                // UpdateValues runs once, after both passes have settled the row.
                UpdateValues();

                // The footer call is skipped when e is null, so direct calls with null recalculate
                // the row without it.
                if (e != null)
                {
                    CallFooterTotal();
                }
            }
            }
            #endregion
        #endregion
    }
}
