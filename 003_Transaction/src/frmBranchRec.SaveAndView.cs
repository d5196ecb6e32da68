/*
 * Event handlers for a branch receipt form that saves a RcvdMst record with its RcvdDet rows and
 * then browses saved records. Saving goes through RcvdmstService, then deletes blank detail rows,
 * offers printing and an SMS to the party, and refreshes the view table. Viewing resolves a record
 * id into nSearchId, either from a SQL query or from a selection list, and then awaits
 * FilterRcvdMst. The handlers share nAddEditMode (1 for add, 2 for edit, 0 blocks the grid and
 * account edits) and bindingSource.Current. Most input handlers return early while the navigator's
 * Save or Cancel button is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.Services;
using Transaction.Models.RcvdMst;
using System.Linq;


namespace Transaction
{
    public partial class frmBranchRec : frmNavigation
    {
        private async void frmBranchRec_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // The creator's user id is stamped only in add mode (1) and the modifier's only in
            // edit mode (2); any other mode stamps neither.
            if (Rcvdmst != null  && nAddEditMode == 1)
            {
                Rcvdmst.CrtBy = GlobalVars.gnUserID;
            }
            else if (Rcvdmst != null && nAddEditMode == 2)
            {
                Rcvdmst.MdfBy = GlobalVars.gnUserID;
            }
            // A zero RcvdId means the record has not been stored yet, so it is created rather than
            // edited.
            if (Rcvdmst.RcvdId != 0)
            {
                RcvdmstService.Edit(Rcvdmst);
            }
            else
            {
                RcvdmstService.Create(Rcvdmst);
                // nSearchId takes whatever RcvdId holds after Create, so the later view refresh
                // can find the new record.
                nSearchId = Rcvdmst.RcvdId.ToInt32();
            }

            // Removes every RcvdDet row in the current database whose ItemId, SrNo, PCase, Box,
            // pcs and Rate are all null or zero, not only this record's rows.
            string vDelete = "Delete from " + GlobalVars.gCurDatabase + ".dbo.RcvdDet where isnull(ItemId,0) = 0 And isnull(SrNo,0) = 0  And isnull(PCase,0) = 0 And isnull(Box,0) = 0 and isnull(pcs,0) = 0 And isnull(Rate,0) = 0";
            BaseClass.ExecuteSQL(vDelete);

            // The print prompt appears only when lPrintAlert is set, and Yes is the default
            // button.
            if (lPrintAlert && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }

            // The message text depends on nAddEditMode and the form's add and modify templates. A
            // blank result skips the SMS step entirely.
            string vPartyMsg = BaseClass.GetSMSMsg(nAddEditMode, this, SmsMsgAddNew, SmsMsgModify); ;
            DataRowView drow = cboAccId.SelectedItem as DataRowView;
            // No SMS goes to a party whose IsDnd value, trimmed and upper-cased, is "Y".
            if (drow != null && vPartyMsg.Trim() != "" && drow["IsDnd"].Tostring().Trim().ToUpper() != "Y")
            {
                string vMobNo = drow["MobNo"].Tostring().Trim(); ;
                if (lSMSAlert && MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The action label and template follow the mode: "Add" with SmsTemplateAdd for
                    // mode 1, otherwise "Edit" with SmsTemplateModify.
                    await OnlineFunc.SendSMS(vPartyMsg, vMobNo, "", cboAccId.SelectedValue.ToInt32(), Entry, Code, (bindingSource.Current as RcvdMst).RcvdId.ToInt32(), nAddEditMode == 1 ? "Add" : "Edit", nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify);
                }
            }

            FillViewTable();
        }


        /// <summary>
        /// The row is removed through the service and the binding source, not by the grid itself.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    // Setting Cancel stops the grid's own removal, because RemoveCurrent below
                    // already takes the row out.
                    e.Cancel = true;
                    RcvdmstService.DeleteRcvdDet(bindingSourceDet.Current as RcvdDet);
                    bindingSourceDet.RemoveCurrent();
                    // Totals are recomputed after removal so the footer no longer counts the
                    // deleted line.
                    UpdateValues();
                    CallFooterTotal();
                }
            }
            else
            {
                // When the user answers No, the row stays.
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Fills the address and default transport from the chosen party.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked)
            {
                return;
            }
            // Only a selection the user makes reacts here; selection changes made while the combo
            // is not focused, such as during binding, leave the address untouched.
            if (this.cboAccId.Focused == false)
            {
                return;
            }
            TextAddress.Text = "";
            DataRowView drow = cboAccId.SelectedItem as DataRowView;
            if (drow != null)
            {
                // The parts are joined with no separator, e.g. CityName "Pune" and BlockNo "12"
                // give "Pune12".
                TextAddress.Text = drow["CityName"].Tostring() + drow["BlockNo"].Tostring() + drow["Street"].Tostring() + drow["LandMark"].Tostring();
                // The party's transport replaces the current one only when it is positive and
                // different; both the combo and the bound RcvdMst are updated.
                if ((bindingSource.Current as RcvdMst).TransportId.ToInt32() != drow["TransportId"].ToInt32() && drow["TransportId"].ToInt32() > 0)
                {
                    this.cboTransportId.SelectedValue = drow["TransportId"].ToInt32();
                    (bindingSource.Current as RcvdMst).TransportId = drow["TransportId"].ToInt32();
                }
            }

        }

        /// <summary>
        /// Before a new entry, the item combos are refilled when lRefreshAllList is set. The
        /// item-code column is refilled only if it is visible.
        /// </summary>
        private void frmBranchRec_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                UnitOfWork UOW = new UnitOfWork();
                if (this.ColItemCode.Visible)
                {
                    UOW.FillCombo(null, this.ColItemCode);
                }
                UOW.FillCombo(null, this.ColItemId);
            }
        }
        private async void frmBranchRec_View_Click(object sender, CancelEventArgs e)
        {
            // The View button's Tag may carry an extra where clause.
            string vWhereclause = ((ToolStripButton)this.bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
            // A null sender or a non-empty Tag means the record is found without asking the user.
            if (sender == null || vWhereclause != "")
            {
                if (this.ParamCombo != null)
                {
                    // Item 2 of ParamCombo is taken as the record id.
                    nSearchId = this.ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // A clause ending in ")" gets the Code filter inserted before its last
                    // parenthesis, e.g. " And (X = 1)" becomes " And (X = 1 And
                    // isnull(RcvdMst.Code,'') = <Code>)".
                    if (vWhereclause != "" && vWhereclause.Substring(vWhereclause.Trim().Length - 1) == ")")
                    {
                        vWhereclause = vWhereclause.Remove(vWhereclause.Trim().Length - 1);
                        vWhereclause = vWhereclause + " And isnull(RcvdMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }


                    using (DataTable TblRevdVou = new DataTable())
                    {
                        string vBranchWise = "";
                        // The branch filter applies only when a branch is set (gnBranchId > 0).
                        if (GlobalVars.gnBranchId > 0)
                        {
                            vBranchWise = vBranchWise + " And isnull(RcvdMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
                        }
                        // Ordering by SerialNo makes the first row the lowest serial number that
                        // matches.
                        string vSQL = "Select isnull(RcvdMst.RcvdId,0) RcvdId From " + GlobalVars.gCurDatabase + ".dbo.RcvdMst Where 1 = 1  And isnull(RcvdMst.Code,'') = " + BaseClass.v2c(Code, "C") + vBranchWise + vWhereclause + " Order By isnull(RcvdMst.SerialNo,0)";
                        BaseClass.FillTable(TblRevdVou, vSQL);
                        // If no row matches, nSearchId keeps its previous value.
                        if (TblRevdVou.Rows.Count > 0)
                        {
                            nSearchId = TblRevdVou.Rows[0]["RcvdId"].ToInt32();
                        }
                    }


                }
            }
            else
            {
                // Otherwise the user picks from TblRcvdMst in a selection list, and only the first
                // selected row's RcvdId is used.
                frmSelectionList frm = new frmSelectionList("", this.Name, "", ((ToolStripButton)sender).Name, null, '\0', default(System.Drawing.Point), null, TblRcvdMst);
                frm.ShowDialog();
                if (frm.Result != null && frm.Result.Count > 0)
                {
                    nSearchId = frm.Result[0]["RcvdId"].ToInt32();
                }
                frm.Dispose();
            }
            // After the record loads, focus moves to Edit and the grid becomes read-only for
            // viewing.
            await FilterRcvdMst();
            bindingNavigator.Focus();
            this.bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
        }

        private void txtLessAmt_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked)
            {
                return;
            }
            if (nAddEditMode == 0)
            {
                return;
            }
            // Reacts only to a space typed in the amount column.
            if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == colAmt.Name && e.KeyChar == ' ')
            {
                string vRateApp = grdPurc.CurrentRow.Cells[ColRateApp.Name].Value.Tostring().Trim();
                double PCase = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                double nPcsQty = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                double nBoxQty = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();
                double nPuRate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();
                
            }
        }

        /// <summary>
        /// After a party is chosen, this syncs the transport, reloads the transport list and checks
        /// GST data.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked)
            {
                return;
            }
            if (nAddEditMode == 0)
            {
                return;
            }
            DataRowView drow = cboAccId.SelectedItem as DataRowView;
            if (drow != null)
            {
              if (cboAccId.Focused)
                {
                    DataRowView selectedBookRow = cboBookId.SelectedItem as DataRowView;
                    // Reads the party's tax number only when the selected book has no TaxType.
                    // GstNo or NewGstNo is chosen by TaxWise_InvNo when PartyTaxType is "Y".
                    if (selectedBookRow == null || selectedBookRow["TaxType"].Tostring().Trim() == "")
                    {
                        string vPartyTaxNo = "";
                        if (TaxWise_InvNo.ToString().Trim() == "Y" && PartyTaxType == "Y")
                        {
                            vPartyTaxNo = drow["GstNo"].Tostring().Trim();
                        }
                        else if (TaxWise_InvNo.ToString().Trim() == "N" && PartyTaxType == "Y")
                        {
                            vPartyTaxNo = drow["NewGstNo"].Tostring().Trim();
                        }
                    }
                    if (cboTransportId.SelectedValue.ToInt32() != drow["TransportId"].ToInt32() && drow["TransportId"].ToInt32() > 0)
                    {
                        this.cboTransportId.SelectedValue = drow["TransportId"].ToInt32();
                        (bindingSource.Current as RcvdMst).TransportId = drow["TransportId"].ToInt32();
                    }
                }


                if (cboAccId.Focused)
                {
                    // The current transport is captured first because rebinding the DataSource
                    // resets the selection.
                    int nTransportId = cboTransportId.SelectedValue.ToInt32();
                    DataTable tblTransportId = new DataTable();
                    string vTransportId = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                    BaseClass.FillTable(tblTransportId, vTransportId);
                    this.cboTransportId.DataSource = tblTransportId;
                    this.cboTransportId.DisplayMember = "TransportName";
                    this.cboTransportId.ValueMember = "TransportId";

                    // If nothing was selected before, the first entry that binding selects is
                    // kept.
                    if (nTransportId == 0 && cboTransportId.SelectedValue.ToInt32() > 0)
                    {
                        nTransportId = cboTransportId.SelectedValue.ToInt32();
                    }

                    if (nTransportId > 0)
                    {
                        this.cboTransportId.SelectedValue = nTransportId;
                    }

                }
            }

            // Warns when the party has no state while the company has a GST number; this does not
            // block the entry.
            if (drow != null && drow["StateName"].Tostring() == "" && GlobalVars.gcCompNewGstNo.Tostring() != "")
            {
                MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked)
            {
                return;
            }
            // Ctrl+R on a row with an item shows the last rates for this party and item from
            // RcvdMst records with this Code.
            if (grdPurc.CurrentRow != null && e.Control && e.KeyCode == Keys.R)
            {
                if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                {
                    BaseClass.GetLastRateList(cboAccId.SelectedValue.ToInt32(), grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(), grdPurc, "RcvdMst", Code);
                }
            }
        }
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked)
            {
                return;
            }
            // Enter stores the trimmed remarks in the current RcvdMst and moves focus to the Save
            // button.
            if (e.KeyCode == Keys.Return)
            {
                (bindingSource.Current as RcvdMst).Remarks = this.txtRemarks.Text.Tostring().Trim();
                this.bindingNavigator.Focus();
                this.bindingNavigator.Items["btnSave"].Select();
            }
        }

        /// <summary>
        /// Printing from the toolbar uses the same CallPrint path as the prompt after saving.
        /// </summary>
        private void frmBranchRec_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }
    }
}
