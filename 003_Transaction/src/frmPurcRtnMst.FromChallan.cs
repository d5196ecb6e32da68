/*
 * Records a purchase return on top of the shared navigation form. The current header (a
 * PurcRtnMst) comes from bindingSource.Current, and the line being edited (a PurcRtnDet) comes
 * from bindingSourceDet.Current. Handlers copy add/less charges into their grid, number new
 * returns, fetch stock prices for a line, open the sub-detail grid, and rebuild the lines from the
 * supplier's earlier purchase bills. nAddEditMode gates the editing paths: 1 means adding and 0
 * means viewing. Most handlers return at once while the Save or Cancel toolbar button is checked.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Liabrary;
using PurcRtnMst = Transaction.Models.PurcRtnMst;
using Microsoft.EntityFrameworkCore;
namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        #region Methods        
        /// <summary>
        /// Copies the nine add/less charge slots of the current header into grdAdLs. A row is
        /// matched by the Tag on its ColAmount cell, trimmed and upper-cased, so a tag of
        /// "AdLsFld3Amt" picks slot 3. Caption, sign, percentage and amount go into the matching
        /// row. Rows whose tag matches no slot are left unchanged.
        /// </summary>
        private void AdLsTableToGrid()
        {
            // With no current header, for example on an empty list, the grid keeps its existing
            // values.
            if (bindingSource.Current == null)
            {
                return;
            }
            foreach (DataGridViewRow DR in grdAdLs.Rows)
            {
                if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Amt.ToDouble();
                }
                else if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Amt.ToDouble();
                    // Only slots 2 and 5 also copy their sign into ColFormula. The other rows keep
                    // whatever ColFormula already holds.
                    DR.Cells["ColFormula"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Sign.Tostring().Trim();
                }
                else if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Amt.ToDouble();
                }
                else if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Amt.ToDouble();
                }
                else if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Amt.ToDouble();
                    DR.Cells["ColFormula"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Sign.Tostring().Trim();
                }
                else if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Amt.ToDouble();
                }
                else if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Amt.ToDouble();
                }
                else if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Amt.ToDouble();
                }
                else if (DR.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    DR.Cells["ColCaption"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Caption.Tostring().Trim();
                    DR.Cells["ColSign"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Sign.Tostring().Trim();
                    DR.Cells["ColPerc"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Perc.ToDouble();
                    DR.Cells["ColAmount"].Value = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Amt.ToDouble();
                }
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// In add mode, fills the serial number with the next number from PurcRtnMst each time the
        /// box is entered. Both the text box and the bound header get the value, so the saved
        /// record carries it. Edit and view modes leave the existing number untouched.
        /// </summary>
        private void txtSerialNo_Enter(object sender, EventArgs e)
        {
            // Entering the box while Save or Cancel is checked leaves the number unchanged.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (nAddEditMode == 1)
            {
                // The filter starts with its own Where and goes whole to GetMaxNumber. It limits
                // the count to returns with the same Entry and Code, so each entry and code pair
                // has its own sequence.
                string Filter = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                if (BookWise_InvNo == "Y")
                {
                    // With book-wise numbering, the selected book is also part of the filter, so
                    // each book numbers its returns separately.
                    Filter += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }
                int Maxserialno = BaseClass.GetMaxNumber("PurcRtnMst", "SerialNo", Filter);
                txtSerialNo.Text = Maxserialno.Tostring();
                ((PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo = txtSerialNo.Text.ToInt32();

            }
        }
        /// <summary>
        /// Pressing space in the Pcs column of a row that has an item opens grdSubDet over the main
        /// grid for that line. Nothing happens in view mode or while Save or Cancel is checked.
        /// </summary>
        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (nAddEditMode == 0)
            {
                return;
            }
            if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name && e.KeyChar == ' ' && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
            {
                // A line still sitting on the grid's new row gets its detail bindings refreshed
                // and the grid refocused before the sub-grid is built.
                if (grdPurc.CurrentRow.IsNewRow)
                {
                    bindingSourceDet.ResetBindings(false);
                    grdPurc.Focus();
                }
                grdSubDet.Visible = true;
                // SetSubGrid fills the sub-grid first, and then the column layout saved for this
                // form and grid name is applied to it.
                SetSubGrid();
                BaseClass.SetGridFromXML(this.Name, grdSubDet.Name, grdSubDet);
                grdSubDet.Visible = true;
                // The cursor is placed in ProdNo of the first row only when the sub-grid has rows.
                // ProdNo is made visible first, because a saved layout may have hidden it.
                if (grdSubDet.Rows.Count > 0)
                {
                    if (!grdSubDet.Columns["ProdNo"].Visible)
                    {
                        grdSubDet.Columns["ProdNo"].Visible = true;
                    }
                    grdSubDet.Enabled = true;
                    grdSubDet.CurrentCell = grdSubDet["ProdNo", 0];
                }
                grdSubDet.Visible = true;
                grdSubDet.BringToFront();
                grdSubDet.Focus();
                return;
            }
        }

        private void grdPurc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
        /// <summary>
        /// Fills a line from current stock when F3 is pressed, or when Return is pressed in the Lot
        /// column while the lot id is still 0. The line needs an item id above 0. Unlike the
        /// key-press handler, this runs in any mode. Only the first stock row returned is used.
        /// </summary>
        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdPurc.CurrentRow != null)
            {
                if (e.KeyCode == Keys.F3 || (e.KeyCode == Keys.Return && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name && grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32() == 0))
                {
                    if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                    {
                        List<DataRowView> Stock = BaseClass.GetItemStock(this.Name, Code, grdPurc.Name, grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32(), null);

                        if (Stock.Count > 0)
                        {
                            // Subgroup and lot are copied only when the stock row gives a positive
                            // id, so a 0 from stock does not clear a value already chosen. Expiry,
                            // MRP, rate and NMrp are always overwritten.
                            if (Stock[0]["ItemSubGrpId"].ToInt32() > 0)
                            {
                                grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value = Stock[0]["ItemSubGrpId"].ToInt32();
                            }
                            if (Stock[0]["LotId"].ToInt32() > 0)
                            {
                                grdPurc.CurrentRow.Cells[ColLotId.Name].Value = Stock[0]["LotId"].ToInt32();
                            }
                            grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = Stock[0]["ExpDt"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColMrp.Name].Value = Stock[0]["PMrp"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColRate.Name].Value = Stock[0]["PRate"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = Stock[0]["NMrp"].Tostring().Trim();
                            // The bound line object also gets PRate, and its PTR is taken from the
                            // stock row's PSaleRate column rather than a PTR column.
                            if (bindingSourceDet.Current != null)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).PRate = Stock[0]["PRate"].ToDouble();
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).PTR = Stock[0]["PSaleRate"].ToDouble();
                            }
                            // PTS and PTR cells are filled only when at least one of those columns
                            // is shown.
                            if (ColPTR.Visible || ColPTS.Visible)
                            {
                                grdPurc.CurrentRow.Cells[ColPTS.Name].Value = Stock[0]["PTS"].Tostring().Trim();
                                grdPurc.CurrentRow.Cells[ColPTR.Name].Value = Stock[0]["PSaleRate"].Tostring().Trim();
                            }
                            // Repaints the row so the newly written cell values show at once.
                            grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// On leaving the source box with no supplier chosen, focus goes back to the supplier
        /// combo. The Focused check makes this act only when the box still holds focus as it is
        /// left.
        /// </summary>
        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (cboFromOrdChl.Focused == false)
            {
                return;
            }
            if (cboAccId.SelectedValue.ToInt32() == 0)
            {
                cboAccId.Focus();
                return;
            }
        }
        /// <summary>
        /// Rebuilds the return's lines from the supplier's purchase bills in two dialogs. The first
        /// dialog lists the bills and the second lists the grouped items of the chosen bills. When
        /// items are picked, every existing line is deleted and the picks are added as new lines.
        /// The method always returns true.
        /// </summary>
        private bool ListFromChallan()
        {
            grdAdjBill.AllowUserToAddRows = false;
            int RowCount;
            RowCount = grdAdjBill.Rows.Count;
            grdPurc.AllowUserToAddRows = false;
            bool ChallanListing = true;
            // The return's key is used in the join to PurcRtnAdjDet, so only adjustments made by
            // this return count. ColChk is 1 for bills this return has already adjusted.
            int Pkey = ((PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId.ToInt32();
            // Lists the chosen supplier's purchase bills from AdjBillMst, skipping those with code
            // OPEN. RetAmt leaves out this return's own adjustment. For example, a previous return
            // of 100, a current return of 50 and this return's AdjAmt of 30 show RetAmt as 120.
            string strSearch = "Select " +
                    " case when isnull(PurcRtnAdjDet.PurcRtnAdjDetId,0) > 0 " +
                    " then 1 else 0 end ColChk, " +
                    " isnull(AdjBillMst.BillNoChr,'') InvNo," +
                    " convert(varchar(10),AdjBillMst.Date,3) InvDate," +
                    " isnull(AccMst.AccName,'') AccName, " +
                    " isnull(PurcRtnAdjDet.AdjAmt,0) AdjAmt, " +
                    " isnull(AdjBillMst.RecordId,0) PurcId, " +
                    " isnull(AdjBillMst.Amount,0) NetAmt," +
                    " isnull(AdjBillMst.PrevRecAmt,0) + isnull(AdjBillMst.RecAmt,0) as RecAmt," +
                    " ( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0)) - isnull(PurcRtnAdjDet.AdjAmt,0) as RetAmt," +
                    " isnull(AdjBillMst.BalAmt,0) BalAmt," +
                    " isnull(AdjBillMst.Status,'') Status" +
                    " From " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst on PurcMst.PurcId = AdjBillMst.RecordId" +
                    "     And isnull(AdjBillMst.Entry,'') = 'PURC'" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcMst.AccId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnAdjDet on PurcRtnAdjDet.AdjBillId = AdjBillMst.AdjBillId" +
                    "     And PurcRtnAdjDet.PurcRtnId = " + Pkey.ToString() + "" +
                    " where isnull(PurcMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32().ToString() + "" +
                    " And isnull(AdjBillMst.Entry,'') = 'PURC' And isnull(AdjBillMst.Code,'') <> 'OPEN'";

            // The dialog is keyed by this form's name, Code and the source box's name.
            frmSelectionList Selection = new frmSelectionList(strSearch, this.Name, Code, cboFromOrdChl.Name);
            Selection.ShowDialog();
            // DocNo and DocDt on the header come from the first selected bill only, even when
            // several bills are picked.
            if (Selection.Result != null && Selection.Result.Count > 0)
            {
                ((PurcRtnMst.PurcRtnMst)bindingSource.Current).DocNo = Selection.Result[0]["InvNo"].Tostring().Trim();
                ((PurcRtnMst.PurcRtnMst)bindingSource.Current).DocDt = Selection.Result[0]["InvDate"].ToDateTime();
                string PurcIds = "";
                string _SQL;
                foreach (DataRowView DR in Selection.Result)
                {
                    // Joins the chosen bill ids with trailing commas and then drops the last one.
                    // For example, ids 12 and 15 give "12,15," and then "12,15", which feeds the
                    // IN list below.
                    PurcIds = PurcIds + DR["PurcId"].ToInt32().ToString() + ",";
                }
                if (PurcIds.Trim() != "")
                {
                    PurcIds = PurcIds.Substring(0, PurcIds.Length - 1);
                }
                // Groups purchase lines by item, subgroup, batch, expiry and every price.
                // Quantities of the same batch at the same prices across the chosen bills are
                // summed into one row. The same batch at a different rate stays a separate row.
                _SQL = " Select isnull(ItemMst.ItemName,'') ItemName,isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName, isnull(LotMst.LotNo,'') Batch," +
                " isnull(PurcDet.ExpDt,'') ExpDt,isnull(PurcDet.Rate,0) PRate,isnull(PurcDet.Mrp,0) Mrp, isnull(PurcDet.SaleRate,0) PSaleRate," +
                " isnull(PurcDet.MstRate,0) MstRate, isnull(sum(PurcDet.PCase),0) PCase,isnull(sum(PurcDet.Box),0) Box, isnull(sum(PurcDet.Pcs),0) Pcs," +
                " isnull(PurcDet.DiscPer,0) DiscPer, isnull(PurcDet.ItemId,0) ItemId,isnull(PurcDet.ItemSubGrpId,0) ItemSubGrpId,isnull(PurcDet.LotId,0) LotId " +
                " From " + GlobalVars.gCurDatabase + ".dbo.PurcDet " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = PurcDet.ItemId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = PurcDet.ItemSubGrpId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = PurcDet.LotId " +
                " where isnull(PurcDet.PurcId,0) in ( " + PurcIds + " ) " +
                " group by isnull(ItemMst.ItemName,''),isnull(PurcDet.ItemId,0),isnull(ItemSubGrpMst.ItemSubGrpName,''), " +
                " isnull(LotMst.LotNo,''),isnull(PurcDet.ExpDt,''),isnull(PurcDet.ItemSubGrpId,0),isnull(PurcDet.LotId,0), " +
                " isnull(PurcDet.SaleRate,0),isnull(PurcDet.MstRate,0),isnull(PurcDet.Mrp,0),isnull(PurcDet.Rate,0),isnull(PurcDet.DiscPer,0)";
                // The item dialog uses the source box's name plus "Det" as its key, so it is kept
                // apart from the bill dialog.
                frmSelectionList chldSelection = new frmSelectionList(_SQL, this.Name, Code, cboFromOrdChl.Name + "Det");
                chldSelection.ShowDialog();
                if (chldSelection.Result != null && chldSelection.Result.Count > 0)
                {
                    grdPurc.AllowUserToAddRows = false;
                    RowCount = grdPurc.Rows.Count;
                    // Walks the rows from last to first, making each row current so that
                    // bindingSourceDet.Current is that line. The line is then deleted through the
                    // service and removed from the binding source. Going backwards keeps the
                    // indices of the rows not yet visited valid as rows disappear. If the item
                    // dialog is cancelled, the old lines stay.
                    for (int i = RowCount; i >= 1; i--)
                    {
                        if (!grdPurc.Rows[i - 1].IsNewRow)
                        {
                            grdPurc.CurrentCell = grdPurc[0, i - 1];
                            PurcRtnmstService.DeletePurcRtnDet((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current);
                            bindingSourceDet.RemoveCurrent();
                        }
                    }

                    bindingSourceDet.CurrencyManager.Refresh();
                    // The grid is disabled while lines are being added and then restored to its
                    // earlier enabled state.
                    bool grdPurcBo = grdPurc.Enabled;
                    grdPurc.Enabled = false;
                    foreach (DataRowView DR in chldSelection.Result)
                    {
                        // New lines are added in add and edit modes, not in view mode.
                        if (nAddEditMode != 0)
                        {
                            // Each pick becomes a new line. Rate and PRate both take the purchase
                            // rate, PTR takes PSaleRate and PTS takes MstRate. Subgroup and lot
                            // are set only when positive.
                            bindingSourceDet.AddNew();
                            if (DR["ItemId"].ToInt32() > 0)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).ItemId = DR["ItemId"].ToInt32();
                                // Runs right after the item id is set, before the remaining fields
                                // are filled.
                                cboGridItemUpdate(true);
                            }
                            if (DR["ItemSubGrpId"].ToInt32() > 0)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).ItemSubGrpId = DR["ItemSubGrpId"].ToInt32();
                            }
                            if (DR["LotId"].ToInt32() > 0)
                            {
                                ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).LotId = DR["LotId"].ToInt32();
                            }
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).ExpDt = DR["ExpDt"].Tostring().Trim();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).PCase = DR["PCase"].ToDouble();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Box = DR["Box"].ToDouble();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Pcs = DR["Pcs"].ToDouble();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).PRate = DR["PRate"].ToDouble();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Rate = DR["PRate"].ToDouble();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).DiscPer = DR["DiscPer"].ToDouble();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).Mrp = DR["Mrp"].ToDouble();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).PTR = DR["PSaleRate"].ToDouble();
                            ((PurcRtnMst.PurcRtnDet)bindingSourceDet.Current).PTS = DR["MstRate"].ToDouble();
                            // Called with null arguments once all of the line's fields are set, so
                            // the grid's validation logic runs on each added line.
                            grdPurc_CellValidated(null, null);
                        }
                    }
                    grdPurc.Enabled = grdPurcBo;
                    grdPurc.Focus();
                    grdPurc.AllowUserToAddRows = true;
                }
                chldSelection.Dispose();
                // Runs whenever at least one bill was chosen, even when the item dialog was
                // cancelled.
                UpdateValues();
            }

            Selection.Dispose();
            return ChallanListing;
        }
        /// <summary>
        /// A blank source box defaults to "Direct" on entry.
        /// </summary>
        private void cboFromOrdChl_Enter(object sender, EventArgs e)
        {
            if (cboFromOrdChl.Text.Trim() == "")
            {
                cboFromOrdChl.Text = "Direct";
            }
        }
        /// <summary>
        /// In add mode, a Cash payment mode sets status C and any other mode sets P. Both the combo
        /// and the bound header are updated. Edit mode keeps the stored status.
        /// </summary>
        private void cboMode_Validated(object sender, EventArgs e)
        {
            if (nAddEditMode == 1 && cboMode.Text.Trim().ToUpper() == "CASH")
            {
                cboStatus.Text = "C";
                ((PurcRtnMst.PurcRtnMst)bindingSource.Current).Status = "C";
            }
            else if (nAddEditMode == 1)
            {
                cboStatus.Text = "P";
                ((PurcRtnMst.PurcRtnMst)bindingSource.Current).Status = "P";
            }
        }
        #endregion

        /// <summary>
        /// The print event passes its sender straight to CallPrint.
        /// </summary>
        private void frmPurcRtnMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }
    }
}
