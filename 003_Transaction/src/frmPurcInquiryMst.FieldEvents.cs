/*
 * Event handlers for a purchase inquiry master/detail form built on a navigation base form. Its
 * binding navigator, bindingSource (master PurcInqMst) and bindingSourceDet (detail PurcInqDet)
 * drive the data. Field handlers validate on focus change: the order number against other
 * inquiries with the same Entry and Code, the supplier and book combos, and MM/YY expiry text
 * typed into the detail grid. Nearly every handler first returns without checking when the
 * navigator's Save or Cancel button is in its checked state. When an item is chosen in the grid,
 * cboGridItemUpdate copies its pack, rate, sub-group and GST percentages into the current detail
 * row, using the selected supplier's state from cboAccId's data row. Deleting a master record
 * removes it in the background, reloads the view and then deletes detail rows left without a
 * master.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Microsoft.EntityFrameworkCore;
using Transaction.Models;
using Transaction.Models.PurcInqMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmPurcInquiryMst : frmNavigation
    {
        /// <summary>
        /// Rejects an order number already used by another inquiry of the same Entry and Code. Text
        /// that converts to zero or less skips the lookup entirely.
        /// </summary>
        private void txtChlNo_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            int nNo = ((TextBox)sender).Text.ToInt32();
            if (nNo > 0)
            {
                // isnull makes a missing Entry, Code or OrdNo compare as empty or zero. The final
                // clause excludes the record being edited, so it can keep its own number.
                string sFilter = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(OrdNo,0) = " + nNo + " And isnull(PurcInqId,0) <> " + ((PurcInqMst)this.bindingSource.Current).PurcInqId.ToInt32();
                if (BaseClass.FindByPrimKey("PurcInqMst", "OrdNo", txtOrdNo.Text.ToInt32(), GlobalVars.gCurDatabase, sFilter) != null)
                {
                    MessageBox.Show("This number alreay Exists", "Sample Services : Alert box");
                    // Cancelling keeps focus in the field until the number is changed.
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void cboLocalOgs_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (e.KeyCode == Keys.Return)
            {
                txtRemarks.Focus();
            }
        }

        /// <summary>
        /// Acts only while the supplier combo itself still has focus. A party whose BlackList
        /// column is "Y" (spaces and case ignored) triggers a confirmation, and answering No
        /// cancels validation. A blank supplier only shows a message and refocuses; it does not
        /// cancel validation.
        /// </summary>
        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboAccId.Focused)
            {
                var rowView = (DataRowView)cboAccId.SelectedItem;
                if (rowView != null && rowView["BlackList"].Tostring().Trim().ToUpper() == "Y")
                {
                    if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                if (cboAccId.Text.Tostring() == "")
                {
                    MessageBox.Show(this, "Suppler should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    cboAccId.Focus();
                }
            }
        }

        private void frmPurcInquiryMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            // Editing is cancelled when BaseClass.FindRelatedData returns true for this inquiry's
            // id, Entry and Code. With no current record, editing proceeds.
            if (bindingSource.Current != null && BaseClass.FindRelatedData(((PurcInqMst)bindingSource.Current).PurcInqId.ToInt32(), "PURCINQMST", Entry, Code))
            {
                e.Cancel = true;
            }
        }

        private void frmPurcInquiryMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
            // Same check as before editing, so a delete is refused under the same condition.
            if (bindingSource.Current != null && BaseClass.FindRelatedData(((PurcInqMst)bindingSource.Current).PurcInqId.ToInt32(), "PURCINQMST", Entry, Code))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reloads the supplier combo with SALES and PURCHASE accounts, limited to the chosen area
        /// when one is selected; an area id of 0 leaves every area in. The query supplies columns
        /// read elsewhere, such as BlackList for the supplier prompt and StateName for the GST
        /// split.
        /// </summary>
        private void cboAreaId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboAreaId.Focused)
            {
                int nAreaId = cboAreaId.SelectedValue.ToInt32();
                // Captured before the DataSource is replaced, because rebinding a ComboBox changes
                // its selection.
                int nId = cboAccId.SelectedValue.ToInt32();
                string sExtraFilter = "";

                if (nAreaId > 0)
                {
                    sExtraFilter = " And isnull(AM.AreaId,0) = " + cboAreaId.SelectedValue.ToInt32();
                }

                DataTable ItemTable = new DataTable();
                string query;
                query = "select " +
                        "  AM.AccName,  AM.BlockNo,AM.Street,AM.LandMark,CM.CityName, isnull(AgentMst.AccName, '') AgentName," +
                        "isnull(CategoryMst.CategoryName, '') Category, isnull(TransportMst.TransportName, '') TransportName," +
                        "isnull(StationMst.CityName, '') Station, isnull(AcGrpMst.AcGrpName,'') AcGrpName," +
                        "isnull(Am.AgentId,0) AgentId, AM.AccId,isnull(AM.CategoryId,0) CategoryId,isnull(AM.NewGstNo,'') NewGstNo," +
                        "isnull(AM.CategoryType,'') CategoryType, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr," +
                        "isnull(AM.MobNo,'') MobNo, isnull(AM.IsDnd,'') IsDnd,isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId, " +
                        "isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.BlackList,'') BlackList, " +
                        "isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId " +
                        "where AM.AccType In ('SALES','PURCHASE')" + sExtraFilter + " order by AM.AccName";
                BaseClass.FillTable(ItemTable, query);
                cboAccId.DisplayMember = "AccName";
                cboAccId.ValueMember = "AccId";
                cboAccId.DataSource = ItemTable;

                // Restores the earlier supplier only if one was chosen and the combo text matches
                // an entry in the new list. Otherwise the combo keeps whatever the rebinding
                // selected.
                if (nId > 0)
                {
                    if (cboAccId.FindString(cboAccId.Text.Trim(), 0) > -1)
                    {
                        cboAccId.SelectedValue = nId;
                    }
                }
            }
        }

        private void cboLocalOgs_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A blank purchase book shows a warning and pulls focus back. Validated runs after
        /// validation, so the focus change itself is not cancelled.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboBookId.Focused && cboBookId.Text.Tostring() == "")
            {
                MessageBox.Show(this, "Purchase Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                cboBookId.Focus();
            }
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The grid reuses one editing TextBox across cells, so each handler is removed before
        /// being added to avoid attaching it twice. Because the same box may later edit other
        /// columns, both handlers recheck the current column themselves.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioTextBoxColumn)) && grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
            {
                TextBox txt = e.Control as TextBox;
                txt.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                txt.KeyPress -= new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                txt.KeyPress += new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                txt.Validating -= new CancelEventHandler(TxtGridExpDt_Validating);
                txt.Validating += new CancelEventHandler(TxtGridExpDt_Validating);
            }
        }

        /// <summary>
        /// Accepts an empty value or exactly five characters read as MM/YY; any other non-empty
        /// length is rejected. Months above 12 are refused. The year must fall in the window below.
        /// Example: FyStartDate.Year 2024 gives 23 to 43, so "05/22" fails and "05/30" passes.
        /// </summary>
        private void TxtGridExpDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
                return;

            TextBox txt = (TextBox)sender;
            bool lValidDate = true;

            if (txt.Text.Tostring().Trim().Length == 5)
            {
                // Two-digit year window runs from one year before the financial year's start year
                // to twenty years after that.
                int lnFromExpYr = GlobalVars.FyStartDate.Year - 2000 - 1;
                int lnToExpYr = lnFromExpYr + 20;

                if (txt.Text.Tostring().Trim().Substring(0, 2).ToInt32() < 1 || txt.Text.Tostring().Trim().Substring(0, 2).ToInt32() > 12)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    lValidDate = false;
                }
                else if (txt.Text.Tostring().Trim().Substring(3, 2).ToInt32() < lnFromExpYr || txt.Text.Tostring().Trim().Substring(3, 2).ToInt32() > lnToExpYr)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    lValidDate = false;
                }
            }
            else if (txt.Text.Tostring().Trim() != "")
            {
                MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                e.Cancel = true;
                lValidDate = false;
            }

            // On any failure, clears both the grid cell and the editing box so no invalid text is
            // kept. e.Cancel holds the user in the cell.
            if (lValidDate == false)
            {
                if (grdPurc.CurrentCell != null && grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                {
                    grdPurc.CurrentCell.Value = "";
                }

                txt.Text = "";
            }
        }

        /// <summary>
        /// Lets through only digits and backspace (char 8). Once two characters are present, the
        /// next non-backspace key first gets "/" appended with the caret placed after it. Typing 0,
        /// 3, 2, 6 therefore gives "03/26".
        /// </summary>
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
                return;

            TextBox txt = (TextBox)sender;
            string sText = txt.Text.Tostring().Trim();

            if (!(e.KeyChar.IsNumeric() | e.KeyChar == 8))
            {
                e.Handled = true;
                return;
            }

            if (sText.Length == 2 & e.KeyChar != 8)
            {
                sText = sText + "/";

                txt.Text = sText;
                txt.SelectionStart = 4;
            }
        }

        /// <summary>
        /// Fills the current detail row from the item chosen in the ItemId or ItemCode column by
        /// looking the id up among the ItemId combo cell's items. Pack and purchase rate are set
        /// first, then the last rate may override the rate, then the GST percentages.
        /// </summary>
        private void cboGridItemUpdate()
        {
            if ((grdPurc.CurrentCell.OwningColumn.Name == ColItemId.Name) || (grdPurc.CurrentCell.OwningColumn.Name == ColItemCode.Name))
            {
                int nItemId = grdPurc.CurrentCell.Value.ToInt32();
                DataGridViewComboBoxCell cboCell = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                DataRowView itemView = null;

                try
                {
                    // SingleOrDefault throws when the list holds the same ItemId more than once.
                    // The catch then takes the first match instead.
                    itemView = cboCell.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                }
                catch (Exception)
                {
                    itemView = cboCell.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                }
                
                // Nothing is changed when the id matches no item or there is no current detail
                // row.
                if (itemView != null && bindingSourceDet.Current != null)
                {
                    ((PurcInqDet)bindingSourceDet.Current).PackPer = itemView["PackPer"].ToDouble();
                    ((PurcInqDet)bindingSourceDet.Current).Rate = itemView["PurchRate"].ToDouble();

                    // The sub-group is overwritten only by a positive value; otherwise the row
                    // keeps its existing one.
                    if (itemView["ItemSubGrpId"].ToInt32() > 0)
                    {
                        ((PurcInqDet)bindingSourceDet.Current).ItemSubGrpId = itemView["ItemSubGrpId"].ToInt32();
                    }

                    // The last rate replaces PurchRate only when lLastRate is set and the first
                    // returned value is positive. An empty list keeps PurchRate.
                    List<double> lrRate = BaseClass.GetLastRate("PurcInqMst", itemView["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());
                    if (lrRate.Count > 0 && lrRate[0].ToDouble() > 0 && lLastRate)
                    {
                        ((PurcInqDet)bindingSourceDet.Current).Rate = lrRate[0].ToDouble();
                    }

                    // All three GST percentages are reset to zero. They are refilled only when the
                    // order date lies within the item's GstFDate to GstTDate range, both ends
                    // included.
                    DateTime GstFDate = itemView["GstFDate"].ToDateTime();
                    DateTime GstTDate = itemView["GstTDate"].ToDateTime();

                    ((PurcInqDet)bindingSourceDet.Current).SGstPer = 0;
                    ((PurcInqDet)bindingSourceDet.Current).CGstPer = 0;
                    ((PurcInqDet)bindingSourceDet.Current).IGstPer = 0;

                    if (txtOrdDt.Text.ToDateTime() >= GstFDate && txtOrdDt.Text.ToDateTime() <= GstTDate)
                    {
                        var view = (DataRowView)cboAccId.SelectedItem;
                        if (view != null)
                        {
                            // A supplier in the company's state (GlobalVars.gcCompState, trimmed,
                            // case ignored) gets SGST and CGST. Any other state, including blank,
                            // gets IGST. With no supplier selected, all three stay zero.
                            string sState = view["StateName"].Tostring().Trim().ToUpper();
                            if (sState == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                            {
                                ((PurcInqDet)bindingSourceDet.Current).SGstPer = itemView["SGstPer"].ToDouble();
                                // The grid cell is written only when it differs from the item's
                                // value, so an unchanged cell is left alone.
                                if (grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() != itemView["SGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value = itemView["SGstPer"].ToDouble();
                                }
                                ((PurcInqDet)bindingSourceDet.Current).CGstPer = itemView["CGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() != itemView["CGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value = itemView["CGstPer"].ToDouble();
                                }
                            }
                            else
                            {
                                ((PurcInqDet)bindingSourceDet.Current).IGstPer = itemView["IGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble() != itemView["IGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value = itemView["IGstPer"].ToDouble();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the current inquiry through PurcInqmstService on a worker thread. After the
        /// await resumes, FillViewTable reloads the list before the detail cleanup runs.
        /// </summary>
        private async void frmPurcInquiryMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;
            await Task.Run(() => PurcInqmstService.Delete(PurcInqmst.PurcInqId.ToInt32()));
            FillViewTable();
            using (DataTable Dt = new DataTable())
            {
                // Selects detail rows whose PurcInqId matches no master id. Through isnull, a
                // detail with a null PurcInqId counts as 0 and is picked up unless some master
                // also maps to 0.
                string sqry = "Select isnull(PurcInqDet.PurcInqDetId,0) PurcInqDetId From " + (GlobalVars.gCurDatabase + ".dbo.PurcInqDet" + " where isnull(PurcInqDet.PurcInqId,0) not in " + "   (Select isnull(PurcInqMst.PurcInqId,0) from " + GlobalVars.gCurDatabase + ".dbo.PurcInqMst" + ")");
                BaseClass.FillTable(Dt, sqry);
                // Each orphaned detail row is deleted separately by its own PurcInqDetId.
                foreach (DataRow Dr in Dt.Rows)
                {
                    int nId = Dr["PurcInqDetId"].ToInt32();
                    string deleteSQL = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcInqDet" + " where isnull(PurcInqDetId,0) = " + nId;
                    BaseClass.ExecuteSQL(deleteSQL);
                }
            }
        }

        /// <summary>
        /// Releases the designer-created components container before the base form disposes itself.
        /// On the finalizer path (disposing false) only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
