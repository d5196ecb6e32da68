/*
 * Drives the sales-return master form's events: it fills the address and balance boxes when an
 * account is picked, finds which return to show and loads it, and shows that record's add/less
 * charges. The return to show comes from a selection dialog, a parameter combo or a filter query;
 * it is stored in nSearchId before FilterSaleRtnMst is awaited, and the grids and footer totals
 * are refreshed afterwards. In add mode, entering the serial box fetches a serial number and
 * writes it to the bound record. Keys on grdPurc open the sub-detail grid, pull batch, expiry and
 * rates from stock, or take rates from the last rate list or from this customer's past sales.
 * Master values go through bindingSource and line values through bindingSourceDet, so both need a
 * current item for edits to reach the models.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Win32;
using Liabrary;
using System.Linq;
using Transaction.Models.SaleRtnMst;

namespace Transaction
{
    public partial class frmSaleRtnMst : Liabrary.frmNavigation
    {
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both boxes are cleared first, so an empty selection never leaves the previous
            // account's details showing.
            TextAddress.Text = "";
            TextCurBal.Text = "";
            DataRowView dRowView = (DataRowView)cboAccId.SelectedItem;
            if (dRowView != null)
            {
                // The four address parts are joined in this order, city first, exactly as stored.
                TextAddress.Text = dRowView["CityName"].Tostring()
                    + dRowView["BlockNo"].Tostring()
                    + dRowView["Street"].Tostring()
                    + dRowView["LandMark"].Tostring();

                // The balance is shown with two decimals, followed by the trimmed Cr/Dr flag;
                // CurBal 1234.5 with CurCrDr "Dr " shows "1234.50 Dr".
                TextCurBal.Text = dRowView["CurBal"].ToDouble().ToString("0.00") + " " + dRowView["CurCrDr"].Tostring().Trim();
            }
        }

        /// <summary>
        /// Before a new record is inserted, the item combo columns are refilled, but only when
        /// lRefreshAllList is set.
        /// </summary>
        private void frmSaleRtnMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList == true)
            {
                UnitOfWork objUW = new UnitOfWork();

                // The item-code column is refilled only while it is visible; the item column is
                // always refilled.
                if (ColItemCode.Visible) objUW.FillCombo(null, ColItemCode);
                objUW.FillCombo(null, ColItemId);
            }
        }

        /// <summary>
        /// Chooses the return to show in one of three ways, loads it, then leaves the form in view
        /// mode.
        /// </summary>
        private async void frmSaleRtnMst_View_Click(object sender, CancelEventArgs e)
        {
            // The View button's Tag carries a filter string; an empty Tag means none was set.
            string strFilter = bindingNavigator.Items["btnView"].Tag.Tostring().Trim();

            // A real click with no filter opens the selection dialog, and the SaleRtnId of the
            // first chosen row becomes the search id.
            if (sender != null && strFilter == "")//Button Search
            {
                String strSql = "";
                String strIndexName = this.Name;
                string strDisplayParams = "";
                // The sender is cast to ToolStripButton here, so this branch expects a toolbar
                // click.
                string strButtonName = ((ToolStripButton)sender).Name;
                Int32 iColIndex = 0;
                frmSelectionList frmChilds = new frmSelectionList(strSql, strIndexName,
                    strDisplayParams, strButtonName, (ZalverioMultiCombo)null, (char)iColIndex, new Point(),
                    (ComboBox)null, TblSaleRtnMst, null, "", null, true);
                frmChilds.ShowDialog();

                if (frmChilds.Result != null && frmChilds.Result.Count > 0)
                {
                    nSearchId = frmChilds.Result[0]["SaleRtnId"].ToInt32();
                }
            }
            else
            {
                // When a parameter combo is supplied, its third item is taken as the return id.
                if (ParamCombo != null)
                {
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // When the filter ends with a closing bracket, that bracket is cut off, the
                    // Code test is added and the bracket is put back, so the Code test sits inside
                    // the filter's bracketed group.
                    if (strFilter != "" && strFilter.Substring(strFilter.Trim().Length - 1) == ")")
                    {
                        strFilter = strFilter.Remove(strFilter.Trim().Length - 1);
                        strFilter = strFilter + " And isnull(SaleRtnMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }

                    using (DataTable dtbl = new DataTable())
                    {
                        string strBranchFilter = "";
                        // The branch test is added only when gnBranchId is above zero; at zero,
                        // returns from all branches match.
                        if (GlobalVars.gnBranchId > 0) strBranchFilter = strBranchFilter + " And isnull(SaleRtnMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();

                        // "Where 1 = 1" lets every later condition start with And. Rows come back
                        // ordered by SerialNo, and only the first is used, so the lowest serial
                        // number among the matches is shown.
                        string strSql = "Select isnull(SaleRtnMst.SaleRtnId,0) SaleRtnId From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst "
                                 + "Where 1 = 1 "
                                 + " And isnull(SaleRtnMst.Code,'') = " + BaseClass.v2c(Code, "C")
                                 + strBranchFilter + strFilter
                                 + " Order By isnull(SaleRtnMst.SerialNo,0)";
                        BaseClass.FillTable(dtbl, strSql);
                        // With no matching rows, nSearchId is left unchanged.
                        if (dtbl.Rows.Count > 0)
                        {
                            nSearchId = dtbl.Rows[0]["SaleRtnId"].ToInt32();
                        }
                    }
                }
            }

            await FilterSaleRtnMst();
            // After loading, focus goes to the Edit button, and the line grid is enabled but
            // read-only with the address box locked, so the record can only be viewed until Edit
            // is pressed.
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            TextAddress.Enabled = false;

            // Add/less setup needs a loaded record, so it is skipped when the search found
            // nothing.
            if (bindingSource.Current != null) AdLsGridSetup();

            CallFooterTotal();
        }

        /// <summary>
        /// Copies the current record's nine add/less slots into grdAdLs and returns at once when no
        /// record is current.
        /// </summary>
        private void AdLsTableToGrid()
        {
            if (bindingSource.Current == null) return;
            // Each row's ColAmount Tag is trimmed and upper-cased before comparing, so a tag of
            // "adlsfld3amt" still gets AdLsFld3Caption, Sign, Perc and Amt. Rows whose tag matches
            // no slot are left as they were.
            foreach (DataGridViewRow dr in grdAdLs.Rows)
            {
                if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld1Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld1Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld1Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld1Amt.ToDouble();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld2Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld2Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld2Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld2Amt.ToDouble();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld3Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld3Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld3Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld3Amt.ToDouble();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld4Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld4Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld4Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld4Amt.ToDouble();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld5Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld5Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld5Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld5Amt.ToDouble();
                }

                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld6Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld6Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld6Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld6Amt.ToDouble();
                }

                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld7Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld7Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld7Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld7Amt.ToDouble();
                }

                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld8Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld8Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld8Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld8Amt.ToDouble();
                }

                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    // The ninth slot is the last one handled; the record exposes no further
                    // add/less fields here.
                    dr.Cells["ColCaption"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld9Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld9Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld9Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AdLsFld9Amt.ToDouble();
                }

            }
        }

        private void txtSerialNo_Enter(object sender, EventArgs e)
        {
            // Does nothing while a save or cancel is under way, shown by those navigator buttons
            // being checked.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Numbering runs only in add mode, so an edited record keeps its saved serial number.
            if (nAddEditMode == (int)EnumPubItemType.AddMode)
            {
                // Numbers are counted separately for each Entry and Code pair.
                String strFilter = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                // With book-wise invoice numbering, the selected book is added to the filter, so
                // each book has its own series.
                if (BookWise_InvNo == "Y") strFilter = strFilter + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32().ToString() + "";

                Int32 MaxNumber = BaseClass.GetMaxNumber("SaleRtnMst", "SerialNo", strFilter);

                // Both the text box and the bound record's SerialNo are set, so the record holds
                // the number even if the box is not read back.
                txtSerialNo.Text = MaxNumber.Tostring();
                ((SaleRtnMst)bindingSource.Current).SerialNo = txtSerialNo.Text.ToInt32();
            }
        }
        /// <summary>
        /// Space in the pieces column of a row that has an item opens the sub-detail grid for that
        /// line.
        /// </summary>
        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Ignored when the form is in neither add nor edit mode.
            if (nAddEditMode == (int)EnumPubItemType.None) return;

            if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name
                && e.KeyChar == ' ' && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
            {
                if (grdPurc.CurrentRow.IsNewRow)
                {
                    bindingSourceDet.ResetBindings(false); //**** IMPORTANT **** Commit new row if empty for SubDetail Saving
                    grdPurc.Focus();
                }

                grdSubDet.Visible = true;
                // The sub-grid is built first, then its layout is restored from the XML saved
                // under this form's and grid's names.
                SetSubGrid();
                BaseClass.SetGridFromXML(this.Name, grdSubDet.Name, (DataGridView)grdSubDet);
                grdSubDet.Visible = true;
                // When there are rows, ProdNo is made visible before it becomes the current cell,
                // because a hidden cell cannot be made current in a DataGridView; typing then
                // starts at the first row's ProdNo.
                if (grdSubDet.Rows.Count > 0)
                {
                    if (grdSubDet.Columns["ProdNo"].Visible == false) grdSubDet.Columns["ProdNo"].Visible = true;
                    grdSubDet.Enabled = true;
                    grdSubDet.CurrentCell = grdSubDet["ProdNo", 0];
                }
                grdSubDet.Visible = true;
                // Brought to the front and focused so it lies over grdPurc and receives the keys
                // that follow.
                grdSubDet.BringToFront();
                grdSubDet.Focus();

                return;
            }
        }

        private void grdPurc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Handles lookup keys on the line grid; every branch needs an item on the current row.
        /// </summary>
        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdPurc.CurrentRow != null)
            {
                // The stock lookup runs on F3 in any column, or on Enter in the lot column while
                // the lot is still 0.
                if ((e.KeyCode == Keys.F3 || (e.KeyCode == Keys.Return && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name && grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32() == 0))
                    && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                {
                    // The item, sub-group and lot already on the row narrow the stock search; only
                    // the first returned row is used.
                    List<DataRowView> ListResult = BaseClass.GetItemStock(this.Name, Code, grdPurc.Name, grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(),
                            grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32(), null);
                    if (ListResult.Count > 0)
                    {
                        // Sub-group and lot are overwritten only by positive values, so a stock
                        // row without them keeps what the user entered.
                        if (ListResult[0]["ItemSubGrpId"].ToInt32() > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value = ListResult[0]["ItemSubGrpId"].ToInt32();
                        }
                        if (ListResult[0]["LotId"].ToInt32() > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColLotId.Name].Value = ListResult[0]["LotId"].ToInt32();
                        }
                        // Expiry, sale rate, purchase MRP and NMrp are copied as trimmed text,
                        // even when empty.
                        grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = ListResult[0]["ExpDt"].Tostring().Trim();
                        grdPurc.CurrentRow.Cells[ColPSaleRate.Name].Value = ListResult[0]["PSaleRate"].Tostring().Trim();
                        grdPurc.CurrentRow.Cells[ColPMrp.Name].Value = ListResult[0]["PMrp"].Tostring().Trim();
                        grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = ListResult[0]["NMrp"].Tostring().Trim();
                        // PRate and PTR are written on the bound detail object itself; PTR takes
                        // the stock row's PSaleRate.
                        if (bindingSourceDet.Current != null)
                        {
                            ((SaleRtnDet)bindingSourceDet.Current).PRate = ListResult[0]["PRate"].ToDouble();
                            ((SaleRtnDet)bindingSourceDet.Current).PTR = ListResult[0]["PSaleRate"].ToDouble();

                        }

                        // Rates are filled only when the PTR or PTS column is shown.
                        if (ColPTR.Visible || ColPTS.Visible)
                        {
                            grdPurc.CurrentRow.Cells[ColPTS.Name].Value = ListResult[0]["PTS"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColPTR.Name].Value = ListResult[0]["PSaleRate"].Tostring().Trim();

                            DataRowView dRowView = (DataRowView)cboAccId.SelectedItem;
                            // A customer whose CategoryType contains "WHOL" (for example
                            // "WHOLESALE") gets PTS as the rate; any other customer, or no
                            // selected customer, gets PSaleRate.
                            if (dRowView != null && dRowView["CategoryType"].ToString().Trim().ToUpper().Contains("WHOL"))
                            {
                                grdPurc.CurrentRow.Cells[ColRate.Name].Value = ListResult[0]["PTS"].Tostring().Trim();
                            }
                            else
                            {
                                grdPurc.CurrentRow.Cells[ColRate.Name].Value = ListResult[0]["PSaleRate"].Tostring().Trim();
                            }
                        }
                        // Repaints the row so the values set in code show at once.
                        grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);

                    }
                }
            }

            // Ctrl+R on a row with an item offers two rate sources.
            if (grdPurc.CurrentRow != null && (e.Control && e.KeyCode == Keys.R && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0))
            {
                // The button the user presses comes back as the dialog's Tag; Cancel matches
                // neither branch, so nothing changes.
                frmMsgBox frmChilds = new frmMsgBox("RateList", "MRP", "Cancel", "");
                frmChilds.ShowDialog();

                if (frmChilds.Tag.Tostring().Trim() == "RateList")
                {
                    // Fills the grid from the last rate list for this account and item, using sale
                    // records for this Code.
                    BaseClass.GetLastRateList(cboAccId.SelectedValue.ToInt32(), grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(), grdPurc, "SaleMst", Code);
                }
                else if (frmChilds.Tag.Tostring().Trim() == "MRP")
                {

                    // Lists this customer's past sale lines for the item, newest invoice first;
                    // grouping merges identical lines, and isnull supplies 0 or empty text for
                    // missing values.
                    string strSql = "Select isnull(SaleMst.InvNo,0) InvNo,SaleMst.InvDt," +
                        "isnull(ItemSubGrpMst.ItemSubGrpName,'') Manuf, isnull(LotMst.LotNo,'') Batch," +
                            "isnull(SaleDet.ExpDt,'') ExpDt, isnull(SaleDet.Mrp,0) Mrp, isnull(SaleDet.Rate,0) SaleRate," +
                        "isnull(SaleDet.Pcs,0) Pcs,isnull(SaleDet.ItemSubGrpId,0) ItemSubGrpId, isnull(SaleDet.LotId,0) LotId " +
                        "from " + GlobalVars.gCurDatabase + ".dbo.SaleDet left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleDet.ItemId " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = SaleDet.LotId " +
                        "Where isnull(SaleDet.ItemId,0) = " + grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32().ToString() +
                        " And isnull(SaleMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32().ToString() +
                        " group by isnull(SaleMst.InvNo,0),SaleMst.InvDt,isnull(SaleDet.Mrp,0), " +
                        "isnull(Saledet.Rate,0),isnull(ItemSubGrpMst.ItemSubGrpName,''), isnull(LotMst.LotNo,''),isnull(SaleDet.ExpDt,''), " +
                        "isnull(SaleDet.Pcs,0),isnull(SaleDet.ItemSubGrpId,0),isnull(SaleDet.LotId,0) " +
                        "order by SaleMst.InvDt desc";

                    frmSelectionList frmChilds1 = new frmSelectionList(strSql, this.Name, "Mrp", grdPurc.Name, (ZalverioMultiCombo)null, (char)0, new Point(), (ComboBox)null, null, null, "", null, true);
                    frmChilds1.ShowDialog();

                    // The current row is checked again after the dialog closes before values are
                    // written to it.
                    if (frmChilds1.Result.Count > 0 && grdPurc.CurrentRow != null)
                    {
                        // MRP and rate are always taken from the chosen sale line.
                        grdPurc.CurrentRow.Cells[ColMrp.Name].Value = frmChilds1.Result[0]["Mrp"].ToDouble();
                        grdPurc.CurrentRow.Cells[ColRate.Name].Value = frmChilds1.Result[0]["SaleRate"].ToDouble();

                        // Expiry, sub-group and lot are copied only when present, so blanks in an
                        // old sale never wipe values already on the row.
                        if (frmChilds1.Result[0]["ExpDt"].Tostring().Trim() != "")
                        {
                            grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = frmChilds1.Result[0]["ExpDt"].Tostring().Trim();
                        }
                        if (frmChilds1.Result[0]["ItemSubGrpId"].ToInt32() > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value = frmChilds1.Result[0]["ItemSubGrpId"].ToInt32();
                        }
                        if (frmChilds1.Result[0]["LotId"].ToInt32() > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColLotId.Name].Value = frmChilds1.Result[0]["LotId"].ToInt32();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the combo reports focus while no account is chosen (the value converts to 0), focus
        /// is sent back to cboAccId so an account is picked before going on.
        /// </summary>
        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (cboFromOrdChl.Focused == false) return;
            if (cboAccId.SelectedValue.ToInt32() == 0)
            {
                cboAccId.Focus();
                return;
            }
        }

    }
}
