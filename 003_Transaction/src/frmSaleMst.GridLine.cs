/*
 * Recalculates one sales line each time a cell in the grdPurc line-item grid is validated, writing
 * the results both to grid cells and to the SaleDet object that bindingSourceDet holds as current.
 * The handler first returns early during save or cancel, or when no line is being edited. It then
 * runs checks that only warn (duplicate item, expired batch, short batch balance) and fills in
 * missing batch, expiry, serial and rate-basis values. Next come measured-unit sizes, slab rates,
 * quantity conversions and configured formulas, followed by two passes of amount, discount, tax
 * and gross-amount arithmetic. It ends with UpdateValues, footer totals for real events, and a
 * warning when the gross amount exceeds the MRP value after a rate edit.
 */
using Liabrary;
using System;
using System.Data;
using System.Data.SqlClient;
using static Liabrary.BaseClass;
using static Liabrary.Extension;
using static Liabrary.GlobalVars;
using System.Windows.Forms;
using System.Linq;
using System.Dynamic;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        #region Grid Event
        /// <summary>
        /// Runs for every validated cell. Callers may also pass a null e to force the recalculation
        /// block, because that block accepts e == null and only the CallFooterTotal call at its end
        /// needs a non-null e.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

            // Nothing is recalculated while the Save or Cancel navigator button is checked, so
            // leaving a cell while saving or cancelling neither rewrites the line nor raises
            // message boxes.
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // Requires a current SaleDet and a non-zero nAddEditMode. Every later step casts
            // bindingSourceDet.Current to SaleDet and writes to it.
            if (bindingSourceDet.Current == null || nAddEditMode == 0) { return; }
            if (grdPurc.CurrentRow == null) { return; }

            // The column index is taken once here and drives the column-name tests outside the
            // recalculation block; inside that block, CurrentCell.OwningColumn is read again each
            // time.
            int g = grdPurc.CurrentCell.ColumnIndex;
            {
                // For a read-only item id or item code cell, cboGridItemUpdate is called before
                // any of the checks below run.
                if (grdPurc.CurrentCell.ReadOnly)
                {
                    if (grdPurc.Columns[g].Name == ColItemId.Name || grdPurc.Columns[g].Name == ColItemCode.Name)
                    {
                        cboGridItemUpdate();
                    }
                }
            }

            // The duplicate-item check runs only when lSameItemAlert is set and the item id column
            // was validated. It only shows a warning; the repeated line stays in the grid.
            if (lSameItemAlert)
            {
                if (grdPurc.Columns[g].Name == ColItemId.Name)
                {
                    // With a single row there is no other line to compare against.
                    if (grdPurc.Rows.Count > 1)
                    {
                        int nCurRow = grdPurc.CurrentRow.Index;
                        int nItemId = ToInt32(grdPurc.CurrentCell.Value);

                        // The p.Index != nCurRow test keeps the current row from matching itself;
                        // any other row holding the same item id raises the alert.
                        var oo = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => ToInt32(p.Cells[ColItemId.Name].Value) == nItemId && p.Index != nCurRow).FirstOrDefault();
                        if (oo != null)
                        {
                            MessageBox.Show("This Item already In current transaction", "Alert Message!");
                        }
                    }
                }
            }

            // Editing either the from-date or the to-date recomputes Days. The edited cell is read
            // through EditedFormattedValue because its typed text may not yet be committed to
            // Value, while the other date comes from its stored Value.
            if (grdPurc.Columns[g].Name == ColFDate.Name || grdPurc.Columns[g].Name == ColTDate.Name)
            {
                DateTime fDate = grdPurc.CurrentCell.OwningColumn.Name == ColFDate.Name ? ToDateTime(grdPurc.CurrentCell.EditedFormattedValue) : ToDateTime(grdPurc.CurrentRow.Cells[ColFDate.Name].Value);
                DateTime toDate = grdPurc.CurrentCell.OwningColumn.Name == ColTDate.Name ? ToDateTime(grdPurc.CurrentCell.EditedFormattedValue) : ToDateTime(grdPurc.CurrentRow.Cells[ColTDate.Name].Value);
                // Only years after 2000 count as entered dates, so a blank or default value on
                // either side sets Days to 0 instead of producing a huge difference.
                if (fDate.Year > 2000)
                {
                    if (ToDateTime(toDate).Year > 2000)
                    {
                        // Days is the whole-day difference: 1 March to 11 March gives 10, and a
                        // to-date earlier than the from-date gives a negative count.
                        int nDays = (toDate - fDate).Days;
                        grdPurc.CurrentRow.Cells[ColDays.Name].Value = nDays;
                        ((SaleDet)bindingSourceDet.Current).Days = nDays;
                        grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                    }
                    else
                    {
                        grdPurc.CurrentRow.Cells[ColDays.Name].Value = 0;
                        ((SaleDet)bindingSourceDet.Current).Days = 0;
                    }
                }
                else
                {
                    grdPurc.CurrentRow.Cells[ColDays.Name].Value = 0;
                    ((SaleDet)bindingSourceDet.Current).Days = 0;
                }
                // The row is repainted on every path, so the cleared Days value shows too.
                grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
            }

            // Expiry text is read as MM/YY: the first two characters are the month and the two
            // characters from index 3 are the year, so the separator is expected at index 2.
            if (grdPurc.Columns[g].Name == ColExpDt.Name && Tostring(grdPurc.CurrentRow.Cells[ColExpDt.Name].Value).Trim() != "")
            {
                string strExpiryDate = Tostring(grdPurc.CurrentRow.Cells[ColExpDt.Name].Value).Trim();
                int nMM = strExpiryDate.Length > 1 ? ToInt32(Tostring(strExpiryDate).Trim().Substring(0, 2)) : 0;

                // The year is read only when the text is longer than four characters; shorter text
                // raises no alert.
                if (strExpiryDate.Length > 4)
                {
                    // The two-digit year gets a 20 prefix, so 24 becomes 2024; the test below
                    // needs both a non-zero month and a year after 2000.
                    int nYY = ToInt32("20" + Tostring(strExpiryDate).Trim().Substring(3, 2));
                    if (nMM > 0 && nYY > 2000)
                    {
                        // The comparison date is the first day of the month after the expiry
                        // month, so a batch expiring in a month stays usable through that month's
                        // last day. December rolls over: 12/24 becomes month 1 of 2025.
                        if (nMM == 12)
                        {
                            nMM = 1;
                            nYY = nYY + 1;
                        }
                        else
                        {
                            nMM = nMM + 1;
                        }
                        // Built as 01/MM/YYYY with the month padded to two digits, so 03/25
                        // becomes 01/04/2025, then compared with the invoice date in txtInvDt.
                        DateTime aa = ToDateTime("01" + "/" + Tostring(nMM).Trim().PadLeft(2, '0') + "/" + Tostring(nYY).Trim());
                        int result = DateTime.Compare(aa, ToDateTime(txtInvDt.Text));
                        // DateTime.Compare gives zero or less when that first day falls on or
                        // before the invoice date, so the alert appears for a batch already past
                        // expiry on the invoice date. Entry is not stopped.
                        if (result < 1)
                        {
                            MessageBox.Show("Expiry date is " + strExpiryDate, "Expiry date alert");
                        }
                    }
                }
            }

            // The recalculation block runs when called with a null e, while the cell is still in
            // edit mode, or when a read-only cell of the custom combo column type is validated.
            // Otherwise only the warnings above and the MRP check below apply.
            if (e == null || grdPurc.IsCurrentCellInEditMode || grdPurc.CurrentCell.ReadOnly && (grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn)))
            {
                // A batch number is looked up from typed text only while the lot cell is in edit
                // mode with its list closed, which means the user typed a lot number rather than
                // picking one.
                if (grdPurc.IsCurrentCellInEditMode && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name && ColLotId.OpenList == false)
                {
                    string lotNo = Tostring(grdPurc.CurrentCell.EditedFormattedValue).Trim();

                    if (lotNo != "")
                    {
                        // The loop lets the same lookup run again through continue after a new lot
                        // is inserted, and this time it finds the new LotId. It ends when the lot
                        // is found or when the user declines to add it.
                        while (true)
                        {
                            using (DataTable dt1 = new DataTable())
                            {
                                // Lot numbers are matched exactly against LotMst in the database
                                // named by gComDatabase, with the typed text formatted by v2c as a
                                // character value.
                                string strQry = "Select isnull(LotId,0) LotId from " + gComDatabase + ".dbo.LotMst where isnull(LotNo,'') = " + BaseClass.v2c(lotNo, "C");
                                BaseClass.FillTable(dt1, strQry);
                                if (dt1.Rows.Count == 0)
                                {
                                    // Any answer other than Yes leaves the loop and keeps the
                                    // line's current LotId.
                                    if (MessageBox.Show(this, "Batch Not found.\nAdd In Master ?", "Alert Box", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                    {
                                        break;
                                    }
                                    // Only LotNo is inserted; the generated LotId is read back by
                                    // a second query on the same number.
                                    string strupdate = "Insert into " + gComDatabase + ".dbo.LotMst(LotNo) Values(" + BaseClass.v2c(lotNo, "C") + ")";
                                    BaseClass.ExecuteSQL(strupdate);
                                    using (DataTable dtUpdateNew = new DataTable())
                                    {
                                        string strUpNewQry = "Select isnull(LotId,0) LotId from " + gComDatabase + ".dbo.LotMst Where isnull(LotNo,'') = " + BaseClass.v2c(lotNo, "C");
                                        BaseClass.FillTable(dtUpdateNew, strUpNewQry);

                                        if (dtUpdateNew.Rows.Count > 0)
                                        {
                                            // The new LotId is passed to BaseClass.UpdateInCurrent
                                            // along with the table and key names.
                                            BaseClass.UpdateInCurrent("LotMst", "LotId", ToInt32(dtUpdateNew.Rows[0]["LotId"]));
                                        }
                                    }
                                    var oo = new UnitOfWork();
                                    // Refills the lot combo column so the newly inserted lot is
                                    // among its items before the lookup repeats.
                                    oo.FillCombo(null, ColLotId, null, null, null);
                                    continue;
                                }
                                else
                                {
                                    // A LotId of 0 from the isnull fallback is not written, so the
                                    // line keeps whatever lot it had.
                                    if (ToInt32(dt1.Rows[0]["LotId"]) > 0)
                                    {
                                        ((SaleDet)bindingSourceDet.Current).LotId = ToInt32(dt1.Rows[0]["LotId"]);
                                    }
                                }
                            }
                            // Reached after a lookup that found the lot; without this break the
                            // loop would query again forever.
                            break;
                        }
                    }

                    // When item, sub-group and lot are all set but expiry is blank, the expiry is
                    // copied from a purchase line with the same three ids in the current-year
                    // database. If several purchase lines match, the first row returned is used.
                    if (ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && ToInt32(grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value) > 0 && ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value) > 0
                        && Tostring(grdPurc.CurrentRow.Cells[ColExpDt.Name].Value).Trim() == "") // Picking batch date
                    {
                        using (DataTable dtBatchExpDt = new DataTable())
                        {
                            string strQ = "Select isnull(ExpDt,'') ExpDt from " + gCurDatabase + ".dbo.PurcDet " +
                                "Where isnull(ItemId,0) = " + ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value).ToString() + " And isnull(ItemSubGrpId,0) = " + ToInt32(grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value).ToString() + " And isnull(LotId,0) = " + ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value).ToString();
                            BaseClass.FillTable(dtBatchExpDt, strQ);

                            // If no purchase line matches, expiry stays blank, and the lot-master
                            // fallback below can still fill it.
                            if (dtBatchExpDt.Rows.Count > 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).ExpDt = Tostring(dtBatchExpDt.Rows[0]["ExpDt"]).Trim();
                                grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = Tostring(dtBatchExpDt.Rows[0]["ExpDt"]).Trim();
                            }
                        }
                    }
                    // Second fallback: when expiry is still blank and package date is blank as
                    // well, both come from the lot master in gComDatabase, where lots are looked
                    // up and added above. Each is copied only when the stored value is non-empty,
                    // so a blank from the master does not replace anything.
                    if (ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value) > 0 && Tostring(grdPurc.CurrentRow.Cells[ColExpDt.Name].Value).Trim() == "" && Tostring(grdPurc.CurrentRow.Cells[ColPkgDt.Name].Value).Trim() == "")
                    {
                        using (DataTable dtLotExpDt = new DataTable())
                        {
                            string strQ1 = "Select isnull(ExpDt,'') ExpDt,isnull(PkgDt,'') PkgDt from " + gComDatabase + ".dbo.LotMst " +
                                "Where isnull(LotId,0) = " + ToInt32(grdPurc.CurrentRow.Cells[ColLotId.Name].Value).ToString();
                            BaseClass.FillTable(dtLotExpDt, strQ1);
                            if (dtLotExpDt.Rows.Count > 0)
                            {
                                if (Tostring(dtLotExpDt.Rows[0]["ExpDt"]) != "")
                                {
                                    ((SaleDet)bindingSourceDet.Current).ExpDt = Tostring(dtLotExpDt.Rows[0]["ExpDt"]).Trim();
                                    grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = Tostring(dtLotExpDt.Rows[0]["ExpDt"]).Trim();
                                }
                                if (Tostring(dtLotExpDt.Rows[0]["PkgDt"]) != "")
                                {
                                    ((SaleDet)bindingSourceDet.Current).PkgDt = Tostring(dtLotExpDt.Rows[0]["PkgDt"]).Trim();
                                    grdPurc.CurrentRow.Cells[ColPkgDt.Name].Value = Tostring(dtLotExpDt.Rows[0]["PkgDt"]).Trim();
                                }
                            }
                        }
                    }
                }

                // An item line with no rate basis gets the default one. The stored text is the
                // header of the column named by grdPurc.m_DefRateAppName, and the amount step
                // below matches this text against the RateApp list to find its FldName.
                if (ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0 && Tostring(grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue).Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    ((SaleDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                }

                // Serial numbers are one-based row positions and are assigned only when the line
                // has none, so a line that already has a number keeps it even if its row position
                // changes.
                if (ToInt32(grdPurc.CurrentRow.Cells[ColSrNo.Name].Value) == 0)
                {
                    ((SaleDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                }

                // Type codes L, I, C, S, P and G pick a measured-unit formula that fills Box.
                // FCase, FBox and FPcs are read as length, width and thickness, and PCase is read
                // as the quantity.
                string strType = Tostring(grdPurc.CurrentRow.Cells[ColType.Name].Value).Trim().ToUpper();
                if (strType == "L" || strType == "I" || strType == "C" || strType == "S" || strType == "P" || strType == "G")
                {
                    double nFLength = ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                    double nFWidth = ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                    double nFThick = ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);
                    double nFQty = ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);
                    double nFPDKg = 0;

                    // L, I, P and G need all four inputs to be positive, and each result is
                    // rounded to three decimals. Example for L: 12 × 6 × 2 / 144 × 10 = 10.000.
                    if (nFLength > 0 && nFWidth > 0 && nFThick > 0 && nFQty > 0)
                    {
                        if (strType == "L")
                        {
                            nFPDKg = Math.Round((nFLength * nFWidth * nFThick) / 144 * nFQty, 3);
                        }
                        else if (strType == "I")
                        {
                            nFPDKg = Math.Round((nFLength * nFWidth * nFThick) / 1728 * nFQty, 3);
                        }
                        else if (strType == "P")
                        {
                            nFPDKg = Math.Round(nFLength * nFWidth * nFThick * 0.00000785 * nFQty, 3);
                        }
                        else if (strType == "G")
                        {
                            nFPDKg = Math.Round((nFLength * nFWidth * nFThick) / 3125000 * nFQty, 3);
                        }
                    }
                    else if (nFLength > 0 && nFThick > 0 && nFQty > 0)
                    {
                        // C and S use only length, thickness and quantity. Example for C: 32.8 /
                        // 3.28 / 12 × 6 × 2 = 10.000.
                        if (strType == "C")
                        {
                            nFPDKg = Math.Round(nFLength / 3.28 / 12 * nFThick * nFQty, 3);
                        }
                        else if (strType == "S")
                        {
                            // S uses the length squared: 10 × 10 × 0.0019 / 12 × 6 × 1 = 0.095.
                            nFPDKg = Math.Round(nFLength * nFLength * 0.0019 / 12 * nFThick * nFQty, 3);
                        }
                    }
                    // Box is overwritten for every measured type, so when dimensions are missing
                    // it resets to 0 instead of keeping an older value.
                    grdPurc.CurrentRow.Cells[ColBox.Name].Value = nFPDKg;
                    ((SaleDet)bindingSourceDet.Current).Box = nFPDKg;
                }

                // A positive piece count triggers the batch-balance warning, the free-scheme
                // calculation and the slab-rate lookup.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name && ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0)
                {
                    // Scheme inputs come from the line. ScmFreePcs is the free count per
                    // ScmOnSalePcs sold in the formula below, and ScmOnSalePcs is truncated to an
                    // integer.
                    double nQty = ToDouble(((SaleDet)bindingSourceDet.Current).ScmFreePcs);
                    double nVolume = ToInt32(((SaleDet)bindingSourceDet.Current).ScmOnSalePcs);
                    double nPcs = ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value);

                    // The warning shows only when the lot and sub-group columns are visible. The
                    // count is compared with the form's nBalPcs, and entry continues after the
                    // message.
                    if (nPcs > nBalPcs && ColLotId.Visible && ColItemSubGrpId.Visible)
                    {
                        MessageBox.Show("Balance Pcs is not Sufficient from selected Batch.");
                    }
                    if (nQty > 0 && nPcs > 0)
                    {
                        // Free pieces are whole units: 25 pieces at 1 free per 10 gives 2.5, which
                        // is rounded to two places and then floored to 2.
                        double nFPcs = ToDouble(Math.Floor(Math.Round(nPcs * nQty / nVolume, 2)));
                        ((SaleDet)bindingSourceDet.Current).FPcs = nFPcs;
                    }

                    int nItemId = ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                    if (nItemId > 0)
                    {
                        using (DataTable dtItemFormula = new DataTable())
                        {
                            double nSRate = 0;
                            // Slab rates come from ItemOtherDet rows dated on or before the
                            // invoice date, ordered by their upper quantity Qty. DiscPer is read
                            // as the wholesale rate WRate, and MinQty is a placeholder filled in
                            // below.
                            string strFQry = "Select isnull(sRate,0) sRate,isnull(DiscPer,0) WRate, " +
                                "0.000 as MinQty,isnull(Qty,0) Qty,Date from " + gCurDatabase + ".dbo.ItemOtherDet where isnull(ItemId,0) = " + nItemId.ToString() + " And convert(date,Date,106) <= " +
                                BaseClass.v2c(Tostring(txtInvDt.Text), "D") + " order by isnull(Qty,0)";
                            BaseClass.FillTable(dtItemFormula, strFQry);

                            double nwMin = 0;
                            // Each slab starts one above the previous slab's Qty, so upper limits
                            // of 10, 50 and 100 become the ranges 1–10, 11–50 and 51–100.
                            foreach (DataRow irow in dtItemFormula.Rows)
                            {
                                irow["MinQty"] = nwMin + 1;
                                nwMin = ToDouble(irow["Qty"]);
                            }
                            // Sorting the view newest-first makes DefaultView[0] the latest slab
                            // whose range covers the count. The underlying Rows stay in Qty order.
                            dtItemFormula.DefaultView.Sort = "Date desc";

                            if (dtItemFormula.Rows.Count > 0)
                            {
                                // Filters for a slab containing nPcs; with the ranges above, 30
                                // pieces selects 11–50.
                                dtItemFormula.DefaultView.RowFilter = "MinQty <= " + nPcs.ToString() + " And Qty >= " + nPcs.ToString();
                                DataRowView dtAccData = (cboAccId.SelectedItem as DataRowView);

                                if (dtItemFormula.DefaultView.Count > 0)
                                {
                                    // A customer whose account category is WHOLESALER gets the
                                    // WRate column; anyone else, including when no account is
                                    // selected, gets sRate.
                                    if (dtAccData != null && Tostring(dtAccData["CategoryType"]).Trim().ToUpper() == "WHOLESALER")
                                        nSRate = ToDouble(dtItemFormula.DefaultView[0]["WRate"]);
                                    else
                                        nSRate = ToDouble(dtItemFormula.DefaultView[0]["sRate"]);
                                }
                                else
                                {
                                    // When no slab covers the count, such as 150 against a top
                                    // limit of 100, the last row in Qty order (the highest slab)
                                    // supplies the rate.
                                    int nCnt = dtItemFormula.Rows.Count - 1;
                                    if (dtAccData != null && Tostring(dtAccData["CategoryType"]).Trim().ToUpper() == "WHOLESALER")
                                        nSRate = ToDouble(dtItemFormula.Rows[nCnt]["WRate"]);
                                    else
                                        nSRate = ToDouble(dtItemFormula.Rows[nCnt]["sRate"]);
                                }

                                // A selected agent with a positive CommPer raises the rate by that
                                // percentage, rounded to four places: 100 at 5% becomes 105.
                                double nCommPer = 0;
                                DataRowView dtAccDataA = (cboAgentId.SelectedItem as DataRowView);
                                if (dtAccDataA != null)
                                {
                                    nCommPer = ToDouble(dtAccDataA["CommPer"]);
                                }

                                if (nCommPer > 0)
                                {
                                    nSRate = Math.Round((nSRate + (nCommPer * nSRate / 100)), 4);
                                }

                                // Only the grid cell receives the slab rate; the amount step below
                                // reads the rate back from this cell.
                                grdPurc.CurrentRow.Cells[ColRate.Name].Value = nSRate;
                            }
                        }
                    }
                }
                // Editing the case count sets pieces to PCase × PackPer at six decimals, e.g. 3 ×
                // 12 = 36. Both lPackRevCal settings compute the same value here, and a zero case
                // count leaves Pcs as it was.
                if (grdPurc.CurrentCell.OwningColumn.Name == colPCase.Name)
                {
                    if (lPackRevCal)
                    {
                        if (ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                            ((SaleDet)bindingSourceDet.Current).Pcs = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                        }
                    }
                    else
                    {
                        if (ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                            ((SaleDet)bindingSourceDet.Current).Pcs = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                        }
                    }
                }
                // Editing the pack size recomputes pieces the same way; a zero PackPer leaves Pcs
                // unchanged.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPackPer.Name)
                {
                    if (lPackRevCal)
                    {
                        if (ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                            ((SaleDet)bindingSourceDet.Current).Pcs = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                        }
                    }
                    else
                    {
                        if (ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                            ((SaleDet)bindingSourceDet.Current).Pcs = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                        }
                    }
                }
                // Editing pieces updates the other quantity fields, depending on which columns are
                // visible and on lPackRevCal.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name)
                {
                    // With case, expiry and package-date columns all visible, lPackRevCal derives
                    // PackPer = Pcs / PCase, e.g. 36 / 3 = 12. Otherwise Pcs is recomputed as
                    // PCase × PackPer, which replaces the typed count whenever a case count
                    // exists.
                    if (colPCase.Visible && ColExpDt.Visible && ColPkgDt.Visible)
                    {
                        if (ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0)
                        {
                            if (lPackRevCal)
                            {
                                if (ColPackPer.Visible && ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                                {
                                    grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value), 6);
                                    ((SaleDet)bindingSourceDet.Current).PackPer = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value), 6);
                                }
                            }
                            else
                            {
                                if (ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                                {
                                    grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                                    ((SaleDet)bindingSourceDet.Current).Pcs = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                                }
                            }
                        }
                    }
                    else if (colPCase.Visible && ColExpDt.Visible)
                    {
                        // With case and expiry visible but package date hidden, the case count is
                        // derived instead: PCase = Pcs / PackPer, e.g. 36 / 12 = 3.
                        if (ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value) > 0)
                        {
                            grdPurc.CurrentRow.Cells[colPCase.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                            ((SaleDet)bindingSourceDet.Current).PCase = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                        }
                    }
                    else if (ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0 && ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) > 0)
                    {
                        // Otherwise, when Box is positive, PackPer becomes pieces per box: 40 / 8
                        // = 5.
                        grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value), 6);
                        ((SaleDet)bindingSourceDet.Current).PackPer = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value), 6);
                    }
                    else if (ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) > 0)
                    {
                        // The last case repeats the first rule: PackPer = Pcs / PCase under
                        // lPackRevCal, and Pcs = PCase × PackPer otherwise.
                        if (lPackRevCal)
                        {
                            if (ColPackPer.Visible && ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                            {
                                grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value), 6);
                                ((SaleDet)bindingSourceDet.Current).PackPer = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value), 6);
                            }
                        }
                        else
                        {
                            if (ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                            {
                                grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                                ((SaleDet)bindingSourceDet.Current).Pcs = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColPackPer.Name].Value), 6);
                            }
                        }
                    }
                }

                // The item factors default to 0, so the net-piece values and net-piece-based
                // amounts below use 0 multipliers when no item is selected.
                double nPcsGstPer = 0, nSpCessPer = 0, nPcsPerBox = 0, nBoxPerCase = 0;
                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 && ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0)
                {
                    int nItemId = ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                    DataGridViewComboBoxCell atc = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                    DataRowView row = null;
                    try
                    {
                        // SingleOrDefault throws when the combo list holds the item more than
                        // once; the catch then takes the first match, so a repeated list row still
                        // resolves.
                        row = atc.Items.Cast<DataRowView>().Where(p => ToInt32(p.Row["ItemId"]) == nItemId).SingleOrDefault();
                    }
                    catch (Exception ex)
                    {
                        row = atc.Items.Cast<DataRowView>().Where(p => ToInt32(p.Row["ItemId"]) == nItemId).FirstOrDefault();
                    }
                    if (row != null)
                    {
                        // The NetPcs and PcsPerBox columns of the item's list row are used as the
                        // case and box multipliers for net pieces. SpCessPer is the per-unit
                        // special cess, which later switches off percentage cess.
                        nPcsPerBox = ToDouble(row["NetPcs"]);
                        nBoxPerCase = ToDouble(row["PcsPerBox"]);
                        nPcsGstPer = ToDouble(row["BoxPerCase"]);
                        nSpCessPer = ToDouble(row["SpCessPer"]);
                    }
                }

                string aaa2 = "";
                if (grdPurc.CurrentCell != null)
                {
                    aaa2 = grdPurc.CurrentCell.OwningColumn.Name;
                }

                // Net pieces are refreshed only when ColNetPcs is visible and the validated column
                // is one of the item or quantity columns listed.
                if (aaa2 != "" && ColNetPcs.Visible)
                {
                    if (aaa2 == colPCase.Name || aaa2 == ColItemCode.Name || aaa2 == ColItemId.Name || aaa2 == ColBox.Name || aaa2 == ColPcs.Name || aaa2 == ColFBox.Name || aaa2 == ColFCase.Name || aaa2 == ColFPcs.Name)
                    {
                        double aaa21 = ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);
                        double aaa22 = ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value);
                        double aaa23 = ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                        double aaa24 = ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                        double aaa25 = ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value);
                        double aaa26 = ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);

                        // Runs only when the type column is hidden. NetPcs = case multiplier ×
                        // PCase + box multiplier × Box + Pcs, e.g. 24 × 2 + 6 × 3 + 5 = 71,
                        // rounded to two places.
                        if (!ColType.Visible)
                        {
                            grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round(((nPcsPerBox * aaa21) + (nBoxPerCase * aaa22) + aaa25), 2);
                            ((SaleDet)bindingSourceDet.Current).NetPcs = Math.Round(((nPcsPerBox * aaa21) + (nBoxPerCase * aaa22) + aaa25), 2);

                            // FNetPcs is computed the same way from the F columns, when any free
                            // quantity is positive or FNetPcs already holds a value.
                            if (aaa23 > 0 || aaa24 > 0 || aaa26 > 0 || ToDouble(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value) != 0)
                            {
                                grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round(((nPcsPerBox * aaa23) + (nBoxPerCase * aaa24) + aaa26), 2);
                                ((SaleDet)bindingSourceDet.Current).FNetPcs = Math.Round(((nPcsPerBox * aaa23) + (nBoxPerCase * aaa24) + aaa26), 2);
                            }
                        }
                    }
                }

                // StrCol records the target column of any formula written as NOCHANGE; the VAT and
                // cess steps below check it to skip their usual logic for that column.
                string StrCol = "";
                int a3 = 0;
                // The body runs twice, so formulas and totals that read cells written later in the
                // first pass, such as amounts, taxes and GAmt, see those values on the second
                // pass.
                do
                {
                    // Each aFormulas entry holds a target column name in Item1 and a formula in
                    // Item3, whose #Name# tokens refer to form text boxes or cells of the current
                    // row.
                    foreach (Tuple<string, string, string> row in aFormulas)
                    {
                        string strFormula = row.Item3.Trim();
                        while (true)
                        {
                            // Tokens are replaced one at a time until Between finds no more text
                            // between # marks.
                            string strCurCol = Extension.Between(strFormula, "#", "#").Trim();
                            if (strCurCol == "")
                            {
                                break;
                            }
                            string sVal = "";
                            // Names beginning with txt are read from a form text box; any other
                            // name is read from the current row's cell of that name. Both are
                            // turned into six-decimal strings before substitution.
                            if (Extension.Left(strCurCol, 3) == "txt")
                            {
                                sVal = ToDouble(((Liabrary.ZalverioTextBox)base.Controls[strCurCol]).Text).ToString("0.000000");
                            }
                            else
                            {
                                sVal = ToDouble(grdPurc.CurrentRow.Cells[strCurCol].Value).ToString("0.000000");
                            }
                            // Replace swaps every occurrence of the token, so a column used twice
                            // in one formula is handled in one step.
                            strFormula = strFormula.Replace("#" + strCurCol + "#", sVal);

                        }
                        // Columns formatted N0 are always evaluated. Any other column is evaluated
                        // unless its formula is the literal NOCHANGE, which only records the
                        // column in StrCol.
                        if (Tostring(grdPurc.Columns[row.Item1].DefaultCellStyle.Format).Trim() == "N0")
                        {
                            double atc = ToDouble(BaseClass.Evaluate(strFormula, false));
                            grdPurc.CurrentRow.Cells[row.Item1].Value = atc;
                        }
                        else if (strFormula != "NOCHANGE")
                        {
                            double atc = ToDouble(BaseClass.Evaluate(strFormula, false));
                            grdPurc.CurrentRow.Cells[row.Item1].Value = atc;
                        }
                        else if (strFormula == "NOCHANGE")
                        {
                            StrCol = row.Item1;
                        }
                    }

                    // The line's rate-basis text is matched case-insensitively against the RateApp
                    // list. The matched row's FldName names the quantity column the rate is
                    // charged on.
                    string RateApp = Tostring(grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value).Trim();
                    DataGridViewComboBoxCell rateAppCell = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    DataRowView row1 = rateAppCell.Items.Cast<DataRowView>().Where(p => Tostring(p.Row["RateApp"]).Trim().ToUpper() == RateApp.ToUpper()).SingleOrDefault();
                    double nAmt = 0;
                    if (row1 != null)
                    {
                        string fldName = Tostring(row1["FldName"]).Trim().ToUpper();
                        // A rate can cover several units: with ColRatePerUnit visible, the line's
                        // RatePerUnit divides the quantity, and 0 is treated as 1 so the quantity
                        // is never divided by zero.
                        double nPcsPerUnit = 1;

                        if (ColRatePerUnit.Visible)
                        {
                            nPcsPerUnit = ToDouble(((SaleDet)bindingSourceDet.Current).RatePerUnit);
                        }
                        if (nPcsPerUnit == 0)
                        {
                            nPcsPerUnit = 1;
                        }

                        double nRate = ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value);

                        // The item's special per-unit cess becomes CessAmt = cess × quantity in
                        // whichever branch below matches.
                        int nItemId = ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                        double nItemSpCessPer = 0;
                        if (nItemId > 0)
                        {
                            DataGridViewComboBoxCell atc = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                            DataRowView tt2 = null;
                            try
                            {
                                tt2 = atc.Items.Cast<DataRowView>().Where(p => ToInt32(p.Row["ItemId"]) == nItemId).SingleOrDefault();
                            }
                            catch (Exception ex)
                            {
                                tt2 = atc.Items.Cast<DataRowView>().Where(p => ToInt32(p.Row["ItemId"]) == nItemId).FirstOrDefault();
                            }
                            if (tt2 != null)
                            {
                                nItemSpCessPer = ToDouble(tt2["SpCessPer"]);
                            }
                        }

                        // Case basis: Amt = PCase / per-unit × Rate, and the F amount uses FCase
                        // instead.
                        if (fldName == colPCase.Name.ToUpper() && ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).RateAppOnField = Tostring(colPCase.DataPropertyName);
                            nAmt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            ((SaleDet)bindingSourceDet.Current).Amt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            if (nItemSpCessPer > 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).CessAmt = Math.Round((nItemSpCessPer * ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value)), 2);
                            }
                            // With NetPcs visible, the amount is replaced by Rate / case
                            // multiplier × NetPcs, e.g. 240 / 24 × 71 = 710.
                            if (ColNetPcs.Visible && nPcsPerBox != 0 && nRate != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(((nRate / nPcsPerBox) * ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value)), 2);
                                ((SaleDet)bindingSourceDet.Current).Amt = Math.Round(((nRate / nPcsPerBox) * ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value)), 2);
                            }
                        }
                        else if (fldName == ColBox.Name.ToUpper() && ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) > 0)
                        {
                            // Box basis: the amount cell gets Box / per-unit × Rate, and the F
                            // amount uses FBox.
                            if (nItemSpCessPer > 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).CessAmt = Math.Round((nItemSpCessPer * ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value)), 2);
                            }
                            ((SaleDet)bindingSourceDet.Current).RateAppOnField = Tostring(ColBox.DataPropertyName).Trim();
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            nAmt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            // With NetPcs visible and a non-zero box multiplier, Rate / box
                            // multiplier × NetPcs replaces that amount.
                            if (ColNetPcs.Visible && nRate != 0 && nBoxPerCase != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(((nRate / nBoxPerCase) * ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value)), 2);
                                ((SaleDet)bindingSourceDet.Current).Amt = Math.Round(((nRate / nBoxPerCase) * ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value)), 2);
                            }
                        }
                        else if (fldName == ColPcs.Name.ToUpper() && ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) != 0)
                        {
                            // Piece basis, taken for any non-zero count, including negative ones:
                            // Amt = Pcs / per-unit × Rate, e.g. 36 / 12 × 120 = 360. The F amount
                            // uses FPcs.
                            if (nItemSpCessPer > 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).CessAmt = Math.Round((nItemSpCessPer * ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value)), 2);
                            }
                            ((SaleDet)bindingSourceDet.Current).RateAppOnField = Tostring(ColPcs.DataPropertyName).Trim();
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            ((SaleDet)bindingSourceDet.Current).Amt = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                            nAmt = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value), 2);
                        }
                        else if (fldName == ColNetPcs.Name.ToUpper() && ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value) > 0)
                        {
                            // Net-piece basis: Amt = NetPcs / per-unit × Rate, and the F amount
                            // uses FNetPcs.
                            if (nItemSpCessPer > 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).CessAmt = Math.Round((nItemSpCessPer * ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value)), 2);
                            }
                            ((SaleDet)bindingSourceDet.Current).RateAppOnField = Tostring(ColNetPcs.DataPropertyName).Trim();
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            ((SaleDet)bindingSourceDet.Current).Amt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value) / nPcsPerUnit * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                            nAmt = Math.Round(((ToDouble(grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value) / nPcsPerUnit) * ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value)), 2);
                        }
                    }

                    // From here on, the amount cell is the base for the add-on, discount and tax
                    // steps. FAmt keeps the F amount from the matching branch, or 0 when no branch
                    // matched.
                    double nAmt1 = ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value);
                    ((SaleDet)bindingSourceDet.Current).Amt = nAmt1;
                    ((SaleDet)bindingSourceDet.Current).FAmt = nAmt;

                    // Each add or discount pair works both ways: editing the amount derives the
                    // percentage, and editing any other column derives the amount from the stored
                    // percentage. Example: Amt 1000 with AddPer 2 gives AddAmt 20, and typing
                    // AddAmt 20 gives AddPer 2.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColAddAmt.Name)
                    {
                        double atc1 = ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value);
                        if (atc1 > 0 && nAmt1 > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).AddPer = ToDouble(Math.Round(atc1 * 100 / nAmt1, 2));
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).AddPer = 0;
                        }
                    }
                    else
                    {
                        // The add-on amount is derived only when both the amount and the
                        // percentage are positive; otherwise it is 0.
                        double atc = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColAddPer.Name].Value), 2);
                        if (nAmt1 > 0 && atc > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).AddAmt = Math.Round((nAmt1 * atc / 100), 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).AddAmt = 0;
                        }
                    }

                    // Discount percentages keep five decimals; 10% of 1000 gives DiscAmt 100.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDiscAmt.Name)
                    {
                        double atc1 = ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value);
                        if (atc1 != 0 && nAmt1 != 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).DiscPer = ToDouble(Math.Round(atc1 * 100 / nAmt1, 5));
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).DiscPer = 0;
                        }
                    }
                    else
                    {
                        double atc = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value), 5);
                        if (nAmt1 != 0 && atc != 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).DiscAmt = Math.Round((nAmt1 * atc / 100), 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).DiscAmt = 0;
                        }
                    }

                    // Disc1 applies to what remains after the first discount: 5% of 900 gives 45.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                    {
                        double atc1 = ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value);
                        if (atc1 != 0 && nAmt1 != ToDouble(((SaleDet)bindingSourceDet.Current).DiscAmt))
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc1Per = ToDouble(Math.Round(atc1 * 100 / (nAmt1 - ToDouble(((SaleDet)bindingSourceDet.Current).DiscAmt)), 5));
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc1Per = 0;
                        }
                    }
                    else
                    {
                        double atc = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value), 5);
                        if (nAmt1 != 0 && atc != 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc1Amt = Math.Round(((nAmt1 - ToDouble(((SaleDet)bindingSourceDet.Current).DiscAmt)) * atc / 100), 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc1Amt = 0;
                        }
                    }

                    // Disc2 applies after both earlier discounts: 2% of 855 gives 17.10.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Amt.Name)
                    {
                        double atc1 = ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value);
                        if (atc1 != 0 && nAmt1 != (ToDouble(((SaleDet)bindingSourceDet.Current).DiscAmt) + ToDouble(((SaleDet)bindingSourceDet.Current).Disc1Amt)))
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc2Per = ToDouble(Math.Round(atc1 * 100 / (nAmt1 - (ToDouble(((SaleDet)bindingSourceDet.Current).DiscAmt) + ToDouble(((SaleDet)bindingSourceDet.Current).Disc1Amt))), 5));
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc2Per = 0;
                        }
                    }
                    else
                    {
                        double atc = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Per.Name].Value), 5);
                        if (nAmt1 != 0 && atc != 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc2Amt = Math.Round(((nAmt1 - (ToDouble(((SaleDet)bindingSourceDet.Current).DiscAmt) + ToDouble(((SaleDet)bindingSourceDet.Current).Disc1Amt))) * atc / 100), 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc2Amt = 0;
                        }
                    }

                    // With IsRSP set to Y, the taxable value comes from MRP with GST taken out:
                    // NetPcs × Mrp / ((SGst + CGst + IGst + 100) / 100), e.g. 10 × 118 / 1.18 =
                    // 1000. Add-ons and discounts are not used here.
                    if (IsRSP == "Y")
                    {
                        nAmt1 = Math.Round(ToDouble(((SaleDet)bindingSourceDet.Current).NetPcs), 3) * (Math.Round(ToDouble(((SaleDet)bindingSourceDet.Current).Mrp), 3) /
                            ((Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 3) + Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 3) +
                            Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 3) + 100) / 100));
                    }
                    else
                    {
                        // Otherwise taxable = Amt + AddAmt − (DiscAmt + Disc1Amt + Disc2Amt), e.g.
                        // 1000 + 20 − 162.10 = 857.90.
                        nAmt1 = Math.Round(nAmt1 + ToDouble(((SaleDet)bindingSourceDet.Current).AddAmt) - (ToDouble(((SaleDet)bindingSourceDet.Current).DiscAmt) + ToDouble(((SaleDet)bindingSourceDet.Current).Disc1Amt) + ToDouble(((SaleDet)bindingSourceDet.Current).Disc2Amt)), 2);
                    }

                    // The free-goods amount is taxed only when lFreePcsGst is on and textFreePcs
                    // is not N. Otherwise it is zeroed, and the free GST amounts below come out as
                    // 0.
                    if (!lFreePcsGst || Tostring(textFreePcs.Text).Trim().ToUpper() == "N")
                    {
                        nAmt = 0;
                    }

                    //Inclusive Billing Start
                    string xVATYPE = "";
                    // A selected book whose RdUrd value is INCLUSIVE, or the lInclusiveVat
                    // setting, marks entered amounts as including tax.
                    DataRowView rowView12 = (cboBookId.SelectedItem as DataRowView);
                    if (rowView12 != null)
                    {
                        xVATYPE = Tostring(rowView12["RdUrd"]).Trim().ToUpper();
                    }

                    if (lInclusiveVat || xVATYPE == "INCLUSIVE")
                    {
                        // Tax is taken out of the amount only when the taxable value is positive.
                        if (nAmt1 > 0)
                        {
                            double nFac2 = 0;
                            // Without petrol cess, VAT and cess come out together through one
                            // factor: 1060 with VAT 5 and cess 1 uses 1.06
                            // and gives 1000.
                            if (!lPetrolCess)
                            {
                                nFac2 = (100 + ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value) + ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value)) / 100;
                                nAmt1 = Math.Round(nAmt1 / nFac2, 2);
                            }
                            else
                            {
                                // With petrol cess, the two are removed one after the other at
                                // four decimals, cess first and then VAT: 1275 / 1.02 = 1250, then
                                // 1250 / 1.25 = 1000. This matches the cess-on-VAT base used
                                // below.
                                nFac2 = Math.Round((100 + ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value)) / 100, 4);
                                nAmt1 = Math.Round(nAmt1 / nFac2, 4);
                                nFac2 = Math.Round((100 + ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value)) / 100, 4);
                                nAmt1 = Math.Round(nAmt1 / nFac2, 4);
                            }
                            // GST is removed last, whenever any GST rate is set: 1180 at 18% gives
                            // 1000. The free amount is divided by the same GST factor, but not by
                            // the VAT or cess factor.
                            if (ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value) + ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value) + ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value) > 0)
                            {
                                nFac2 = (100 + ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value) + ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value) + ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value)) / 100;
                                nAmt1 = Math.Round(nAmt1 / nFac2, 2);
                                nAmt = Math.Round(nAmt / nFac2, 2);
                            }
                        }
                    }
                    //Inclusive Billing End

                    if (ColVatAmt.Name != StrCol)
                    {
                        // Unless the VAT amount column is a NOCHANGE formula target, VAT follows
                        // the two-way rule on the taxable value: 1000 at 5% gives 50, and typing
                        // 50 gives 5%.
                        if (grdPurc.CurrentCell.OwningColumn.Name == ColVatAmt.Name)
                        {
                            double atc12 = ToDouble(grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value);
                            if (atc12 != 0 && nAmt1 != 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).VatPer = ToDouble(Math.Round(atc12 * 100 / nAmt1, 2));
                            }
                            else
                            {
                                ((SaleDet)bindingSourceDet.Current).VatPer = 0;
                            }
                        }
                        else
                        {
                            double atc = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value), 2);
                            if (nAmt1 != 0 && atc != 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).VatAmt = Math.Round(nAmt1 * atc / 100, 2);
                            }
                            else
                            {
                                ((SaleDet)bindingSourceDet.Current).VatAmt = 0;
                            }
                        }
                    }
                    // The cess base is normally the taxable value; with petrol cess it includes
                    // VAT, so 1000 + 250 at 2% gives 25.
                    double nValue = nAmt1;

                    if (lPetrolCess)
                    {
                        nValue = nAmt1 + ToDouble(((SaleDet)bindingSourceDet.Current).VatAmt);
                    }

                    if (ColCessAmt.Name != StrCol)
                    {
                        // Percentage cess runs only when the item has no per-unit special cess, so
                        // a CessAmt set in the rate-basis branches above stays as it is.
                        if (grdPurc.CurrentCell.OwningColumn.Name == ColCessAmt.Name && nSpCessPer == 0)
                        {
                            double atc12 = ToDouble(grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value);
                            if (atc12 > 0 && nValue != 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).CessPer = (ToDouble(Math.Round(atc12 * 100 / nValue, 2)));
                            }
                            else
                            {
                                ((SaleDet)bindingSourceDet.Current).CessPer = 0;
                            }
                        }
                        else if (nSpCessPer == 0)
                        {
                            // The cess amount is derived only when both the base and the
                            // percentage are positive; otherwise it is 0.
                            double atc = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value), 2);
                            if (nValue > 0 && atc > 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).CessAmt = Math.Round(nValue * atc / 100, 2);
                            }
                            else
                            {
                                ((SaleDet)bindingSourceDet.Current).CessAmt = 0;
                            }
                        }
                    }
                    else
                    {
                        // When the cess amount column is a NOCHANGE target, CessAmt is taken
                        // straight from the SpCessPer value of the list row matching the line's
                        // item id.
                        int nItemId = ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                        DataGridViewComboBoxCell atc = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                        DataRowView row = null;
                        try
                        {
                            row = atc.Items.Cast<DataRowView>().Where(p => ToInt32(p.Row["ItemId"]) == nItemId).SingleOrDefault();
                        }
                        catch (Exception ex)
                        {
                            row = atc.Items.Cast<DataRowView>().Where(p => ToInt32(p.Row["ItemId"]) == nItemId).FirstOrDefault();
                        }
                        if (row != null)
                        {
                            double nCessPer = ToDouble(row["SpCessPer"]);
                            ((SaleDet)bindingSourceDet.Current).CessAmt = nCessPer;

                            // CessPer is then derived from that amount: 20 on 1000 gives 2.
                            if (nCessPer > 0 && nAmt1 > 0)
                            {
                                ((SaleDet)bindingSourceDet.Current).CessPer = ToDouble(Math.Round((nCessPer * 100 / nAmt1), 2));
                            }
                            else
                            {
                                ((SaleDet)bindingSourceDet.Current).CessPer = ToDouble(0);
                            }
                        }
                    }

                    // Each GST part follows the two-way rule with three-decimal percentages.
                    // Editing SGstAmt derives SGstPer, e.g. 90 on 1000 gives 9.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double atc1 = ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value);
                        if (atc1 != 0 && nAmt1 != 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).SGstPer = ToDouble(Math.Round(atc1 * 100 / nAmt1, 3));
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        // Otherwise the rate gives the amount, 9% of 1000 is 90, and only a
                        // positive rate produces a non-zero amount.
                        double nSGstPer = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value), 3);
                        if (nAmt1 != 0 && nSGstPer > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).SGstAmt = Math.Round(nAmt1 * nSGstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).SGstAmt = 0;
                        }
                        // The free-goods SGST uses the same rate on the F amount, which is 0
                        // unless free goods are taxed.
                        if (nAmt != 0 && nSGstPer > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).FSGstAmt = Math.Round(nAmt * nSGstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).FSGstAmt = 0;
                        }
                    }

                    // CGST mirrors SGST, including its free-goods amount.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double atc1 = ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value);
                        if (atc1 != 0 && nAmt1 != 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).CGstPer = ToDouble(Math.Round(atc1 * 100 / nAmt1, 3));
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double nCGstPer = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value), 3);
                        if (nAmt1 != 0 && nCGstPer > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).CGstAmt = Math.Round(nAmt1 * nCGstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).CGstAmt = 0;
                        }
                        if (nAmt != 0 && nCGstPer > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).FCGstAmt = Math.Round(nAmt * nCGstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).FCGstAmt = 0;
                        }
                    }

                    // IGST mirrors SGST; editing its amount derives IGstPer, e.g. 180 on 1000
                    // gives 18.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double atc = ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value);
                        if (atc != 0 && nAmt1 != 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).IGstPer = ToDouble(Math.Round(atc * 100 / nAmt1, 3));
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double nIGstPer = Math.Round(ToDouble(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value), 3);
                        if (nAmt1 != 0 && nIGstPer > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).IGstAmt = Math.Round(nAmt1 * nIGstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).IGstAmt = 0;
                        }
                        if (nAmt != 0 && nIGstPer > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).FIGstAmt = Math.Round(nAmt * nIGstPer / 100, 2);
                        }
                        else
                        {
                            ((SaleDet)bindingSourceDet.Current).FIGstAmt = 0;
                        }
                    }
                    // The taxable value, after any inclusive reduction, is stored as both the VAT
                    // base and the GST base.
                    grdPurc.CurrentRow.Cells[ColVatGAmt.Name].Value = nAmt1;
                    ((SaleDet)bindingSourceDet.Current).VatGAmt = nAmt1;
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = nAmt1;
                    ((SaleDet)bindingSourceDet.Current).GstGAmt = nAmt1;

                    double nGAmt = 0;

                    //Inclusive Billing Start
                    if (lInclusiveVat || xVATYPE == "INCLUSIVE")
                    {
                        // On inclusive lines the tax is already inside the amount, so gross = Amt
                        // + AddAmt − the three discounts, e.g. 1180 + 0 − 0 = 1180.
                        nGAmt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value)) -
                            ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value) -
                            ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value) -
                            ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value), 2);
                    }
                    else
                    {
                        // On exclusive lines every tax cell, including free-goods GST, is added to
                        // the amount: with VAT and cess at 0, 1000 + 90 + 90 + 20 − 100 = 1100.
                        nGAmt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[colAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColFSGstAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColFCGstAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColFIGstAmt.Name].Value) +
                            ToDouble(grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value)) -
                            ToDouble(grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value) -
                            ToDouble(grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value) -
                            ToDouble(grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value), 2);
                    }
                    //Inclusive Billing End

                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = nGAmt;
                    ((SaleDet)bindingSourceDet.Current).GAmt = ToDouble(nGAmt);
                    // The counter ends the loop after the second pass.
                    a3 = a3 + 1;
                } while (a3 < 2);
                // UpdateValues runs after both passes.
                UpdateValues();
                // Footer totals refresh only for a real event; a call with null e leaves them to
                // the caller.
                if (e != null)
                {
                    CallFooterTotal();
                }
            }

            // A rate edit is checked against MRP only while the rate cell is in edit mode, the MRP
            // column is visible and MRP is positive.
            if (grdPurc.Columns[g].Name == ColRate.Name && grdPurc.IsCurrentCellInEditMode && ColMrp.Visible)
            {
                if (ToDouble(grdPurc.CurrentRow.Cells[ColMrp.Name].Value) > 0)
                {
                    string RateApp = Tostring(grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value).Trim();
                    DataGridViewComboBoxCell atc1 = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    // The same RateApp-to-FldName lookup as in the amount step picks the quantity
                    // that MRP is multiplied by.
                    DataRowView row1 = atc1.Items.Cast<DataRowView>().Where(p => Tostring(p.Row["RateApp"]).Trim().ToUpper() == RateApp.ToUpper()).SingleOrDefault();

                    if (row1 != null)
                    {
                        double nAmt = 0;
                        // The MRP value uses the rate-basis quantity: 10 pieces at MRP 50 gives
                        // 500. A net-piece basis leaves the value at 0, which skips the check.
                        string fldName = Tostring(row1["FldName"]).Trim().ToUpper();

                        if (fldName == colPCase.Name.ToUpper())
                        {
                            nAmt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColMrp.Name].Value)), 2);
                        }
                        else if (fldName == ColBox.Name.ToUpper())
                        {
                            nAmt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColMrp.Name].Value)), 2);
                        }
                        else if (fldName == ColPcs.Name.ToUpper())
                        {
                            nAmt = Math.Round((ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value) * ToDouble(grdPurc.CurrentRow.Cells[ColMrp.Name].Value)), 2);
                        }

                        // A gross amount above that value, such as 550 against 500, shows a
                        // warning and ends the handler. The amounts already computed stay on the
                        // line.
                        if (nAmt > 0 && ToDouble(grdPurc.CurrentRow.Cells[ColGAmt.Name].Value) > nAmt)
                        {
                            MessageBox.Show("Taxable Amount Cannot be > Mrp Value", "Alert Message!");
                            return;
                        }
                    }
                }
            }
        }
        #endregion

    }
}
