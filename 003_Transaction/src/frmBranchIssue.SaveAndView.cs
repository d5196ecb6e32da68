/*
 * Handles events for the branch stock-issue screen. After the base save it stamps the user,
 * creates or edits the issue through IssuemstService, and deletes all-empty detail rows from
 * IssueDet. It then optionally prints and sends an SMS before refreshing the view list. Choosing a
 * party fills the address text and copies the party's default transport into the combo and the
 * current IssueMst in bindingSource. Viewing sets nSearchId from a parameter combo, a filtered
 * query or a selection dialog, then awaits FilterIssueMst to load that issue. Most handlers return
 * early while the Save or Cancel navigator button is checked, and several also when nAddEditMode
 * is 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using System.Data.SqlClient;
using Transaction.Models.Services;
using Transaction.Models.IssueMst;
namespace Transaction
{
    public partial class frmBranchIssue : frmNavigation
    {
        /// <summary>
        /// Runs after the base save: nAddEditMode 1 stamps CrtBy and 2 stamps MdfBy with the
        /// logged-in user id.
        /// </summary>
        private async void frmBranchIssue_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (Issuemst != null && nAddEditMode == 1)
            {
                Issuemst.CrtBy = GlobalVars.gnUserID;
            }
            else if (Issuemst != null && nAddEditMode == 2)
            {
                Issuemst.MdfBy = GlobalVars.gnUserID;
            }
            // A nonzero IssueId means the record already exists, so it is edited; otherwise it is
            // created and the IssueId read afterwards becomes nSearchId.
            if (Issuemst.IssueId != 0)
            {
                IssuemstService.Edit(Issuemst);
            }
            else
            {
                IssuemstService.Create(Issuemst);
                
                nSearchId = Issuemst.IssueId.ToInt32();
            }
            // Removes every IssueDet row in the current database whose ItemId, SrNo, PCase, Box,
            // Pcs and Rate are all null or zero, across all issues and not only this one; a row
            // with any one nonzero value, such as Rate 5, is kept.
            String sSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.IssueDet " +
            " where isnull(ItemId,0) = 0 " +
            " And isnull(SrNo,0) = 0 " +
            " And isnull(PCase,0) = 0 " +
            " And isnull(Box,0) = 0 " +
            " and isnull(pcs,0) = 0 " +
            " And isnull(Rate,0) = 0";
            BaseClass.ExecuteSQL(sSql);

            // Printing is offered only when lPrintAlert is set, with Yes as the default button.
            if (lPrintAlert && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }

            string SmsMsg = BaseClass.GetSMSMsg(nAddEditMode, this, SmsMsgAddNew, SmsMsgModify);

            DataRowView drv = (DataRowView)cboAccId.SelectedItem;

            // An SMS is considered only when a party row is selected, the message text is not
            // blank and the party's IsDnd flag is not "Y".
            if (drv != null && SmsMsg.Trim() != "" && drv["IsDnd"].Tostring().Trim().ToUpper() != "Y")
            {
                string MobNo = drv["MobNo"].Tostring().Trim();

                if (lSMSAlert && MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The IssueId comes from the record now current in bindingSource, and the add
                    // or modify template is chosen by nAddEditMode, so mode 1 sends "Add" with
                    // SmsTemplateAdd.
                    await OnlineFunc.SendSMS(SmsMsg, MobNo, "", cboAccId.SelectedValue.ToInt32(), Entry, Code, ((Transaction.Models.IssueMst.IssueMst)bindingSource.Current).IssueId.ToInt32(), nAddEditMode == 1 ? "Add" : "Edit", nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify, "");
                }
            }

            // The view list is refreshed last, after any print or SMS.
            FillViewTable();
        }

        /// <summary>
        /// The confirmation defaults to No. On Yes the grid's own deletion is cancelled, and the
        /// detail is removed through the service and the binding source instead. On No, e.Cancel
        /// keeps the row.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    e.Cancel = true;

                    IssuemstService.DeleteIssueDet((Transaction.Models.IssueMst.IssueDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();

                    // Values and footer totals are recomputed only while rows remain.
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();
                        CallFooterTotal();
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only user choices count: the handler exits during save or cancel and when the combo
        /// lacks focus, so selection set while loading a record leaves address and transport
        /// untouched.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (!cboAccId.Focused)
            {
                return;
            }

            TextAddress.Text = "";

            DataRowView drv = (DataRowView)cboAccId.SelectedItem;

            if (drv != null)
            {
                // Address parts are joined with no separator, so "A" and "B" give "AB".
                TextAddress.Text = drv["CityName"].Tostring() + drv["BlockNo"].Tostring() + drv["Street"].Tostring() + drv["LandMark"].Tostring();

                // The party's TransportId replaces the current one only when it is positive and
                // different; a party with 0 keeps the existing transport.
                if (((Transaction.Models.IssueMst.IssueMst)bindingSource.Current).TransportId.ToInt32() != drv["TransportId"].ToInt32() && drv["TransportId"].ToInt32() > 0)
                {
                    cboTransportId.SelectedValue = drv["TransportId"].ToInt32();
                    ((Transaction.Models.IssueMst.IssueMst)bindingSource.Current).TransportId = drv["TransportId"].ToInt32();
                }
            }
        }

        /// <summary>
        /// Before a new entry, when lRefreshAllList is set, the item combo columns are reloaded,
        /// and the code column only if it is visible.
        /// </summary>
        private void frmBranchIssue_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                UnitOfWork uW = new UnitOfWork();

                if (ColItemCode.Visible)
                {
                    uW.FillCombo(null, ColItemCode);
                }

                uW.FillCombo(null, ColItemId);
            }
        }

        /// <summary>
        /// A null sender or a filter in btnView's Tag means a programmatic lookup; otherwise the
        /// user picks from a selection list.
        /// </summary>
        private async void frmBranchIssue_View_Click(object sender, CancelEventArgs e)
        {
            string sFilter = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();

            if (sender == null || sFilter != "")
            {
                if (ParamCombo != null)
                {
                    // With ParamCombo present, its third item supplies the issue id.
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // A filter ending in ")" loses that character and gets a Code condition plus
                    // ")" appended, so the extra condition lands inside the closing parenthesis.
                    if (sFilter != "" && sFilter.Substring(sFilter.Trim().Length - 1) == ")")
                    {
                        sFilter = sFilter.Remove(sFilter.Trim().Length - 1);

                        sFilter = sFilter + " And isnull(IssueMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }

                    using (DataTable DtTemp = new DataTable())
                    {
                        String sSqlFilter = "";

                        // The search is limited to the current branch only when a positive branch
                        // id is set.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            sSqlFilter = sSqlFilter + " And isnull(IssueMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
                        }

                        // "Where 1 = 1" lets every condition begin with And. Rows are ordered by
                        // SerialNo and the first row is used, so the lowest SerialNo wins; with no
                        // rows, nSearchId keeps its earlier value.
                        String SQry = "Select isnull(IssueMst.IssueId,0) IssueId From " + GlobalVars.gCurDatabase + ".dbo.IssueMst Where 1 = 1 " +
                        " And isnull(IssueMst.Code,'') = " + BaseClass.v2c(Code, "C") + sSqlFilter + sFilter + " Order By isnull(IssueMst.SerialNo,0)";

                        BaseClass.FillTable(DtTemp, SQry);

                        if (DtTemp.Rows.Count > 0)
                        {
                            nSearchId = DtTemp.Rows[0]["IssueId"].ToInt32();
                        }
                    }
                }
            }
            else
            {
                frmSelectionList NewList = new frmSelectionList("", this.Name, "", ((ToolStripButton)sender).Name, null, '\0', new Point(), null, TblIssueMst, null, "", null, true);
                NewList.ShowDialog();

                // Only the first selected row is used; closing the dialog without a choice leaves
                // nSearchId unchanged.
                if (NewList.Result != null && NewList.Result.Count > 0)
                {
                    nSearchId = NewList.Result[0]["IssueId"].ToInt32();
                }

                NewList.Dispose();
            }
            // After the issue loads, focus moves to Edit and the grid is enabled but read-only
            // until editing begins.
            await FilterIssueMst();

            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();

            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
        }

        private void txtLessAmt_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Ignored during save or cancel and in view mode (nAddEditMode 0); a space in the amount
        /// column reads the row's rate flag, cases, pieces, boxes and rate.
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
            if (grdPurc.CurrentRow != null)
            {
                if (grdPurc.CurrentCell.OwningColumn.Name == colAmt.Name && e.KeyChar == ' ')
                {
                    String cRateApp = grdPurc.CurrentRow.Cells[ColRateApp.Name].Value.Tostring().Trim();
                    Double nPCase = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();

                    Double nPcs = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();

                    Double nBox = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();

                    Double nRate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();

                }
            }
        }

        /// <summary>
        /// Acts only in add or edit mode and outside save or cancel.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (nAddEditMode == 0)
            {
                return;
            }

            DataRowView drv = (DataRowView)cboAccId.SelectedItem;

            if (drv != null)
            {
                if (cboAccId.Focused)
                {
                    // When the book has no TaxType, GstNo is taken if TaxWise_InvNo and
                    // PartyTaxType are both "Y", NewGstNo if TaxWise_InvNo is "N" and PartyTaxType
                    // "Y", and otherwise nothing.
                    DataRowView dr = cboBookId.SelectedItem as DataRowView;

                    if (dr == null || dr["TaxType"].Tostring().Trim() == "")
                    {
                        String cGst = "";

                        if (TaxWise_InvNo.ToString().Trim() == "Y" && PartyTaxType == "Y")
                        {
                            cGst = drv["GstNo"].Tostring().Trim();
                        }
                        else if (TaxWise_InvNo.ToString().Trim() == "N" && PartyTaxType == "Y")
                        {
                            cGst = drv["NewGstNo"].Tostring().Trim();
                        }
                    }

                    if (cboTransportId.SelectedValue.ToInt32() != drv["TransportId"].ToInt32() && drv["TransportId"].ToInt32() > 0)
                    {
                        cboTransportId.SelectedValue = drv["TransportId"].ToInt32();
                        ((Transaction.Models.IssueMst.IssueMst)bindingSource.Current).TransportId = drv["TransportId"].ToInt32();
                    }
                }

                // Reloads the transport list from TransportMst ordered by name while keeping the
                // previously chosen transport.
                if (cboAccId.Focused)
                {
                    int nTransportId = cboTransportId.SelectedValue.ToInt32();

                    DataTable DtTemp = new DataTable();

                    String SQry = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                    BaseClass.FillTable(DtTemp, SQry);

                    cboTransportId.DataSource = DtTemp;
                    cboTransportId.DisplayMember = "TransportName";
                    cboTransportId.ValueMember = "TransportId";

                    // If nothing was chosen before and rebinding selects a positive id, say 4,
                    // that id is kept and selected again.
                    if (nTransportId == 0 && cboTransportId.SelectedValue.ToInt32() > 0)
                    {
                        nTransportId = cboTransportId.SelectedValue.ToInt32();
                    }

                    if (nTransportId > 0)
                    {
                        cboTransportId.SelectedValue = nTransportId;
                    }
                }
            }

            // Warns without blocking when the party has no state while the company has a new GST
            // number set.
            if (drv != null && drv["StateName"].Tostring() == "" && GlobalVars.gcCompNewGstNo.Tostring() != "")
            {
                MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Ctrl+R on a row with a positive ItemId shows that item's last rates for the selected
            // party, scoped to "IssueMst" and Code.
            if (e.Control && e.KeyCode == Keys.R)
            {
                if (grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                {
                    BaseClass.GetLastRateList(cboAccId.SelectedValue.ToInt32(), grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(), grdPurc, "IssueMst", Code);
                }
            }
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Enter writes the trimmed remarks straight into the current record and moves focus to
            // Save.
            if (e.KeyCode == Keys.Return)
            {
                ((Transaction.Models.IssueMst.IssueMst)bindingSource.Current).Remarks = txtRemarks.Text.Tostring().Trim();

                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        /// <summary>
        /// The print button uses the same CallPrint path as the prompt after saving.
        /// </summary>
        private void frmBranchIssue_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }
    }
}
