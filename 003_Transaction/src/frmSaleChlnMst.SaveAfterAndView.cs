/*
 * Handles the sale challan form's work after a save, deleting detail rows, filling defaults once a
 * party is picked, finding a challan to view, and grid key shortcuts. The master record is
 * bindingSource.Current, cast to SaleChlnMst, and the detail lines come from bindingSourceDet.
 * nAddEditMode tells view (0), insert (1) and edit (2) apart. nSearchId holds the challan id that
 * the save and view paths work out before FilterSaleChlnMst runs. Several handlers return early
 * while the navigator's btnSave or btnCancel button is Checked, or when the form is in view mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using System.Xml.Linq;
using Transaction.Models.SaleChlnMst;
using Transaction.Models.Services;
using Transaction.Models;
using Microsoft.EntityFrameworkCore;
using Transaction;


namespace Transaction
{
    public partial class frmSaleChlnMst : frmNavigation
    {
        /// <summary>
        /// Runs after the challan is saved: it stamps the audit fields, writes the master through
        /// the service, removes blank detail lines, then offers print and SMS prompts. The view
        /// list is refreshed last. The CancelEventArgs is never read, so nothing here can stop the
        /// save.
        /// </summary>
        private async void frmSaleChlnMst_SaveAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Audit fields follow the mode: 1 stamps creator and creation time, 2 stamps modifier
            // and modified time, and any other mode leaves all four as they were.
            if (SaleChlnmst != null && nAddEditMode == 1)  //For Insert Mode
            {
                SaleChlnmst.CrtBy = GlobalVars.gnUserID;
                SaleChlnmst.CrtDate = DateTime.Now;
            }
            else if (SaleChlnmst != null && nAddEditMode == 2) // For Edit Mode
            {
                SaleChlnmst.MdfBy = GlobalVars.gnUserID;
                SaleChlnmst.MdfDate = DateTime.Now;
            }
            // Edit or Create is picked by the entity's id, not by nAddEditMode: any nonzero
            // SaleChlnId is an update, and zero is a new record.
            if (SaleChlnmst.SaleChlnId != 0)
            {                       
                SaleChlnmstService.Edit(SaleChlnmst);              
            }
            else
            {               
                SaleChlnmstService.Create(SaleChlnmst);              
                // nSearchId takes whatever SaleChlnId the entity holds once Create returns, so
                // later views can find the new challan.
                nSearchId = SaleChlnmst.SaleChlnId.ToInt32();

            }
            // The header shows the challan again, with the number the save gave it (the print reads it).
            bindingSource.ResetBindings(false);

            // The delete has no challan id filter, so it clears every SaleChlnDet row in the
            // current database whose ItemId, SrNo, PCase, Box, pcs and Rate are all null or zero,
            // not just this challan's rows.
            string sql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet where isnull(ItemId,0) = 0 And isnull(SrNo,0) = 0  And isnull(PCase,0) = 0 And isnull(Box,0) = 0 and isnull(pcs,0) = 0 And isnull(Rate,0) = 0";
            BaseClass.ExecuteSQL(sql);

            // The print question appears only when lPrintAlert is set, and Yes is the default
            // button. Printing runs before any SMS prompt.
            if (lPrintAlert && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }

            //** For SMS Integration **//
            string Msg = BaseClass.GetSMSMsg(nAddEditMode, this, SmsMsgAddNew, SmsMsgModify);
            // The party SMS is skipped when no party is selected, the message is blank, or IsDnd
            // is "Y" in any letter case.
            DataRowView Row1 = (DataRowView)((ZalverioComboBox)cboAccId).SelectedItem;
            // The party check reads the row currently selected in cboAccId, not the saved entity's
            // field.
            if (Row1 != null && Msg.Trim() != "" && Row1["IsDnd"].Tostring().Trim().ToUpper() != "Y")
            {
                String MNo = Row1["MobNo"].Tostring().Trim();
                // A second gate comes after the party check: lSMSAlert must be set and the user
                // must answer Yes. The SMS is tagged "Add" and uses SmsTemplateAdd in insert mode.
                // In every other mode it is tagged "Edit" and uses SmsTemplateModify. The record
                // id is read from bindingSource.Current.
                if (lSMSAlert && MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    await OnlineFunc.SendSMS(Msg, MNo, "", ((ZalverioComboBox)cboAccId).SelectedValue.ToInt32(), Entry, Code, ((SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32(), nAddEditMode == 1 ? "Add" : "Edit", nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify, "");
            }
            // The agent SMS runs apart from the party SMS. It has its own gates: lSMSAlertAgent, a
            // non-blank mobile number, IsDnd not "Y" and a Yes answer. It sends the same Msg and
            // template as the party message.
            DataRowView rRow1 = (DataRowView)((ZalverioComboBox)cboAgentId).SelectedItem;
            string MNoA = "";
            string IsDnd = "";
            if (rRow1 != null)
            {
                MNoA = rRow1["MobNo"].Tostring().Trim();
                IsDnd = rRow1["IsDnd"].Tostring().Trim().ToUpper();
                if (lSMSAlertAgent && MNoA != "" && IsDnd != "Y" && MessageBox.Show(this, "Send SMS To Agent ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    await OnlineFunc.SendSMS(Msg, MNoA, "", ((ZalverioComboBox)cboAgentId).SelectedValue.ToInt32(), Entry, Code, ((SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32(), nAddEditMode == 1 ? "Add" : "Edit", nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify, "");
            }

         
            // Runs after the save, cleanup, print and SMS steps, whether or not any prompt was
            // answered Yes.
            FillViewTable();
        }


        /// <summary>
        /// On Yes, e.Cancel is set so the grid does not delete the row itself. The row is removed
        /// through the service and the detail binding source instead. When bindingSourceDet has
        /// no current item, e.Cancel stays false and the grid deletes the row on its own.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, System.Windows.Forms.DataGridViewRowCancelEventArgs e)
        {
            // The default button is No (Button2), so pressing Enter keeps the row.
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    e.Cancel = true;

                    // The service delete must run before RemoveCurrent, because both use
                    // bindingSourceDet.Current. Reversing them would delete the wrong line, or
                    // none.
                    SaleChlnmstService.DeleteSaleChlnDet((SaleChlnDet)bindingSourceDet.Current );
                   
                    bindingSourceDet.RemoveCurrent();
              
                    // Totals are recomputed while a challan is current, even when no rows remain.
                    if (bindingSource.Current != null)
                    {
                        // UpdateValues runs before CallFooterTotal, so the footer is built from
                        // master values that already leave out the removed line.
                        UpdateValues();
                        //** Footer Calculation **//
                        CallFooterTotal();
                    }
                }
            }
            else
            {
                // Choosing No cancels the grid's own delete, so the row stays.
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Fills the address and copies the party's transport and agent onto the current challan.
        /// It returns early while save or cancel is in progress, or when cboAccId lacks focus, so
        /// selection changes made by code do not overwrite the record.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (cboAccId.Focused == false)
                return;

            TextAddress.Text = "";
            DataRowView Row1 = (DataRowView)((ZalverioComboBox)cboAccId).SelectedItem;
            if (Row1 != null)
            {
                // The four parts are joined with no separator: CityName "Pune", BlockNo "12",
                // Street "" and LandMark "" give "Pune12".
                TextAddress.Text = Row1["CityName"].Tostring() + Row1["BlockNo"].Tostring() + Row1["Street"].Tostring() + Row1["LandMark"].Tostring();
                // The party's transport replaces the challan's only when it is above zero and
                // differs. A party with no transport (0) keeps the current one.
                if (((SaleChlnMst)bindingSource.Current).TransportId.ToInt32() != Row1["TransportId"].ToInt32() && Row1["TransportId"].ToInt32() > 0)
                {
                    cboTransportId.SelectedValue = Row1["TransportId"].ToInt32();
                    ((SaleChlnMst)bindingSource.Current).TransportId = Row1["TransportId"].ToInt32();
                }
                if (((SaleChlnMst)bindingSource.Current).AgentId.ToInt32() != Row1["AgentId"].ToInt32() && Row1["AgentId"].ToInt32() > 0)
                {
                    cboAgentId.SelectedValue = Row1["AgentId"].ToInt32();
                    // The agent is written to the entity only if the combo accepted the value. An
                    // AgentId missing from the combo's list leaves SelectedValue null, and the
                    // entity keeps its old agent. Transport above has no such check.
                    if (cboAgentId.SelectedValue != null)
                        ((SaleChlnMst)bindingSource.Current).AgentId = Row1["AgentId"].ToInt32();
                }
            }
        }


        private void frmSaleChlnMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            // When lRefreshAllList is set, the item combo columns are reloaded before a new
            // challan starts. The item-code column is refilled only while it is visible.
            if (lRefreshAllList)
            {
                UnitOfWork unit = new UnitOfWork();

                if (ColItemCode.Visible)
                    unit.FillCombo(null, this.ColItemCode, null, null, null);

                unit.FillCombo(null, this.ColItemId, null, null, null);
            }
        }

        /// <summary>
        /// Works out nSearchId and loads that challan in read-only view. A null sender or a
        /// non-blank btnView Tag means the call came from code. In that case the id comes from
        /// ParamCombo, or from a query built from the Tag. Otherwise a selection list dialog lets
        /// the user pick one.
        /// </summary>
        private async void frmSaleChlnMst_View_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strTag = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();

            if (sender == null || strTag != "")
            {                //*     if sender is null means this method
                //             *     is not called from any user action. It is called from Code Behind
                //             *     Now, we need to follow bypass this code.
                if (this.ParamCombo != null)
                {
                    // ParamCombo's third item (index 2) is taken as the challan id, and the Tag is
                    // ignored.
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    if (strTag != "")
                    {
                        // A Tag ending in ")" gets the Code filter placed inside its last
                        // parenthesis. For example, " And (X = 1)" becomes " And (X = 1 And
                        // isnull(SaleChlnMst.Code,'') = <code>)". A Tag without a closing
                        // parenthesis is appended as it is.
                        if (strTag.Substring(strTag.Trim().Length - 1) == ")")
                        {
                            strTag = strTag.Remove(strTag.Trim().Length - 1);
                            strTag = strTag + " And isnull(SaleChlnMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                        }
                    }
                    using (DataTable dt = new DataTable())
                    {
                        string sParameter = "";
                        // A branch filter is added only when a branch is selected (gnBranchId
                        // above 0). With 0, challans of all branches match.
                        if (GlobalVars.gnBranchId > 0)
                            sParameter = sParameter + " And isnull(SaleChlnMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();

                        // Results are ordered by ChlNo and only the first row is read, so the
                        // lowest matching challan number wins. With no rows, nSearchId keeps its
                        // earlier value.
                        string _Sql = "Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst Where 1 = 1 " +
                                          " And isnull(SaleChlnMst.Code,'') = " + BaseClass.v2c(Code, "C") + sParameter + strTag + " Order By isnull(SaleChlnMst.ChlNo,0)";
                        BaseClass.FillTable(dt, _Sql);
                        if (dt.Rows.Count > 0)
                        {
                            nSearchId = dt.Rows[0]["SaleChlnId"].ToInt32();
                        }
                    }
                }
            }
            else
            {
                string sMenuName = "";
                string sScreenName = this.Name;
                string sFieldName = "";
                string sTableName = ((ToolStripButton)sender).Name;
                char nShowType = '\0';
                // TblSaleChlnMst is the list the user picks from. The button's own name is passed
                // as sTableName.
                frmSelectionList oselectionlist = new frmSelectionList(sMenuName, sScreenName, sFieldName, sTableName, null, nShowType, new Point(), null, TblSaleChlnMst, null, "", null, true);
                oselectionlist.ShowDialog();

                // If the dialog closes with no selection, nSearchId is unchanged and the filter
                // below reloads the earlier id.
                if (oselectionlist.Result != null && oselectionlist.Result.Count > 0)
                    nSearchId = oselectionlist.Result[0]["SaleChlnId"].ToInt32();

             }

            // Awaited after nSearchId is settled on every path. The focus, footer and grid state
            // changes below wait until it finishes.
            await FilterSaleChlnMst ();

            bindingNavigator.Focus();
            // Leaves keyboard focus on the Edit button, ready for the user to switch from viewing
            // to editing.
            bindingNavigator.Items["btnEdit"].Select();

            ////// Footer Total From Total 
            CallFooterTotal();
            // The grid stays enabled so it can be scrolled, but read-only so the viewed challan
            // cannot be edited there.
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            TextAddress.Enabled = false;
        }
        

        private void txtLessAmt_KeyDown(object sender, KeyEventArgs e)
        {
           
        }


        /// <summary>
        /// Space in the amount column spreads free quantity into the rate. Space in the pieces
        /// column opens the sub-detail grid. Both return early during save or cancel, and in view
        /// mode (0).
        /// </summary>
        private void grdPurc_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (nAddEditMode == 0)
                return;

            if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == colAmt.Name && e.KeyChar == ' ')
            {
                // The rate-applies-on value is matched against column header texts, ignoring case
                // and outer spaces, to pick which paid/free pair to use.
                string RateAppPcs = grdPurc.CurrentRow.Cells[ColRateApp.Name].Value.Tostring().Trim();
                double PCase = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                double PCaseQty = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                double PBox = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();
                double FCase = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                double FCaseQty = grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble();
                double FBox = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                double Rate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();
                double FRate = 0;
                if (RateAppPcs.ToUpper() == colPCase.HeaderText.Trim().ToUpper() && FCase > 0)
                {
                    // The new rate spreads the paid value over paid plus free units, rounded to 3
                    // decimals. For example, PCase 10, FCase 2 and Rate 120 give 10*120/12 = 100.
                    // The free cell is then set to 0.
                    FRate = Math.Round(PCase * Rate / (PCase + FCase), 3).ToDouble();
                    grdPurc.CurrentRow.Cells[ColFCase.Name].Value = 0d;
                }
                else if (RateAppPcs.ToUpper() == ColBox.HeaderText.Trim().ToUpper() && FBox > 0)
                {
                    FRate = Math.Round(PBox * Rate / (PBox + FBox), 3).ToDouble();
                    grdPurc.CurrentRow.Cells[ColFBox.Name].Value = 0d;
                }
                else if (RateAppPcs.ToUpper() == ColPcs.HeaderText.Trim().ToUpper() && FCaseQty > 0)
                {
                    FRate = Math.Round(PCaseQty * Rate / (PCaseQty + FCaseQty), 3).ToDouble();
                    grdPurc.CurrentRow.Cells[ColFPcs.Name].Value = 0d;
                }

                // The rate is written to both the grid cell and the bound SaleChlnDet only when
                // the spread rate is positive and differs. If no branch matched, FRate stays 0 and
                // nothing changes.
                if (Rate != FRate && FRate > 0)
                {
                    grdPurc.CurrentRow.Cells[ColRate.Name].Value = FRate;
                    ((SaleChlnDet)bindingSourceDet.Current).Rate = FRate;
                }
            }

            if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name && e.KeyChar == ' ')
            {
                // On the grid's new-row placeholder, the detail binding is refreshed and the grid
                // refocused before the sub-grid opens.
                if (grdPurc.CurrentRow.IsNewRow)
                {
                    bindingSourceDet.ResetBindings(false);
                    grdPurc.Focus();
                }

                grdSubDet.Visible = true;
                SetSubGrid();
                // The saved layout from XML is applied after SetSubGrid, so stored column settings
                // replace the defaults it set.
                BaseClass.SetGridFromXML(this.Name, grdSubDet.Name, grdSubDet);
                grdSubDet.Visible = true;
                if (grdSubDet.Rows.Count > 0)
                {
                    // ProdNo is made visible before it becomes the current cell, and it is
                    // selected only when the sub-grid has at least one row.
                    if (grdSubDet.Columns["ProdNo"].Visible == false)
                        grdSubDet.Columns["ProdNo"].Visible = true;
                    grdSubDet.Enabled = true;
                    grdSubDet.CurrentCell = grdSubDet["ProdNo", 0];
                }
                
                grdSubDet.Visible = true;
                grdSubDet.BringToFront();
                grdSubDet.Focus();
                // Returns with focus in the sub-grid, and the key press is left unhandled.
                return;
            }
        }

        private void grdPurc_CellFormatting(System.Object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
        }


        private void txtChlNo_Enter(System.Object sender, System.EventArgs e)
        {
        }


        private void cboAccId_Enter(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// When the party combo is left, fills tax type, agent, transport and stations, and reloads
        /// the agent, transport, station, destination-station and delivery-party lists. All of this
        /// is skipped during save or cancel, in view mode, or when no party row is selected. Each
        /// block also needs cboAccId to still hold focus.
        /// </summary>
        private void cboAccId_Validated(object sender, System.EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (nAddEditMode == 0)
                return;

            DataRowView oSelectedItem = (DataRowView)((ZalverioComboBox)cboAccId).SelectedItem;

            if (oSelectedItem != null)
            {
                if (cboAccId.Focused)
                {
                    DataRowView Row1 = ((ZalverioComboBox)cboBookId).SelectedItem as DataRowView;
                    // A tax type on the selected book takes precedence over anything from the
                    // party.
                    if (Row1 != null && Row1["TaxType"].Tostring().Trim() != "")
                        cboTaxType.Text = Row1["TaxType"].Tostring().Trim();
                    else
                    {
                        string gstNo = "";
                        if (TaxWise_InvNo.ToString().Trim() == "Y" && PartyTaxType == "Y")
                        {
                           gstNo = oSelectedItem["GstNo"].Tostring().Trim();
                        }
                        else if(TaxWise_InvNo.ToString().Trim() == "N" && PartyTaxType == "Y"){

                            gstNo = oSelectedItem["NewGstNo"].Tostring().Trim();
                        
                        }
                        // When the book has no tax type, the text set is "TAX INVOICE" whatever
                        // gstNo holds. gstNo only decides which branch sets it.
                        if (gstNo != "")
                            cboTaxType.Text = "TAX INVOICE";
                        else
                             cboTaxType.Text = "TAX INVOICE";
      
                    }
                    ((SaleChlnMst)this.bindingSource.Current).TaxType = cboTaxType.Text.Trim();
                    // As on selection change, each party default (agent, transport, station) is
                    // copied only when it is above zero and differs from the combo's current
                    // value.
                    if (cboAgentId.SelectedValue.ToInt32() != oSelectedItem["AgentId"].ToInt32() && oSelectedItem["AgentId"].ToInt32() > 0)
                    {
                        cboAgentId.SelectedValue = oSelectedItem["AgentId"].ToInt32();
                        if (cboAgentId.SelectedValue != null)
                            ((SaleChlnMst)bindingSource.Current).AgentId = oSelectedItem["AgentId"].ToInt32();
                    }

                    if (cboTransportId.SelectedValue.ToInt32() != oSelectedItem["TransportId"].ToInt32() && oSelectedItem["TransportId"].ToInt32() > 0)
                    {
                        cboTransportId.SelectedValue = oSelectedItem["TransportId"].ToInt32();
                        ((SaleChlnMst)bindingSource.Current).TransportId = oSelectedItem["TransportId"].ToInt32();
                    }
                    if (cboStationId.SelectedValue.ToInt32() != oSelectedItem["StationId"].ToInt32() && oSelectedItem["StationId"].ToInt32() > 0)
                    {
                        cboStationId.SelectedValue = oSelectedItem["StationId"].ToInt32();
                        ((SaleChlnMst)bindingSource.Current).StationId = oSelectedItem["StationId"].ToInt32();
                    }
                }

                if (cboAccId.Focused)
                {
                    // The agent list is reloaded while the earlier choice is kept. If none was
                    // chosen (0), whatever the new DataSource selects by itself is kept when above
                    // zero. The same pattern repeats for transport, station and destination
                    // station below.
                    int nAgentId = Convert.ToInt32(cboAgentId.SelectedValue);
                    DataTable dt = new DataTable();
                    string sql = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";
                    BaseClass.FillTable(dt, sql);
                    cboAgentId.DataSource = dt;
                    cboAgentId.DisplayMember = "AgentName";
                    cboAgentId.ValueMember = "AgentId";
                    if (nAgentId == 0 && Convert.ToInt32(cboAgentId.SelectedValue) > 0)
                    {
                        nAgentId = Convert.ToInt32(cboAgentId.SelectedValue);
                    }
                    if (nAgentId > 0)
                    {
                        // Runs only when an id above zero is known. An id missing from the new
                        // list is not checked here.
                        cboAgentId.SelectedValue = nAgentId;
                    }
                }
                if (cboAccId.Focused)
                {
                    int nTransportId = Convert.ToInt32(cboTransportId.SelectedValue);
                    DataTable dt = new DataTable();
                    string sql = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                    BaseClass.FillTable(dt, sql);
                    cboTransportId.DataSource = dt;
                    cboTransportId.DisplayMember = "TransportName";
                    cboTransportId.ValueMember = "TransportId";
                    if (nTransportId == 0 && Convert.ToInt32(cboTransportId.SelectedValue) > 0)
                    {
                        nTransportId = Convert.ToInt32(cboTransportId.SelectedValue);
                    }
                    if (nTransportId > 0)
                    {
                        cboTransportId.SelectedValue = nTransportId;
                    }
                }
                if (cboAccId.Focused)
                {
                    int nStationId = Convert.ToInt32(cboStationId.SelectedValue);
                    DataTable dt = new DataTable();
                    string sql = " select  CityName, CityId as StationId from " + GlobalVars.gCurDatabase + ".dbo.CityMst order by CityName";
                    BaseClass.FillTable(dt, sql);
                    cboStationId.DataSource = dt;
                    cboStationId.DisplayMember = "CityName";
                    cboStationId.ValueMember = "StationId";
                    if (nStationId == 0 && Convert.ToInt32(cboStationId.SelectedValue) > 0)
                    {
                        nStationId = Convert.ToInt32(cboStationId.SelectedValue);
                    }
                    if (nStationId > 0)
                    {
                        cboStationId.SelectedValue = nStationId;
                    }
                }
                if (cboAccId.Focused)
                {
                    int nTStationId = Convert.ToInt32(cboTStationId.SelectedValue);
                    DataTable dt = new DataTable();
                    string sql = " select  CityName, CityId as TStationId from " + GlobalVars.gCurDatabase + ".dbo.CityMst order by CityName";
                    BaseClass.FillTable(dt, sql);
                    cboTStationId.DataSource = dt;
                    cboTStationId.DisplayMember = "CityName";
                    cboTStationId.ValueMember = "TStationId";
                    if (nTStationId == 0 && Convert.ToInt32(cboTStationId.SelectedValue) > 0)
                    {
                        nTStationId = Convert.ToInt32(cboTStationId.SelectedValue);
                    }
                    if (nTStationId > 0)
                    {
                        cboTStationId.SelectedValue = nTStationId;
                    }
                }
                // The delivery-party list holds only COMMON, SALES, PURCHASE and CASH accounts in
                // the same account group (AcGrpId) as the chosen party.
                if (cboAccId.Focused)
                {
                    int nDAccId = Convert.ToInt32(cboDAccId.SelectedValue);
                    DataTable dt = new DataTable();
                    string sql = " select " +
                            "  AM.AccName DelName," +
                            "  AM.BlockNo,AM.Street,AM.LandMark,CM.CityName," +
                            " isnull(AgentMst.AccName, '') AgentName," +
                            " isnull(CategoryMst.CategoryName, '') Category," +
                            " isnull(TransportMst.TransportName, '') TransportName," +
                            " isnull(StationMst.CityName, '') Station, isnull(StateMst.StateName,'') StateName, " +
                            " isnull(AM.Range,'') Range," +
                            " AM.AccId as DAccId, isnull(AM.TransportId,0) TransportId, " +
                            " isnull(StationMst.CityId,0) StationId" +
                            " from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on CM.CityId = AM.CityId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId" +
                            " where isnull(AM.AccType,'') In ('COMMON','SALES','PURCHASE','CASH') And isnull(AM.AcGrpId,0) = " + oSelectedItem["AcGrpId"].ToInt32().ToString() +
                            " order by AM.AccName";
                    BaseClass.FillTable(dt, sql);
                    cboDAccId.DataSource = dt;
                    cboDAccId.DisplayMember = "DelName";
                    cboDAccId.ValueMember = "DAccId";
                    // Unlike the other lists, an empty delivery party defaults to the billing
                    // party's own id. For example, party 57 with no delivery party chosen sets
                    // cboDAccId to 57.
                    if (nDAccId == 0 && Convert.ToInt32(cboAccId.SelectedValue) > 0)
                    {
                        nDAccId = Convert.ToInt32(cboAccId.SelectedValue);
                    }
                    if (nDAccId > 0)
                    {
                        cboDAccId.SelectedValue = nDAccId;
                    }
                }
            }



            //** If State is blank then show message Mendatory for GST **//
            if (oSelectedItem != null && oSelectedItem["StateName"].Tostring() == "" && GlobalVars.gcCompNewGstNo.Tostring() != "")
                MessageBox.Show(this, "State can not be blank..." + "\n" + "Mendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
    }
}
