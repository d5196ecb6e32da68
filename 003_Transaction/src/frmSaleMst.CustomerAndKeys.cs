/*
 * Handles three events of the sale invoice form. Validating the customer combo pulls defaults from
 * the database and from the selected account row into the current SaleMst record and its controls.
 * Key presses in the item grid load rate history, MRP/rate pairs or stock-lot data into the
 * current line. Leaving the source selector hands off to the routine that lists challan, order,
 * estimate or summary lines. All three return at once while the navigator's Save or Cancel button
 * is checked. Values are written both to the bound entities (bindingSource.Current,
 * bindingSourceDet.Current) and to the visible controls, so the two agree.
 */
using Liabrary;
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SaleMst = Transaction.Models.SaleMst;
using System.Linq;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Fills the invoice header from the chosen customer. Each block re-checks that the
        /// customer combo has focus, so a selection changed in code, with the combo unfocused,
        /// writes nothing. Order matters: agent and transport are taken from the account row first,
        /// then their combos are reloaded and that choice is restored.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Nothing is filled when nAddEditMode is 0 or when the combo did not have focus at the
            // time of validation.
            if (nAddEditMode == 0 || !cboAccId.Focused) return;

            var drv = (DataRowView)cboAccId.SelectedItem;
            if (drv != null)
            {
                if (cboAccId.Focused)
                {
                    DataRowView drvBook;
                    using (DataTable dt = new DataTable())
                    {
                        // Copies forward the remarks of this account's latest sale (by InvDt).
                        // This is skipped when the displayed account name contains CASH or no
                        // earlier sale exists.
                        var vsql = "Select top 1 isnull(Remarks,'') Remarks From " + GlobalVars.gCurDatabase + ".dbo.SaleMst where isnull(AccId,0) = " + cboAccId.SelectedValue.ToInt32() + " order by SaleMst.InvDt desc";
                        BaseClass.FillTable(dt, vsql);
                        if (dt.Rows.Count > 0 && bindingSource.Current != null && !cboAccId.Text.ToString().Trim().ToUpper().Contains("CASH"))
                        {
                            ((SaleMst.SaleMst)bindingSource.Current).Remarks = dt.Rows[0]["Remarks"].Tostring().Trim();
                            txtRemarks.Text =dt.Rows[0]["Remarks"].Tostring().Trim();
                        }
                    }
                    using (DataTable dt = new DataTable())
                    {
                        // Reads the GST number from the gComDatabase account table, not
                        // gCurDatabase. The label shows URP, the number itself, or NO GST when the
                        // value is blank, and stays unchanged when no account row is found.
                        var vsql = " Select top 1 isnull(AccMst.NewGstNo,'') NewGSTNo " + " From " + GlobalVars.gComDatabase + ".dbo.AccMst" + " where isnull(AccMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32();
                        BaseClass.FillTable(dt, vsql);
                        if (dt.Rows.Count > 0)
                        {
                            if (dt.Rows[0]["NewGSTNo"].Tostring().Trim() == "URP")
                            {
                                lblgst.Visible = true;
                                lblgst.Text = "URP";
                            }
                            else if (dt.Rows[0]["NewGSTNo"].Tostring().Trim() != "")
                            {
                                lblgst.Visible = true;
                                lblgst.Text = dt.Rows[0]["NewGSTNo"].Tostring().Trim();
                            }
                            else
                            {
                                lblgst.Visible = true;
                                lblgst.Text = "NO GST";
                            }
                        }
                    }

                    // The address is built by joining the parts with no separators, and only when
                    // the separate delivery-account combo is hidden.
                    if (cboAccId.Visible && drv != null && !cboDAccId.Visible)
                    {
                        TextAddress.Text = drv["BlockNo"].Tostring().Trim() + drv["Street"].Tostring().Trim() + drv["LandMark"].Tostring().Trim() + drv["AreaName"].Tostring().Trim() + drv["CityName"].Tostring() + drv["StateName"].Tostring().Trim();
                    }
                    // A TaxType set on the selected book takes priority. Without one, the
                    // account's GST number decides the tax type.
                    drvBook = cboBookId.SelectedItem as DataRowView;
                    if (drvBook != null && drvBook["TaxType"].Tostring().Trim() != "")
                    {
                        cboTaxType.Text = drvBook["TaxType"].Tostring().Trim();
                    }
                    else
                    {
                        // GstTin stays empty unless PartyTaxType is Y. TaxWise_InvNo then picks
                        // the column: Y reads GstNo and N reads NewGstNo.
                        string GstTin = "";
                        if (TaxWise_InvNo.ToString().Trim() == "Y" && PartyTaxType == "Y") GstTin = drv["GstNo"].Tostring().Trim();
                        else if (TaxWise_InvNo.ToString().Trim() == "N" && PartyTaxType == "Y") GstTin = drv["NewGstNo"].Tostring().Trim();
                        if (GstTin != "") cboTaxType.Text = "TAX INVOICE"; else cboTaxType.Text = "TAX INVOICE";
                    }
                    ((SaleMst.SaleMst)bindingSource.Current).TaxType = cboTaxType.Text.Trim();

                    // The agent is copied only when the account has one (id > 0) that differs from
                    // the current choice, so an account with 0 keeps the existing agent. The
                    // entity is updated only if the combo accepted the id, which shows as a
                    // non-null SelectedValue.
                    if (cboAgentId.SelectedValue.ToInt32() != drv["AgentId"].ToInt32() && drv["AgentId"].ToInt32() > 0)
                    {
                        cboAgentId.SelectedValue = drv["AgentId"].ToInt32();
                        if (cboAgentId.SelectedValue != null) ((SaleMst.SaleMst)bindingSource.Current).AgentId = drv["AgentId"].ToInt32();
                    }

                    // Same rule as the agent: a positive, different TransportId on the account
                    // replaces the current transport.
                    if (cboTransportId.SelectedValue.ToInt32() != drv["TransportId"].ToInt32() && drv["TransportId"].ToInt32() > 0)
                    {
                        cboTransportId.SelectedValue = drv["TransportId"].ToInt32();
                        if (cboTransportId.SelectedValue != null) ((SaleMst.SaleMst)bindingSource.Current).TransportId = drv["TransportId"].ToInt32();
                    }

                    // Mode is Cash when the book text contains CASH or the account's AccType is
                    // CASH. For example, book "CASH SALE" with a DEBTOR account gives Cash, and
                    // book "GST SALE" with a DEBTOR account gives Credit.
                    if (((((Liabrary.ZalverioMultiCombo)cboBookId).Text.ToString().Trim().ToUpper().Contains("CASH")) || (((drv["AccType"]).ToString().Trim().ToUpper() == "CASH"))))
                    {
                        cboMode.Text = "Cash";
                        ((SaleMst.SaleMst)bindingSource.Current).Mode = "Cash";
                    }
                    else
                    {
                        cboMode.Text = "Credit";
                        ((SaleMst.SaleMst)bindingSource.Current).Mode = "Credit";
                    }
                }
                if (cboAccId.Focused)
                {
                    // The previous agent is captured before the combo is rebound, because
                    // assigning a new DataSource can change the selection. If none was chosen,
                    // whatever positive id the rebind selects is kept. For example, old 0 and a
                    // first row with id 12 writes AgentId 12.
                    var oldValue = cboAgentId.SelectedValue.ToInt32();
                    DataTable dtCombo = new DataTable();
                    var vsql = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd," + " isnull(AccMst.CommPer,0) CommPer, AccId AgentId " + " from " + GlobalVars.gCurDatabase + ".dbo.AccMst" + " where isnull(AccMst.AccType,'') In ('AGENT','COMMON') order by AccName";
                    BaseClass.FillTable(dtCombo, vsql);
                    cboAgentId.DataSource = dtCombo;
                    cboAgentId.DisplayMember = "AgentName"; cboAgentId.ValueMember = "AgentId";
                    if (oldValue == 0 && cboAgentId.SelectedValue.ToInt32() > 0) oldValue = cboAgentId.SelectedValue.ToInt32();
                    if (oldValue > 0)
                    {
                        cboAgentId.SelectedValue = oldValue;
                        ((SaleMst.SaleMst)bindingSource.Current).AgentId = oldValue;
                    }
                }
                if (cboAccId.Focused)
                {
                    // The transport combo is reloaded with the same capture-and-restore steps as
                    // the agent combo above.
                    var oldValue = cboTransportId.SelectedValue.ToInt32();
                    DataTable dtCombo = new DataTable();
                    var vsql = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                    BaseClass.FillTable(dtCombo, vsql);
                    cboTransportId.DataSource = dtCombo;
                    cboTransportId.DisplayMember = "TransportName"; cboTransportId.ValueMember = "TransportId";
                    if (oldValue == 0 && cboTransportId.SelectedValue.ToInt32() > 0) oldValue = cboTransportId.SelectedValue.ToInt32();
                    if (oldValue > 0)
                    {
                        cboTransportId.SelectedValue = oldValue;
                        ((SaleMst.SaleMst)bindingSource.Current).TransportId = oldValue;
                    }
                }

                // Due days are copied only when the record has none. A record at 0 with an account
                // at 30 becomes 30, while a record already at 15 keeps 15.
                if (cboAccId.Focused && nAddEditMode != 0 && ((SaleMst.SaleMst)bindingSource.Current).DueDays.ToInt32() == 0 && drv["DueDays"].ToInt32() > 0)
                {
                    ((SaleMst.SaleMst)bindingSource.Current).DueDays = drv["DueDays"].ToInt32();
                    txtDueDays.Text = drv["DueDays"].Tostring().Trim();
                }

                if (cboAccId.Focused)
                {
                    // Delivery accounts are limited to these types. When the customer has an
                    // account group (AcGrpId > 0), only accounts in that same group are listed.
                    var vFilter = " Where AM.AccType in ('SALES', 'CASH', 'COMMON','PURCHASE')";
                    var oldValue = cboDAccId.SelectedValue.ToInt32();

                    DataTable dtCombo = new DataTable();
                    if (drv["AcGrpId"].ToInt32() > 0)
                    {
                        vFilter += " And isnull(AM.AcGrpId,0) = " + drv["AcGrpId"].ToInt32().ToString();
                    }

                    var vsql = " select  AM.AccName DelName,  AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName,'') AreaName,CM.CityName, " + " isnull(AgentMst.AccName, '') AgentName,isnull(CategoryMst.CategoryName, '') Category, " + " isnull(TransportMst.TransportName, '') TransportName,isnull(StationMst.CityName, '') Station, isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range, " + " AM.AccId as DAccId, isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId" + " from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM " + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on CM.CityId = AM.CityId " + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId " + " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId " + " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId " + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId " + " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AM.StateId " + " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AM.AreaId" + vFilter + " order by AM.AccName";
                    BaseClass.FillTable(dtCombo, vsql);

                    cboDAccId.DataSource = dtCombo;
                    cboDAccId.DisplayMember = "DelName"; cboDAccId.ValueMember = "DAccId";
                    // With no delivery account chosen before, the customer itself becomes the
                    // delivery account. The combo selects it only if the customer passes the type
                    // and group filter.
                    if (oldValue == 0 && cboAccId.SelectedValue.ToInt32() > 0) oldValue = cboAccId.SelectedValue.ToInt32();
                    if (oldValue > 0)
                    {
                        cboDAccId.SelectedValue = oldValue;
                        ((SaleMst.SaleMst)bindingSource.Current).DAccId = oldValue;
                    }
                }
            }
            // Only warns, and does not stop entry, when the account has no state while the company
            // has a GST number.
            if (drv != null && drv["StateName"].Tostring() == "" && GlobalVars.gcCompNewGstNo.Tostring() != "")
            {
                MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            // In mode 2, the state of the newly chosen account is compared with the state of the
            // account stored on this SaleId. A difference warns that the existing line GST was
            // worked out for the old state.
            if (drv != null && nAddEditMode == 2 && bindingSource.Current != null)
            {
                string vState = drv["StateName"].Tostring().Trim().ToUpper();
                using (DataTable dt = new DataTable())
                {
                    var vsql = "Select isnull(StateMst.StateName,'') StateName " + " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId where isnull(SaleMst.SaleId,0) = " + ((SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32();
                    BaseClass.FillTable(dt, vsql);
                    if (dt.Rows.Count > 0 && vState != dt.Rows[0]["StateName"].Tostring().Trim().ToUpper())
                    {
                        MessageBox.Show("State of this account is differ\nPlease delete the bill and add again\n or select Every Item one by one then save.\n To avoid Gst calculation mismatch", "Alert Message!");
                    }
                }
            }
        }

        /// <summary>
        /// Handles grid shortcuts: Up on an empty new row removes the current line, Ctrl+R looks up
        /// rates, and F3 or Enter in the lot column looks up stock.
        /// </summary>
        private void grdPurc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) return;
            if (bindingNavigator != null && ((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Pressing Up on the grid's new row (not the first row) deletes the current detail
            // through SalemstService and then removes it from bindingSourceDet.
            if (grdPurc.CurrentRow != null && grdPurc.CurrentRow.Index > 0 && e.KeyCode == Keys.Up && grdPurc.CurrentRow.IsNewRow)
            {
                SalemstService.DeleteSaleDet((Transaction.Models.SaleMst.SaleDet)bindingSourceDet.Current);
                bindingSourceDet.RemoveCurrent();
            }

            // Ctrl+R works only on a line that has an item. The dialog returns the button pressed
            // in its Tag: RateList, MRP or Cancel.
            if (grdPurc.CurrentRow != null && e.Control && e.KeyCode == Keys.R &&
            grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
            {
                var frm = new Liabrary.frmMsgBox("RateList", "MRP", "Cancel");
                frm.ShowDialog();
                if (frm.Tag.Tostring().Trim() == "RateList")
                {
                    // Passes the customer and item ids to BaseClass.GetLastRateList, together with
                    // the grid, the SaleMst table name and Code.
                    BaseClass.GetLastRateList(cboAccId.SelectedValue.ToInt32(), grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(),
                    grdPurc, "SaleMst", Code);
                }
                else if (frm.Tag.Tostring().Trim() == "MRP")
                {
                    // Lists every past sale Mrp/Rate pair for the item, in ascending Mrp order.
                    // The first picked row fills both cells, and an empty Result leaves them
                    // unchanged.
                    var vsql = "Select isnull(Mrp,0) Mrp,isnull(Rate,0) Rate from " + GlobalVars.gCurDatabase + ".dbo.SaleDet Where isnull(ItemId,0) = " + grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32().ToString() + " order by isnull(Mrp,0)";
                    frmSelectionList frmSelect = new frmSelectionList(vsql, this.Name, "Mrp", grdPurc.Name);

                    frmSelect.ShowDialog();
                    if (frmSelect.Result.Count > 0 && grdPurc.CurrentRow != null)
                    {
                        grdPurc.CurrentRow.Cells[ColMrp.Name].Value = frmSelect.Result[0]["Mrp"].ToDouble();
                        grdPurc.CurrentRow.Cells[ColRate.Name].Value = frmSelect.Result[0]["Rate"].ToDouble();
                    }
                    frmSelect.Dispose();
                }
                frm.Dispose();
            }
            if (grdPurc.CurrentRow != null)
            {
                // F3 anywhere, or Enter in the lot column while the lot is still 0, opens the
                // stock lookup. It needs an item on the row.
                if (e.KeyCode == Keys.F3 || (e.KeyCode == Keys.Return && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name
                && grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32() == 0))
                {
                    if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                    {
                        // The lookup receives the item, subgroup, current lot and invoice date,
                        // and returns the matching stock rows.
                        var drv = BaseClass.GetItemStock(this.Name, Code, grdPurc.Name, grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(),
                            grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32(), txtInvDt.Text.ToDateTime());
                        if (drv.Count > 0)
                        {
                            // Subgroup and lot are overwritten only by positive values. Expiry,
                            // rate, MRP, pieces and NMrp are always overwritten from the first
                            // row, and pieces is set to the full balance.
                            if (drv[0]["ItemSubGrpId"].ToInt32() > 0) grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value = drv[0]["ItemSubGrpId"].ToInt32();
                            if (drv[0]["LotId"].ToInt32() > 0) grdPurc.CurrentRow.Cells[ColLotId.Name].Value = drv[0]["LotId"].ToInt32();
                            grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = drv[0]["ExpDt"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColRate.Name].Value = drv[0]["PSaleRate"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColMrp.Name].Value = drv[0]["PMrp"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColPcs.Name].Value = drv[0]["BalPcs"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = drv[0]["NMrp"].Tostring().Trim();

                            nBalPcs = Convert.ToDouble(drv[0]["BalPcs"].Tostring().Trim());
                            // PRate and PTR are set on the bound detail directly, because the grid
                            // shows no cells for them here.
                            if (bindingSourceDet.Current != null)
                            {
                                ((SaleMst.SaleDet)bindingSourceDet.Current).PRate = drv[0]["PRate"].ToDouble();
                                ((SaleMst.SaleDet)bindingSourceDet.Current).PTR = drv[0]["PSaleRate"].ToDouble();
                            }

                            // When the PTR or PTS columns are shown, the rate depends on the
                            // customer category. For example, CategoryType "WHOLESALE" uses PTS
                            // and "RETAIL" uses PSaleRate.
                            if (ColPTR.Visible || ColPTS.Visible)
                            {
                                grdPurc.CurrentRow.Cells[ColPTS.Name].Value = drv[0]["PTS"].Tostring().Trim();
                                grdPurc.CurrentRow.Cells[ColPTR.Name].Value = drv[0]["PSaleRate"].Tostring().Trim();
                                var drAcc = (DataRowView)cboAccId.SelectedItem;
                                if (drAcc != null && drAcc["CategoryType"].ToString().Trim().ToUpper().Contains("WHOL"))
                                {
                                    grdPurc.CurrentRow.Cells[ColRate.Name].Value = drv[0]["PTS"].Tostring().Trim();
                                }
                                else
                                {
                                    grdPurc.CurrentRow.Cells[ColRate.Name].Value = drv[0]["PSaleRate"].Tostring().Trim();
                                }
                            }
                            // Repaints the row so that the values written straight into cells show
                            // at once.
                            grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads invoice lines from the source picked in the selector, but only when the user
        /// leaves it after having it focused.
        /// </summary>
        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (!cboFromOrdChl.Focused) return;
            // Without a customer no list can be built, so focus goes back to the customer combo.
            if (cboAccId.SelectedValue.ToInt32() == 0) { cboAccId.Focus(); return; }
            if (cboFromOrdChl.Enabled && cboFromOrdChl.Text.Trim().ToUpper() == "CHALLAN")
            {
                ((SaleMst.SaleMst)bindingSource.Current).FromOrdChl = "CHALLAN";
                // lSummarised picks between the summarised and the line-by-line challan listing.
                if (lSummarised == true) ListFromChallanSumm(); else ListFromChallan();
                return;
            }
            if (cboFromOrdChl.Text.Trim().ToUpper() == "ORDER")
            {
                // Order lines are listed whether or not the selector is enabled. The returned
                // value is not used here.
                var res = ListFromOrder();
                return;
            }
            if (cboFromOrdChl.Enabled && cboFromOrdChl.Text.Trim().ToUpper() == "ESTIMATE")
            {
                ((SaleMst.SaleMst)bindingSource.Current).FromOrdChl = "ESTIMATE";
                var res = ListFromEstimate();
                return;
            }
            if (cboFromOrdChl.Enabled && cboFromOrdChl.Text.Trim().ToUpper() == "SUMMARY")
            {
                // SUMMARY lists lines through ListFromSummary_TravelAgency.
                var res = ListFromSummary_TravelAgency();
                return;
            }

        }

    }
}
