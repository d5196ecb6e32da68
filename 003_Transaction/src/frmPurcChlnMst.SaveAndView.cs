/*
 * Handles the save, view, delete and key events of the PurcChlnMst form and writes the results
 * into the record bound to bindingSource. Saving stamps the creator or modifier according to
 * nAddEditMode (1 add, 2 edit), then calls Edit or Create on PurcChlnmstService, can offer print
 * and attachment prompts, and reloads the view table. Viewing picks a PurcChlnId from ParamCombo,
 * a filtered query or a selection list, then awaits FilterPurcChlnMst to rebind the grids and sets
 * them read-only. Grid and combo handlers open the serial sub-grid, show rate and stock lists, and
 * fill tax type, agent and transport from the chosen supplier. Most handlers return at once while
 * the Save or Cancel button is checked, so they do nothing while a save or cancel is underway.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.PurcChlnMst;
using Transaction.Models.Services;
namespace Transaction
{
    public partial class frmPurcChlnMst : Liabrary.frmNavigation
    {
        #region Method Declaration

        /// <summary>
        /// Rounds the sum of the colAmt cells over all grid rows to a whole number, then divides it
        /// by the currency rate and rounds to two places. For example, 100.4 + 200.3 = 300.7
        /// becomes 301, and at rate 75 that gives 4.01. If the amount or the rate is not positive,
        /// the result is 0.
        /// </summary>
        private void CalcCurrAmt()
        {
            double nAmt = Math.Round(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => (((DataGridViewRow)p).Cells[colAmt.Name].Value).ToDouble()), 0, MidpointRounding.AwayFromZero);
            double nCurrAmt = 0;
            if (nAmt > 0 && txtCurrencyRate.Text.ToDouble() > 0)
                nCurrAmt = Math.Round(nAmt / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            // The record and the text box are written only when the value has changed, so an
            // unchanged total leaves the binding untouched.
            if ((((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).CurrencyAmt).ToDouble() != nCurrAmt)
            {
                ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).CurrencyAmt = nCurrAmt;
                txtCurrencyAmt.Text = nCurrAmt.ToDouble().ToString("0.00");
            }
        }
        #endregion

        #region Page Controls Events

        private void frmPurcChlnMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // Mode 1 stamps the creator and mode 2 stamps the modifier. Any other mode stamps
            // neither.
            if (PurcChlnmst != null && nAddEditMode == 1)
            {
                PurcChlnmst.CrtBy = GlobalVars.gnUserID;
                PurcChlnmst.CrtDate = DateTime.Now;
            }
            else if (PurcChlnmst != null && nAddEditMode == 2)
            {
                PurcChlnmst.MdfBy = GlobalVars.gnUserID;
                PurcChlnmst.MdfDate = DateTime.Now;
            }
            // A nonzero PurcChlnId is treated as an existing record to edit. Zero means a new
            // record to create.
            if (PurcChlnmst.PurcChlnId != 0)
            {
                PurcChlnmstService.Edit(PurcChlnmst);
            }
            else
            {
                PurcChlnmstService.Create(PurcChlnmst);
                // The id is read back after Create. FillViewTable runs at the end of this method
                // and, when the reloaded table has rows, replaces nSearchId with the id of its
                // last row.
                nSearchId = PurcChlnmst.PurcChlnId.ToInt32();
            }
            // The print prompt appears only when lPrintAlert is set, and Yes is the default
            // button.
            if (lPrintAlert && MessageBox.Show(this, "Print this transaction ?", "Alert Message!",
               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }

            if (lAttachDocAlert && MessageBox.Show(this, "Any Document Attachment for this transaction ?", "Alert Message!",
              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The attachment dialog receives the id of the bound record, which is read after
                // the save.
                var nTransId = ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).PurcChlnId.ToInt32();
                Liabrary.frmAttachDocs oclass = new Liabrary.frmAttachDocs(Entry, Code, 0, nTransId, "", "");
                oclass.ShowDialog();
            }

            FillViewTable();
        }

        /// <summary>
        /// The grid's own row removal is always cancelled. When the user confirms, the detail item
        /// is deleted through the service and removed from bindingSourceDet by hand, then values
        /// and footer totals are recomputed. No is the default button.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
               == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    e.Cancel = true;
                    PurcChlnmstService.DeletePurcChlnDet((PurcChlnDet)(e.Row.DataBoundItem));
                    bindingSourceDet.Remove(e.Row.DataBoundItem);
                    UpdateValues();
                    CallFooterTotal();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When lRefreshAllList is set, the item combos are refilled before a new record starts.
        /// The code column is refilled only while it is visible.
        /// </summary>
        private void frmPurcChlnMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                UnitOfWork oUnitOfWork = new UnitOfWork();
                if (ColItemCode.Visible)
                    oUnitOfWork.FillCombo(null, ColItemCode);
                oUnitOfWork.FillCombo(null, ColItemId);
            }
        }

        /// <summary>
        /// The btnView tag holds an optional filter. When the sender is null or a filter is
        /// present, the id comes from ParamCombo or a query; otherwise the user picks it from a
        /// selection list.
        /// </summary>
        private async void frmPurcChlnMst_View_Click(object sender, CancelEventArgs e)
        {
            var sFilter = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
            if (sender == null || sFilter != "")
            {
                if (ParamCombo != null)
                {
                    // With ParamCombo set, its third item is taken as the id and the filter is
                    // ignored.
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // A filter ending in ")" has its closing bracket moved so that the Code
                    // condition falls inside it. For example, "And (X = 1)" becomes "And (X = 1
                    // And isnull(PurcChlnMst.Code,'') = " + Code.v2c() + ")".
                    if (sFilter != "" && sFilter.Substring(sFilter.Trim().Length - 1) == ")")
                    {
                        sFilter = sFilter.Remove(sFilter.Trim().Length - 1);
                        sFilter = sFilter + " And isnull(PurcChlnMst.Code,'') = " + Code.v2c() + ")";
                    }
                    using (DataTable oTable = new DataTable())
                    {
                        var sBranchFilter = "";
                        if (GlobalVars.gnBranchId > 0)
                        {
                            sBranchFilter = sBranchFilter + " And isnull(PurcChlnMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
                        }
                        // The query is ordered by SerialNo, so when several records match, the
                        // first one, with the lowest serial, is opened.
                        string sSQ = "Select isnull(PurcChlnMst.PurcChlnId,0) PurcChlnId From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst Where 1 = 1 " +
                            " And isnull(PurcChlnMst.Code,'') = " + Code.v2c() + sBranchFilter + sFilter + " Order By isnull(PurcChlnMst.SerialNo,0)";
                        oTable.FillTable(sSQ);
                        // When no row matches, nSearchId keeps its previous value.
                        if (oTable.Rows.Count > 0)
                        {
                            nSearchId = oTable.Rows[0]["PurcChlnId"].ToInt32();
                        }
                    }
                }
            }
            else
            {
                frmSelectionList obj = new frmSelectionList("", Name, "", ((ToolStripButton)sender).Name, null, '\0', new Point(), null, TblPurcChlnMst, null, "", null, true);
                obj.ShowDialog();
                // Closing the list without a selection leaves nSearchId unchanged.
                if (obj.Result != null && obj.Result.Count > 0)
                {
                    nSearchId = obj.Result[0]["PurcChlnId"].ToInt32();
                }
            }
            // The screen is rebound first; only after that are the grid locked read-only, the
            // address disabled and focus moved to the Edit button.
            await FilterPurcChlnMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            TextAddress.Enabled = false;
            CallFooterTotal();
        }

        private void txtLessAmt_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (nAddEditMode == 0)
                return;
            // Space in the Pcs column opens the serial sub-grid, but only on a row that already
            // has an item id above zero and only in add or edit mode.
            if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name && e.KeyChar == ' ' && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
            {
                if (grdPurc.CurrentRow.IsNewRow)
                {
                    bindingSourceDet.ResetBindings(false);
                    grdPurc.Focus();
                }
                grdSubDet.Visible = true;
                SetSubGrid();
                // The sub-grid layout is loaded from XML stored under this form's name and the
                // sub-grid's name.
                Liabrary.BaseClass.SetGridFromXML(Name, grdSubDet.Name, grdSubDet);

                grdSubDet.Visible = true;
                // When sub-rows exist, ProdNo is made visible and the first ProdNo cell becomes
                // current, so typing starts there.
                if (grdSubDet.Rows.Count > 0)
                {
                    if (!grdSubDet.Columns["ProdNo"].Visible)
                        grdSubDet.Columns["ProdNo"].Visible = true;
                    grdSubDet.Enabled = true;
                    grdSubDet.CurrentCell = grdSubDet["ProdNo", 0];
                }
                grdSubDet.Visible = true;
                grdSubDet.BringToFront();
                grdSubDet.Focus();
            }
        }

        private void grdPurc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void txtChlNo_Enter(object sender, EventArgs e)
        {
        }

        private void cboAccId_Enter(object sender, EventArgs e)
        {

        }

        private void cboAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            DataRowView r = (DataRowView)cboAccId.SelectedItem;
            if (r != null)
            {
                // Tax type, agent and transport defaults are applied only while the supplier combo
                // has focus. Validation reached without focus only runs the checks at the end.
                if (cboAccId.Focused)
                {
                    // A non-blank TaxType on the selected book takes precedence over anything
                    // derived from the supplier.
                    if (cboBookId.SelectedItem is DataRowView obook && obook["TaxType"].Tostring().Trim() != "")
                    {
                        cboTaxType.Text = obook["TaxType"].Tostring().Trim();
                    }
                    else
                    {
                        string mGstNo = "";
                        // TaxWise_InvNo chooses between the GstNo and NewGstNo columns. If
                        // PartyTaxType is not "Y", no number is read and the type falls to RETAIL.
                        if (TaxWise_InvNo.ToString().Trim() == "Y" && PartyTaxType == "Y")
                            mGstNo = r["GstNo"].Tostring().Trim();
                        else if (TaxWise_InvNo.ToString().Trim() == "N" && PartyTaxType == "Y")
                            mGstNo = r["NewGstNo"].Tostring().Trim();
                        if (mGstNo != "")
                        {
                            cboTaxType.Text = "TAX";
                        }
                        else
                        {
                            cboTaxType.Text = "RETAIL";
                        }
                    }
                    // The supplier's agent is copied only when it is positive and differs from the
                    // current one. The record is updated only if the combo accepted the value.
                    if (cboAgentId.SelectedValue.ToInt32() != r["AgentId"].ToInt32() && r["AgentId"].ToInt32() > 0)
                    {
                        cboAgentId.SelectedValue = r["AgentId"].ToInt32();
                        if (cboAgentId.SelectedValue != null)
                            ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).AgentId = r["AgentId"].ToInt32();
                    }
                    if (cboTransportId.SelectedValue.ToInt32() != r["TransportId"].ToInt32() && r["TransportId"].ToInt32() > 0)
                    {
                        cboTransportId.SelectedValue = r["TransportId"].ToInt32();
                        ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).TransportId = r["TransportId"].ToInt32();
                    }
                }

                if (cboAccId.Focused)
                {
                    int nAgentId = cboAgentId.SelectedValue.ToInt32(); 
                    DataTable dtAccMst = new DataTable();
                    // The agent list is reloaded from AccMst rows of type AGENT. The earlier
                    // selection is restored if it was positive; otherwise whatever the combo
                    // selects after rebinding is kept.
                    string SQ = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from " + GlobalVars.gCurDatabase +
                        ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";
                    dtAccMst.FillTable(SQ);
                    cboAgentId.DataSource = dtAccMst;
                    cboAgentId.DisplayMember = "AgentName";
                    cboAgentId.ValueMember = "AgentId";
                    if (nAgentId == 0 && cboAgentId.SelectedValue.ToInt32() > 0)
                        nAgentId = cboAgentId.SelectedValue.ToInt32();
                    if (nAgentId > 0)
                        cboAgentId.SelectedValue = nAgentId;
                }

                if (cboAccId.Focused)
                {
                    int nTransportId = cboTransportId.SelectedValue.ToInt32();
                    DataTable dtTransportMst = new DataTable();
                    // The transport list is reloaded in the same way, and the earlier TransportId
                    // is restored when it was positive.
                    string SQ = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                    dtTransportMst.FillTable(SQ);
                    cboTransportId.DataSource = dtTransportMst;
                    cboTransportId.DisplayMember = "TransportName";
                    cboTransportId.ValueMember = "TransportId";
                    if (nTransportId == 0 && cboTransportId.SelectedValue.ToInt32() > 0)
                        nTransportId = cboTransportId.SelectedValue.ToInt32();
                    if (nTransportId > 0)
                        cboTransportId.SelectedValue = nTransportId;
                }
            }
            // The blank-state warning appears only when the company has a NewGstNo set. It does
            // not block leaving the field.
            if (r != null && r["StateName"].Tostring() == "" && GlobalVars.gcCompNewGstNo.Tostring() != "")
            {
                MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            // A blank supplier text shows a message and puts focus back on the combo.
            if (cboAccId.Text.Tostring() == "")
            {
                MessageBox.Show(this, "Supplier should not be blank...", "Alert Message!",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                cboAccId.Focus();
            }
        }
        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Ctrl+R lists earlier rates for the current supplier and item, scoped to PurcChlnMst
            // and this Code.
            if (grdPurc.CurrentRow != null && e.Control && e.KeyCode == Keys.R && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
            {
                BaseClass.GetLastRateList(cboAccId.SelectedValue.ToInt32(), grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(),
                    grdPurc, "PurcChlnMst",Code);
            }
            // F3 shows stock for the row's item, sub-group and lot, but only when the row has an
            // item.
            if (grdPurc.CurrentRow != null && e.KeyCode == Keys.F3 && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
            {
                var dr = BaseClass.GetItemStock(Name, Code, grdPurc.Name, grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(),
                    grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32(),
                     null);
            }
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Enter copies the trimmed remarks into the bound record before focus jumps to Save.
            // The copy is made here because the save is reached without leaving the text box.
            if (e.KeyCode == Keys.Return)
            {
                ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).Remarks = txtRemarks.Text.Tostring().Trim();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        private void frmPurcChlnMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }
        #endregion
    }
}
