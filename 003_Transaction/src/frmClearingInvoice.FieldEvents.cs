/*
 * Handles the field-level events of the clearing-invoice form. It accepts only two invoice types
 * and fills the bill-to and delivery party's state, tax number and address from the selected
 * account rows. It copies branch remarks onto invoices that are not Regular and rejects an invoice
 * number already used in the same entry, code, mode and branch. Nearly every handler returns at
 * once while the navigator's Save or Cancel button is checked, so these checks stay out of the
 * commit or abandon path. The handlers share the current SaleMst in bindingSource and the Remarks
 * field, which cboDAccId_Validated loads and cboTaxType_Validated reuses.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Liabrary;
using System.Threading.Tasks;
using Transaction.Models.Services;
using System.Linq;
using Transaction.Models.SaleMst;
using Transaction.Models;
using static Liabrary.Extension;

namespace Transaction
{
    public partial class frmClearingInvoice : frmNavigation
    {
        /// <summary>
        /// Accepts the typed invoice type only if it equals one of the two literals in the inline
        /// union, because the query returns a row only on a match. A blank or misspelled value
        /// returns zero rows, cancels validation and keeps focus on the combo.
        /// </summary>
        private void CboTaxType_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // Nothing is being entered in these modes, so there is nothing to check.
            if (nAddEditMode == enmFormMode.BeforeAdd_mode || nAddEditMode == enmFormMode.Browse_mode)
            {
                return;
            }
            if (bindingSource.Current == null)
            {
                return;
            }

            // The text is trimmed and passed through BaseClass.v2c before being appended to the
            // WHERE clause.
            string sqlstr = "Select DefInvType from (Select 'Regular' as DefInvType Union All Select 'SEZ Supplies Without Payment' as DefInvType ) a" +
                        "  Where DefInvType = " + BaseClass.v2c(Tostring(cboTaxType.Text).Trim(), "C");

            DataTable pdt = new DataTable();

            BaseClass.FillTable(pdt, sqlstr);
            if (pdt.Rows.Count == 0)
            {
                MessageBox.Show("Please Enter Valid Invoice Type...", "Alert Message!");
                // Cancelling the validation stops focus from leaving the combo until a valid type
                // is entered.
                e.Cancel = true;
                cboTaxType.Focus();
                return;
            }
        }

        private void cboAccId_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs after a type has passed validation. It sets or clears the remarks and then re-runs
        /// line processing for every grid row, so the lines reflect the new type.
        /// </summary>
        private void cboTaxType_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (nAddEditMode == enmFormMode.BeforeAdd_mode || nAddEditMode == enmFormMode.Browse_mode)
            {
                return;
            }
            if (bindingSource.Current == null)
            {
                return;
            }

            // Any type other than Regular takes the branch remarks cached in Remarks by
            // cboDAccId_Validated; if that handler has not run yet, Remarks holds whatever it was
            // last set to.
            if (Tostring(cboTaxType.Text).Trim() != "Regular")
            {

                txtRemarks.Text = Remarks;

                ((SaleMst)this.bindingSource.Current).Remarks = Remarks;
            }
            else if (nAddEditMode == enmFormMode.Add_mode || (nAddEditMode == enmFormMode.Edit_mode && e != null))
            {
                // Remarks are cleared for Regular only in Add mode, or in Edit mode when raised as
                // an event; a direct call with null arguments in Edit mode keeps the stored
                // remarks.
                txtRemarks.Text = "";
                ((SaleMst)this.bindingSource.Current).Remarks = "";
            }
            // The rows are reprocessed when the user is on the combo, in Add mode, or in Edit mode
            // when raised as an event.
            if (cboTaxType.Focused || nAddEditMode == enmFormMode.Add_mode || (nAddEditMode == enmFormMode.Edit_mode && e != null))
            {
                foreach (DataGridViewRow gridrow in grdPurc.Rows)
                {
                    if (!gridrow.IsNewRow)
                    {
                        // Moving the current cell to the item column makes cboGridItemUpdate and
                        // grdPurc_CellValidated act on this row, and EndEdit commits the detail
                        // before validation reads it.
                        grdPurc.CurrentCell = grdPurc[ColItemId.Name, gridrow.Index];

                        cboGridItemUpdate();
                        bindingSourceDet.EndEdit();
                        grdPurc_CellValidated(null, null);
                    }
                }
            }
        }

        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            if ((bindingNavigator != null && ((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked) || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }

        /// <summary>
        /// Shows the delivery party's state as soon as the selection changes, before validation
        /// runs.
        /// </summary>
        private void cboDAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            DataRowView drv = (DataRowView)cboDAccId.SelectedItem;
            if (drv != null)
            {
                TextState.Text = Tostring(drv["StateName"]).Trim();
            }
        }

        /// <summary>
        /// Applies the chosen delivery account. In Add mode it fills the address fields and, when
        /// raised directly or from the bill-to combo, sets tax type and remarks. From the delivery
        /// combo it reloads the bill-to list, and it refills the grid when bill-to and delivery
        /// accounts differed.
        /// </summary>
        private void cboDAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (nAddEditMode == enmFormMode.BeforeAdd_mode)
            {
                return;
            }

            DataRowView drv = (DataRowView)cboDAccId.SelectedItem;

            // The flag is taken before the bill-to selection may be replaced below, so it reflects
            // the accounts as they stood on entry.
            bool gridReAssign = false;
            if (drv != null)
            {
                if (nAddEditMode == enmFormMode.Add_mode || nAddEditMode == enmFormMode.Edit_mode)
                {
                    if (ToInt32(cboAccId.SelectedValue) != ToInt32(cboDAccId.SelectedValue))
                    {
                        gridReAssign = true;
                    }
                }
                TextState.Text = Tostring(drv["StateName"]).Trim();
                // Address details are copied only in Add mode; city and area are copied only when
                // positive, so a zero id never overwrites a value already set.
                if (bindingSource.Current != null && nAddEditMode == enmFormMode.Add_mode)
                {
                    if (ToInt32(drv["CityId"]) > 0)
                    {
                        ((SaleMst)this.bindingSource.Current).CityId = ToInt32(drv["CityId"]);
                    }
                    if (ToInt32(drv["AreaId"]) > 0)
                    {
                        ((SaleMst)this.bindingSource.Current).AreaId = ToInt32(drv["AreaId"]);
                    }
                    ((SaleMst)this.bindingSource.Current).BlockNo = Tostring(drv["BlockNo"]).Trim();
                    ((SaleMst)this.bindingSource.Current).Street = Tostring(drv["Street"]).Trim();
                    ((SaleMst)this.bindingSource.Current).LandMark = Tostring(drv["LandMark"]).Trim();
                }
                // A null e means the method was called from code rather than raised as an event.
                if (e == null || cboAccId.Focused)
                {
                    if (bindingSource.Current != null)
                    {
                        using (DataTable cdt = new DataTable())
                        {
                            // Reads the remarks of the current branch; if the branch has no row,
                            // the tax type and remarks are left as they are.
                            string sqlstr = "Select isnull(Remarks,'') Remarks from " + GlobalVars.gCurDatabase + ".dbo.BranchMst Where isnull(BranchId,0) = " + GlobalVars.gnBranchId;
                            BaseClass.FillTable(cdt, sqlstr);
                            if (cdt.Rows.Count > 0)
                            {
                                // An account with a blank category becomes Regular, so in Add mode
                                // its remarks are cleared; any other category gets the branch
                                // remarks.
                                string Category = Tostring(drv["Category"]).Trim();
                                if (Category == "") { Category = "Regular"; }
                                ((SaleMst)this.bindingSource.Current).TaxType = Category;
                                cboTaxType.Text = Category;

                                // Cached for cboTaxType_Validated, which applies it when the type
                                // is later changed away from Regular.
                                Remarks = Tostring(cdt.Rows[0]["Remarks"]).Trim();

                                if (Tostring(cboTaxType.Text).Trim() != "Regular" && bindingSource.Current != null)
                                {
                                    txtRemarks.Text = Remarks;

                                    ((SaleMst)this.bindingSource.Current).Remarks = Remarks;
                                }
                                else
                                {
                                    if (nAddEditMode == enmFormMode.Add_mode)
                                    {
                                        txtRemarks.Text = "";
                                        ((SaleMst)this.bindingSource.Current).Remarks = "";
                                    }
                                }
                            }

                        }
                    }
                }

                // From the delivery combo, the bill-to list is reloaded with SALES, PURCHASE and
                // CASH accounts; the current bill-to id is saved first because replacing
                // DataSource resets the selection.
                if (cboDAccId.Focused)
                {
                    int nAccId = ToInt32(cboAccId.SelectedValue);

                    DataTable dt = new DataTable();
                    string sqlstr1 = "select ltrim(isnull(AM.AccName,'')) + '-' + ltrim(isnull(AM.AccCode,'')) AccName, " +
                                    " AM.BlockNo, AM.Street, AM.LandMark, CM.CityName, isnull(AreaMst.AreaName, '') AreaName, " +
                                    " isnull(AgentMst.AccName, '') AgentName,isnull(CategoryMst.CategoryName, '') Category, " +
                                    " isnull(TransportMst.TransportName, '') TransportName,isnull(StationMst.CityName, '') Station, " +
                                    " isnull(AcGrpMst.AcGrpName, '') AcGrpName,isnull(AM.AgentId, 0) AgentId, AM.AccId AccId, " +
                                    " isnull(AM.CategoryId, 0) CategoryId, isnull(AM.TransportId, 0) TransportId, isnull(AM.NewGstNo, '') NewGstNo, " +
                                    " isnull(AM.AcGrpId, 0) AcGrpId,isnull(AM.StationId, 0) StationId, isnull(AM.CurBal, 0) CurBal, isnull(Am.CurCrDr, '') CurCrDr, " +
                                    " isnull(AM.MobNo, '') MobNo, isnull(AM.DrLimit, 0) DrLimit, isnull(AM.CrLimit, 0) CrLimit, " +
                                    " isnull(AM.BlackList, '') BlackList, isnull(AM.IsDnd, '') IsDnd, isnull(AM.AccType, '') AccType," +
                                    " isnull(AM.CategoryType, '') CategoryType, isnull(StateMst.StateName, '') StateName,isnull(AM.Range, '') Range," +
                                    "isnull(AM.CityId,0) CityId,isnull(AM.AreaId,0) AreaId " +
                                    " from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on CM.CityId = AM.CityId " +
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId " +
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId " +
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId " +
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId " +
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId " +
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AM.AreaId " +
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId " +
                                    " where isnull(AM.AccType,'') In ('SALES','PURCHASE','CASH') " +
                                    " order by AM.AccName";
                    BaseClass.FillTable(dt, sqlstr1);
                    cboAccId.DataSource = dt;
                    cboAccId.DisplayMember = "AccName";
                    cboAccId.ValueMember = "AccId";
                    // The delivery account takes precedence. With bill-to 12 and delivery 30, both
                    // become 30. With delivery 0 and bill-to 12, 12 is restored. With both 0,
                    // nothing is selected.
                    if (ToInt32(cboDAccId.SelectedValue) > 0)
                    {
                        nAccId = ToInt32(cboDAccId.SelectedValue);
                    }
                    if (nAccId > 0)
                    {
                        cboAccId.SelectedValue = nAccId;
                        ((SaleMst)this.bindingSource.Current).AccId = nAccId;
                    }
                }

                // Refills the grid only when the two accounts differed on entry.
                if (gridReAssign)
                {
                    FillGrid();
                }
            }
        }

        /// <summary>
        /// Blocks an invoice number that another SaleMst row already uses. The row must match on
        /// Entry, Code, Mode and branch, and the current SaleId is excluded so an invoice being
        /// edited does not clash with itself.
        /// </summary>
        private void txtInvNo_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            int nInvNo = ToInt32(((ZalverioTextBox)sender).Text);

            // Runs only when the box has focus and the number is positive, so zero or non-numeric
            // text is never checked.
            if (txtInvNo.Focused && nInvNo > 0)
            {
                string sqlstr = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
                        " And isnull(Mode,'') = " + BaseClass.v2c(Tostring(cboMode.Text), "C") +
                        " And isnull(InvNo,0) = " + nInvNo.ToString() +
                        " And isnull(BranchId,0) = " + (GlobalVars.gnBranchId).ToString() + " And isnull(SaleId,0) <> " + ToInt32(((SaleMst)this.bindingSource.Current).SaleId).ToString();
                // A non-null result from FindByPrimKey means another invoice holds this number
                // under the extra filter.
                object Obj_Sale = BaseClass.FindByPrimKey("SaleMst", "InvNo", ToInt32(txtInvNo.Text), GlobalVars.gCurDatabase, sqlstr);
                if (Obj_Sale != null)
                {
                    MessageBox.Show("This number alreay Exists", "Example Co : Alert box");
                    // Cancelling keeps the user in the invoice number box until the number is
                    // changed.
                    e.Cancel = true;

                    return;
                }
            }
        }

        /// <summary>
        /// Fills the bill-to state, tax number and address from the selected account row.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            DataRowView drv = (DataRowView)cboAccId.SelectedItem;
            if (drv != null)
            {
                TextBillToState.Text = Tostring(drv["StateName"]).Trim();
                TextGstin.Text = Tostring(drv["NewGstNo"]).Trim();
                // The three address parts are joined with no separator, so "12" and "Main St" give
                // "12Main St". Padding to 99 and then trimming removes the padding again and never
                // truncates.
                TextAddress.Text = (Tostring(drv["BlockNo"]).Trim() + Tostring(drv["Street"]).Trim() + Tostring(drv["LandMark"]).Trim()).PadLeft(99).Trim();
            }
        }

        /// <summary>
        /// Asks before deleting a detail line and defaults to No. Either way the grid's own removal
        /// is cancelled.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    // The grid's own deletion is cancelled; instead the line is deleted through
                    // SalemstService and removed from bindingSourceDet.
                    e.Cancel = true;
                    SalemstService.DeleteSaleDet((SaleDet)(bindingSourceDet.Current));
                    bindingSourceDet.RemoveCurrent();

                    // Values and footer totals are recalculated only while rows remain.
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();
                        CallFooterTotal();
                    }

                }
            }
            else
            {
                // Answering No keeps the row.
                e.Cancel = true;
            }
        }




        /// <summary>
        /// On leaving the box in Add mode, stores the trimmed bill number text on the current
        /// invoice.
        /// </summary>
        private void txtBillNoStr_Leave(object sender, EventArgs e)
        {
            if (bindingSource.Current != null && nAddEditMode == enmFormMode.Add_mode)
            {
                ((SaleMst)this.bindingSource.Current).BillNoStr = Tostring(txtBillNoStr.Text).Trim();
            }
        }


        /// <summary>
        /// Stores the trimmed bill number text on every keystroke in Add or Edit mode.
        /// </summary>
        private void txtBillNoStr_TextChanged(object sender, EventArgs e)
        {
            if ((bindingSource.Current != null && nAddEditMode == enmFormMode.Add_mode) || nAddEditMode == enmFormMode.Edit_mode)
            {
                ((SaleMst)this.bindingSource.Current).BillNoStr = Tostring(txtBillNoStr.Text).Trim();
            }
        }

        /// <summary>
        /// Deletes the current invoice by SaleId on a worker thread so the form stays responsive.
        /// FillViewTable runs after the await, back on the UI thread, so the view reflects the
        /// deletion.
        /// </summary>
        private async void frmClearingInvoice_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            await Task.Run(() =>
            {
                SalemstService.Delete(ToInt32(Salemst.SaleId));
            });
            FillViewTable();
        }

        /// <summary>
        /// Shows the ERIR number of the chosen challan as the selection changes.
        /// </summary>
        private void CboSaleChlnId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            var drv = cboSaleChlnId.SelectedItem as DataRowView;
            if (drv != null)
            {
                TextERIRNo.Text = Tostring(drv["ERIRNo"]).Trim();
            }
        }

        private void TxtWt_TextChanged(object sender, EventArgs e)
        {
            if ((bindingSource.Current != null && nAddEditMode == enmFormMode.Add_mode) || nAddEditMode == enmFormMode.Edit_mode)
            {
                ((SaleMst)this.bindingSource.Current).Wt = ToDouble(txtWt.Text);
            }
        }

        /// <summary>
        /// Sets the shared EscapeKey flag for Escape and the four arrow keys, before the grid
        /// handles the key.
        /// </summary>
        private void GrdPurc_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                this.EscapeKey = true;
            }
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
