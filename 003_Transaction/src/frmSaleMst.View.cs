/*
 * Event handlers for a sale-entry form bound to a SaleMst header source (bindingSource) and a
 * SaleDet line source (bindingSourceDet). Viewing a sale first chooses an id in nSearchId, either
 * from a selection dialog, from ParamCombo or from a filtered query. It then awaits FilterSaleMst
 * and fills the charges grid, address and balance from the bound record. While a sale is being
 * edited, line deletion, key presses in the line grid, account selection and entering the invoice
 * number field all write back into the current SaleMst or SaleDet objects. Several handlers return
 * early while btnSave or btnCancel is checked, so they do nothing while the form is saving or
 * cancelling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.Services;
using Transaction.Models.SaleMst;
using Microsoft.EntityFrameworkCore;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        #region "Events"
        #region "grdPurc_UserDeletingRow"
        /// <summary>
        /// Runs when the user deletes a row in grdPurc. If the user answers Yes and a current
        /// detail exists, the line is removed through SalemstService and bindingSourceDet. If the
        /// user answers No, the deletion is cancelled. If there is no current detail or the grid
        /// has no rows, e.Cancel is left unset and the grid carries on with its own deletion.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, System.Windows.Forms.DataGridViewRowCancelEventArgs e)
        {
            // The default button is Button2 (No), so pressing Enter on the prompt keeps the row.
            if (System.Windows.Forms.MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null && grdPurc.Rows.Count > 0)
                {
                    using (DataTable TblLr = new DataTable())
                    {
                        // Looks up LrLoadDet rows that carry this sale's SaleId. The SaleId comes
                        // from the header record, not the line being deleted, so any LrLoadDet row
                        // for the sale qualifies.
                        BaseClass.FillTable(TblLr, "Select isnull(LrLoadDet.SaleId,0) SaleId From " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet Where isnull(LrLoadDet.SaleId,0) = " + Extension.ToInt32(((SaleMst)bindingSource.Current).SaleId) + "");
                        if (TblLr.Rows.Count > 0)
                        {
                            using (DataTable TblBilty = new DataTable())
                            {
                                // A copy of the line is written to SaleDet_DelRec only when the
                                // sale appears in LrLoadDet and the form is in edit mode 2.
                                // Deleting a line in any other mode leaves no record in that
                                // table.
                                if (nAddEditMode == 2)
                                {
                                    string muser = GlobalVars.gCurrUserName.ToString();
                                    int v1 = Extension.ToInt32(((SaleMst)bindingSource.Current).SaleId);
                                    string v2 = Extension.Tostring(((SaleMst)bindingSource.Current).InvChr);
                                    int InvNo = Extension.ToInt32(((SaleMst)bindingSource.Current).InvNo);
                                    // Builds the invoice number followed by its prefix text; for
                                    // example InvNo 15 and InvChr "A" give "15A". This value is
                                    // stored in the InvNoChr column.
                                    string mNote = Convert.ToString(Extension.ToInt32(((SaleMst)bindingSource.Current).InvNo)) + Extension.Tostring(((SaleMst)bindingSource.Current).InvChr);
                                    DateTime invdt = Extension.ToDateTime(((SaleMst)bindingSource.Current).InvDt);
                                    int bkid = Extension.ToInt32(((SaleMst)bindingSource.Current).BookId);
                                    // As the Values list shows, model carries AccId and accid
                                    // carries AgentId, so each lands in the column of the same
                                    // name.
                                    int model = Extension.ToInt32(((SaleMst)bindingSource.Current).AccId);
                                    int accid = Extension.ToInt32(((SaleMst)bindingSource.Current).AgentId);
                                    int cityid = Extension.ToInt32(((SaleMst)bindingSource.Current).CityId);
                                    int areaid = Extension.ToInt32(((SaleMst)bindingSource.Current).AreaId);
                                    int vvid = Extension.ToInt32(((SaleMst)bindingSource.Current).VehicleId);
                                    int ItemGrpId = Extension.ToInt32(((SaleMst)bindingSource.Current).ItemGrpId);
                                    int detid = Extension.ToInt32(((SaleDet)bindingSourceDet.Current).SaleDetId);
                                    int srno = Extension.ToInt32(((SaleDet)bindingSourceDet.Current).SrNo);
                                    int itamid = Extension.ToInt32(((SaleDet)bindingSourceDet.Current).ItemId);
                                    int lotid = Extension.ToInt32(((SaleDet)bindingSourceDet.Current).LotId);
                                    double pCase = Extension.ToDouble(((SaleDet)bindingSourceDet.Current).PCase);
                                    double Box = Extension.ToDouble(((SaleDet)bindingSourceDet.Current).Box);
                                    double Pcs = Extension.ToDouble(((SaleDet)bindingSourceDet.Current).Pcs);
                                    double NetPcs = Extension.ToDouble(((SaleDet)bindingSourceDet.Current).NetPcs);
                                    string InstDelRC = "Insert into " + GlobalVars.gCurDatabase + ".dbo.SaleDet_DelRec(" +
                                    " SaleId,SaleDetId,InvNo,InvChr,InvNoChr,InvDt,SrNo,BookId, AccId,AgentId,CityId,AreaId,ItemId,ItemGrpId,LotId,VehicleId,PCase,Box,Pcs,NetPcs, CurrUserName)" +
                                    " Values(" + v1.ToString() + "" + "," + detid.ToString() + "" + "," + InvNo.ToString() + "" + ", " + BaseClass.v2c(v2, "C") + ", " + BaseClass.v2c(mNote, "C") +
                                    ", " + BaseClass.v2c(Extension.Tostring(System.Convert.ToString(Extension.ToDateTime(invdt))), "D") +
                                    ", " + srno.ToString() + "" + ", " + bkid.ToString() + "" + ", " + model.ToString() + "" + ", " + accid.ToString() + "" + ", " + cityid.ToString() + "" + ", " + areaid.ToString() + "" +
                                    ", " + itamid.ToString() + "" + ", " + ItemGrpId.ToString() + "" + ", " + lotid.ToString() + "" + ", " + vvid.ToString() + "" +
                                    ", " + pCase.ToString() + "" + ", " + Box.ToString() + "" + ", " + Pcs.ToString() + "" + ", " + NetPcs.ToString() + "" +
                                    ", " + BaseClass.v2c(Extension.Tostring(muser), "C") + ")";
                                    // The copy is inserted before the line is deleted below, so it
                                    // still holds the line's values.
                                    BaseClass.ExecuteSQL(InstDelRC);
                                }
                            }

                        }
                    }
                    // Cancelling the grid's own delete stops the row from being removed twice.
                    // bindingSourceDet.RemoveCurrent below removes it once, after the service
                    // call.
                    e.Cancel = true;
                    // The service deletes the entity first; RemoveCurrent then drops it from the
                    // binding. UpdateValues and CallFooterTotal run afterwards, once the line is
                    // no longer in the bound list.
                    SalemstService.DeleteSaleDet((SaleDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();
                    UpdateValues();
                    CallFooterTotal();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion
        #region "cboAccId_SelectedIndexChanged"
        /// <summary>
        /// When the user picks an account, this fills the due days and the current balance. It also
        /// copies the account's transport and agent into the sale when they differ and are set. The
        /// Focused check means a change made in code, for example by binding while moving between
        /// records, only clears TextCurBal and changes nothing else.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked || ((ToolStripButton)(bindingNavigator.Items["btnCancel"])).Checked) return;
            DataRowView accname = (DataRowView)cboAccId.SelectedItem;
            // The balance text is cleared before the focus test, so a change made in code always
            // leaves it blank.
            TextCurBal.Text = "";
            if (!cboAccId.Focused)
                return;
            if (((accname != null)))
            {
                if (cboAccId.Focused)
                {
                    txtDueDays.Text = Extension.Tostring(accname["DueDays"]);
                }
                // Shows the balance with two decimals followed by the trimmed Cr/Dr marker; for
                // example CurBal 1500 and "Dr " give "1500.00 Dr".
                TextCurBal.Text = Extension.ToDouble(accname["CurBal"]).ToString("0.00") + " " + Extension.Tostring(accname["CurCrDr"]).Trim();
                // The account's transport is applied only when it differs from the sale's and is
                // above zero, so an account with no transport never clears one already chosen.
                if (Extension.ToInt32(((SaleMst)bindingSource.Current).TransportId) != Extension.ToInt32(accname["TransportId"]))
                {
                    if (Extension.ToInt32(accname["TransportId"]) > 0)
                    {
                        // The entity is updated only when the combo accepted the value, which
                        // needs the id to be in the combo's list. For example, with an account
                        // TransportId of 7 and a sale TransportId of 0, the sale gets 7 only if 7
                        // is listed.
                        cboTransportId.SelectedValue = Extension.ToInt32(accname["TransportId"]);
                        if (cboTransportId.SelectedValue != null)
                        {
                            ((SaleMst)bindingSource.Current).TransportId = Extension.ToInt32(accname["TransportId"]);
                        }
                    }
                }
                // The agent follows the same rule as the transport: it is copied only when it
                // differs, is above zero and exists in cboAgentId.
                if (Extension.ToInt32(((SaleMst)bindingSource.Current).AgentId) != Extension.ToInt32(accname["AgentId"]))
                {
                    if (Extension.ToInt32(accname["AgentId"]) > 0)
                    {
                        cboAgentId.SelectedValue = Extension.ToInt32(accname["AgentId"]);
                        if (cboAgentId.SelectedValue != null)
                        {
                            ((SaleMst)bindingSource.Current).AgentId = Extension.ToInt32(accname["AgentId"]);
                        }
                    }
                }
            }
        }
        #endregion
        #region "frmSaleMst_InsertBefore_Click"
        /// <summary>
        /// Runs before a new record is inserted. When lRefreshAllList is set, the item code and
        /// item combos are refilled; the code column is refilled only while it is visible. Each
        /// time, the gross amount column is made read-only and the item group column is hidden.
        /// </summary>
        private void frmSaleMst_InsertBefore_Click(object sender, CancelEventArgs e)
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
            ColGAmt.ReadOnly = true;
            ColItemGrpId.Visible = false;
        }
        #endregion
        #region "frmSaleMst_View_Click"
        /// <summary>
        /// Chooses which sale to show and stores its id in nSearchId. It then awaits FilterSaleMst
        /// and sets the form to browse state.
        /// </summary>
        private async void frmSaleMst_View_Click(object sender, CancelEventArgs e)
        {
            // The btnView Tag may hold an extra SQL condition. It is trimmed here, so the later
            // length checks work on trimmed text.
            string whereClause = Extension.Tostring(((ToolStripButton)(bindingNavigator.Items["btnView"])).Tag).Trim();
            // The selection dialog opens only when the call comes from a button (sender is not
            // null) and no Tag condition is set. It lists TblSaleMst, and the first picked row
            // gives SaleId and AccId.
            if ((sender != null && whereClause == ""))
            {
                string selectFirst = "";
                string pFormName = this.Name;
                string WhrCndFld = "";
                string pControlName = ((ToolStripButton)sender).Name;
                int lDtFmt = 0;
                frmSelectionList frm;
                frm = new frmSelectionList(selectFirst, pFormName, WhrCndFld, pControlName, null, (char)lDtFmt, default(Point), null, this.TblSaleMst, null, "", null, true);
                frm.ShowDialog();
                if ((frm.Result != null) && (frm.Result.Count > 0))
                {
                    nSearchId = Extension.ToInt32(frm.Result[0]["SaleId"]);

                    using (DataTable TmpTbl = new DataTable())
                    {
                        // Reads the party's GST number so the label can show it. "URP" and any
                        // non-blank number are shown as they are, and a blank number shows "NO
                        // GST". If no AccMst row is found, the label keeps its previous state.
                        string lCols = " Select top 1 isnull(AccMst.NewGstNo,'') NewGSTNo " +
                                      " From " + GlobalVars.gComDatabase + ".dbo.AccMst" +
                                      " where isnull(AccMst.AccId,0) = " + Extension.ToInt32(frm.Result[0]["AccId"]) + "";
                        BaseClass.FillTable(TmpTbl, lCols);
                        if (TmpTbl.Rows.Count > 0)
                        {
                            if (Extension.Tostring(TmpTbl.Rows[0]["NewGSTNo"]).Trim() == "URP")
                            {
                                lblgst.Visible = true;
                                lblgst.Text = "URP";
                            }
                            else
                            {
                                if (Extension.Tostring(TmpTbl.Rows[0]["NewGSTNo"]).Trim() != "")
                                {
                                    lblgst.Visible = true;
                                    lblgst.Text = Extension.Tostring(TmpTbl.Rows[0]["NewGSTNo"]).Trim();
                                }
                                else
                                {
                                    lblgst.Visible = true;
                                    lblgst.Text = "NO GST";
                                }
                            }
                        }

                    }


                }
                frm.Dispose();
            }
            else if ((ParamCombo != null))
            {
                // When a ParamCombo is supplied, its third item is taken as the sale id.
                nSearchId = Extension.ToInt32(ParamCombo.Items[2]);
            }
            else
            {
                // If the Tag condition ends in ")", the closing bracket is removed and the Code
                // test is added inside it. For example, " And (SaleMst.InvNo = 5)" becomes " And
                // (SaleMst.InvNo = 5 And isnull(SaleMst.Code,'') = <Code>)".
                if (whereClause != "" && whereClause.Substring(whereClause.Trim().Length - 1) == ")")
                {
                    whereClause = whereClause.Remove(whereClause.Trim().Length - 1);
                    whereClause = whereClause + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                }
                using (DataTable TmpTbl = new DataTable())
                {
                    string lBrh = "";
                    // The branch filter is added only when a branch is selected (gnBranchId above
                    // zero). Otherwise sales from every branch match.
                    if (GlobalVars.gnBranchId > 0)
                    {
                        lBrh = lBrh + " And isnull(SaleMst.BranchId,0) = " + Extension.ToInt32(GlobalVars.gnBranchId) + "";
                    }
                    // The results are ordered by InvNo and only the first row is used, so the
                    // lowest matching invoice number is picked. If nothing matches, nSearchId
                    // keeps its previous value.
                    string lCols = "Select isnull(SaleMst.SaleId,0) SaleId " +
                        " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst" +
                        " Where 1 = 1 " +
                        " And isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C") +
                        " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + "" + lBrh + "" + whereClause + "" +
                        " Order By isnull(SaleMst.InvNo,0)";
                    BaseClass.FillTable(TmpTbl, lCols);
                    if (TmpTbl.Rows.Count > 0)
                    {
                        nSearchId = Extension.ToInt32(TmpTbl.Rows[0]["SaleId"]);
                    }
                }
            }

            // FilterSaleMst is awaited before the grid and label updates below, which read
            // bindingSource.Current and the combo's selected account.
            await FilterSaleMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            // The line grid is enabled but read-only, so the user can scroll it but not edit it
            // until edit mode is entered.
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            TextAddress.Enabled = false;
            // The charges grid is set up and filled only when a record is loaded. AdLsTableToGrid
            // returns early on a null record anyway.
            if (bindingSource.Current != null)
            {
                AdLsGridSetup();
                AdLsTableToGrid();
            }
            DataRowView accname = (DataRowView)cboAccId.SelectedItem;
            if ((accname != null))
            {
                // Joins the six address parts with single spaces. A blank part still adds its
                // separating space, so blank parts leave double spaces in the text.
                TextAddress.Text = Extension.Tostring(accname["BlockNo"]).Trim() + " " + Extension.Tostring(accname["Street"]).Trim() + " " + Extension.Tostring(accname["LandMark"]).Trim() + " " + Extension.Tostring(accname["AreaName"]).Trim() + " " + Extension.Tostring(accname["CityName"]).Trim() + " " + Extension.Tostring(accname["StateName"]).Trim();
                TextCurBal.Text = Extension.ToDouble(accname["CurBal"]).ToString("0.00") + " " + Extension.Tostring(accname["CurCrDr"]).Trim();
            }
            CallFooterTotal();
        }
        #endregion
        #region "AdLsTableToGrid"
        /// <summary>
        /// Copies the nine additional charge fields (AdLsFld1 to AdLsFld9) of the current sale into
        /// grdAdLs. Each grid row is matched by its ColAmount cell Tag, compared trimmed and
        /// upper-cased, so "adlsfld3amt" matches field 3. Rows with any other tag are left
        /// unchanged. Caption and sign are copied as trimmed text; percent and amount are copied as
        /// doubles.
        /// </summary>
        private void AdLsTableToGrid()
        {
            if (bindingSource.Current == null)
            {
                return;
            }
            foreach (DataGridViewRow GrdRow in grdAdLs.Rows)
            {
                if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld1Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld1Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld1Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld1Amt);
                }
                else if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld2Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld2Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld2Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld2Amt);
                }
                else if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld3Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld3Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld3Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld3Amt);
                }
                else if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld4Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld4Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld4Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld4Amt);
                }
                else if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld5Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld5Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld5Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld5Amt);
                }
                else if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld6Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld6Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld6Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld6Amt);
                }
                else if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld7Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld7Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld7Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld7Amt);
                }
                else if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld8Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld8Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld8Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld8Amt);
                }
                else if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld9Caption).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(((SaleMst)bindingSource.Current).AdLsFld9Sign).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld9Perc);
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(((SaleMst)bindingSource.Current).AdLsFld9Amt);
                }

            }
        }

        #endregion
        #region "grdPurc_KeyPress"

        /// <summary>
        /// Handles the Space key in the line grid while editing (nAddEditMode not 0). In the amount
        /// column, Space spreads the free quantity into the rate. In the pieces column, Space opens
        /// the sub-detail grid for the line's item.
        /// </summary>
        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked || ((ToolStripButton)(bindingNavigator.Items["btnCancel"])).Checked) return;
            if (nAddEditMode == 0)
            {
                return;
            }
            if (grdPurc.CurrentRow != null)
            {
                if (grdPurc.CurrentCell.OwningColumn.Name == colAmt.Name)
                {
                    if (e.KeyChar == Convert.ToChar(32))
                    {
                        // ColRateApp holds a column caption. It is compared with the header text
                        // of the case, box and pieces columns to choose which quantity and free
                        // quantity are used. Only the first match whose free quantity is above
                        // zero applies.
                        string Selcol = Extension.Tostring(grdPurc.CurrentRow.Cells[ColRateApp.Name].Value).Trim();
                        double qtycase = Extension.ToDouble(grdPurc.CurrentRow.Cells[colPCase.Name].Value);
                        double qtypcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColPcs.Name].Value);
                        double qtybox = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColBox.Name].Value);
                        double freqtycase = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFCase.Name].Value);
                        double freqtypcs = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFPcs.Name].Value);
                        double freqtybox = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColFBox.Name].Value);
                        double Rt = Extension.ToDouble(grdPurc.CurrentRow.Cells[ColRate.Name].Value);
                        double t = 0;
                        if (Selcol.ToUpper() == colPCase.HeaderText.Trim().ToUpper() && freqtycase > 0)
                        {
                            // The new rate keeps the same total value over paid plus free units.
                            // For example, 10 cases at rate 120 with 2 free cases gives 10 × 120 /
                            // 12 = 100. The free cases are then cleared.
                            t = Extension.ToDouble(((qtycase * Rt) / (qtycase + freqtycase)));
                            t = Extension.ToDouble(Math.Round(t,3));
                            // The free quantity is cleared in every branch taken, even when the
                            // rate is 0. In that case t is 0 and the rate update below is skipped.
                            grdPurc.CurrentRow.Cells[ColFCase.Name].Value = 0d;
                        }
                        else if (Selcol.ToUpper() == ColBox.HeaderText.Trim().ToUpper() && freqtybox > 0)
                        {
                            t = Extension.ToDouble(((qtybox * Rt) / (qtybox + freqtybox)));
                            t = Extension.ToDouble(Math.Round(t,3));
                            grdPurc.CurrentRow.Cells[ColFBox.Name].Value = 0d;
                        }
                        else if (Selcol.ToUpper() == ColPcs.HeaderText.Trim().ToUpper() && freqtypcs > 0)
                        {
                            t = Extension.ToDouble(((qtypcs * Rt) / (qtypcs + freqtypcs)));
                            t = Extension.ToDouble(Math.Round(t,3));
                            grdPurc.CurrentRow.Cells[ColFPcs.Name].Value = 0d;
                        }

                        // t stays 0 when no branch applied, so the rate changes only when a branch
                        // gave a positive value. The grid cell and the bound SaleDet are both set,
                        // so they agree.
                        if (Rt != t && t > 0)
                        {
                            grdPurc.CurrentRow.Cells[ColRate.Name].Value = t;
                            ((SaleDet)bindingSourceDet.Current).Rate = t;
                        }
                    }
                }

                if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name)
                {
                    if ((e != null) && (e.KeyChar == Convert.ToChar(32)))
                    {
                        // The sub-detail grid opens only when the row already has an item (ItemId
                        // above zero).
                        if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0)
                        {
                            if (grdPurc.CurrentRow.IsNewRow)
                            {
                                // For the grid's placeholder new row, the bindings on
                                // bindingSourceDet are reset and focus is returned to grdPurc
                                // before the sub-grid is built.
                                bindingSourceDet.ResetBindings(false);
                                grdPurc.Focus();
                            }
                            grdSubDet.Visible = true;
                            SetSubGrid();
                            // The saved XML layout is applied after SetSubGrid, so it can override
                            // the sub-grid's column settings.
                            BaseClass.SetGridFromXML(this.Name, grdSubDet.Name, grdSubDet);
                            grdSubDet.Visible = true;
                            if (grdSubDet.Rows.Count > 0)
                            {
                                // ProdNo is made visible again even if the saved layout hid it.
                                // Setting CurrentCell to a cell in a hidden column throws in a
                                // DataGridView.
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
                        }
                    }
                }
            }
        }
        #endregion
        #region "grdPurc_CellFormatting"
        private void grdPurc_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {

        }
        #endregion
        #region "txtInvNo_Enter"
        /// <summary>
        /// When the user enters the invoice number field and it is empty or zero, a number is
        /// filled in from BaseClass.GetMaxNumber over SaleMst.InvNo. The count is filtered by Entry
        /// and Code, by tax type when TaxWise_InvNo is "Y" or blank, and by book when
        /// BookWise_InvNo is "Y". With both flags set, the filter has four conditions.
        /// </summary>
        private void txtInvNo_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked || ((ToolStripButton)(bindingNavigator.Items["btnCancel"])).Checked) return;
            if (Extension.ToInt32(txtInvNo.Text) == 0)
            {
                string whrcls = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + "";
                // A blank TaxWise_InvNo is handled like "Y", so numbering is split by tax type
                // unless the setting holds some other value.
                if (TaxWise_InvNo == "Y" || Extension.Tostring(TaxWise_InvNo).Trim() == "")
                {
                    whrcls = whrcls + " And isnull(TaxType,'') = " + BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }
                if (BookWise_InvNo == "Y")
                {
                    whrcls = whrcls + " And isnull(BookId,0) = " + Extension.ToInt32(cboBookId.SelectedValue);
                }
                // The result is written to both the text box and the bound SaleMst, so the record
                // holds the number even if the text box binding has not yet pushed it.
                int IytNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", whrcls);
                txtInvNo.Text = Extension.Tostring(IytNo);
                ((SaleMst)bindingSource.Current).InvNo = IytNo;
            }

        }
        #endregion
        #endregion
    }
}
