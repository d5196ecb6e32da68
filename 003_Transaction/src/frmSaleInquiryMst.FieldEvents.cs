/*
 * Sales inquiry form handlers that check party, book and item input and fill each detail row from
 * the chosen item and party. Party and area combos work as a pair: changing the area rebuilds the
 * party list, and the selected party's row (category, state, blacklist flag) later drives item
 * rates and GST in cboGridItemUpdate. Grid expiry cells get key and validation handlers attached
 * when their editor opens, so entry is forced into MM/YY. Deleting runs a related-data check
 * first, then removes the master and sweeps detail rows left without a master. Most handlers do
 * nothing while the navigator's Save or Cancel button is checked.
 */
using Liabrary;
using Microsoft.EntityFrameworkCore;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using ComboBox = System.Windows.Forms.ComboBox;
using Transaction.Models.SaleInqMst;
using System.Threading.Tasks;
using System.Data;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using Transaction.Models;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmSaleInquiryMst : frmNavigation
    {
        #region -------- Event Declaration

        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
            // While Save or Cancel is checked, focus is leaving the field to finish the record, so
            // no prompts are raised; the same guard recurs in the other handlers.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // Only a combo the user is leaving triggers the prompt, not one that loses validation
            // through code.
            if (cboAccId.Focused)
            {
                DataRowView vpdr = (DataRowView)cboAccId.SelectedItem;
                if (vpdr != null && vpdr["BlackList"].Tostring().Trim().ToUpper() == "Y")
                {
                    if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        // Cancelling keeps focus in the party combo so another party can be
                        // chosen.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void cboAreaId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (!cboAreaId.Focused)
                return;

            // The current party is read before DataSource is replaced, because rebinding resets
            // the selection.
            Int32 vnAreaId = cboAreaId.SelectedValue.ToInt32();
            Int32 nSecId = cboAccId.SelectedValue.ToInt32();
            string vCondt = "";
            // An area of 0 or none leaves vCondt empty, so every SALES or PURCHASE account is
            // listed.
            if (vnAreaId > 0)
                vCondt = " And isnull(AM.AreaId,0) = " + cboAreaId.SelectedValue.ToInt32();

            DataTable vdt = new DataTable();
            // Columns such as BlackList, CategoryType and StateName are read later from the
            // selected party's DataRowView, so they must stay in this select list.
            string vcSql = "select  AM.AccName,  AM.BlockNo,AM.Street,AM.LandMark,CM.CityName, " +
                "isnull(AgentMst.AccName, '') AgentName," +
                "isnull(CategoryMst.CategoryName, '') Category, " +
                "isnull(TransportMst.TransportName, '') TransportName," +
                "isnull(StationMst.CityName, '') Station, " +
                "isnull(AcGrpMst.AcGrpName,'') AcGrpName," +
                "isnull(Am.AgentId,0) AgentId, AM.AccId,isnull(AM.CategoryId,0) CategoryId,isnull(AM.CategoryType,'') CategoryType, " +
                "isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr,isnull(AM.MobNo,'') MobNo, " +
                "isnull(AM.IsDnd,'') IsDnd,isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId, " +
                "isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.BlackList,'') BlackList, isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range " +
                "from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM  " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId " +
                "where AM.AccType In ('SALES','PURCHASE')" +
                "" + vCondt + " order by AM.AccName";
            BaseClass.FillTable(vdt, vcSql);

            cboAccId.DisplayMember = "AccName";
            cboAccId.ValueMember = "AccId";
            cboAccId.DataSource = vdt;

            // The earlier party is restored only when its text is still found in the rebuilt list,
            // i.e. it belongs to the new area.
            if (nSecId > 0 && cboAccId.FindString(cboAccId.Text.Trim(), 0) > -1)
            {
                cboAccId.SelectedValue = nSecId;
            }
        }

        /// <summary>
        /// Runs the related-data lookup for the current inquiry; its result is not used to stop the
        /// edit.
        /// </summary>
        private void frmSaleInquiryMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                BaseClass.FindRelatedData(((SaleInqMst)bindingSource.Current).SaleInqId.ToInt32(), "SALEINQMST", Entry, Code);
            }
        }

        /// <summary>
        /// Cancels the delete when FindRelatedData reports rows that depend on this inquiry.
        /// </summary>
        private void frmSaleInquiryMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                if (BaseClass.FindRelatedData(((SaleInqMst)bindingSource.Current).SaleInqId.ToInt32(), "SALEINQMST", Entry, Code))
                    e.Cancel = true;
            }

        }

        /// <summary>
        /// Warns and refocuses the book combo when it is blank; Validated cannot cancel, so leaving
        /// the field is not blocked.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboBookId.Focused)
            {
                if (cboBookId.Text.Tostring() == "")
                {
                    MessageBox.Show(this, "Sales Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    cboBookId.Focus();
                }
            }

        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Attaches the MM/YY key filter and validator only to the expiry date text column's
        /// editing control.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var myTxtColExpDt = grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex];
            var isTxtExpDt = myTxtColExpDt.GetType().Equals(typeof(ZalverioTextBoxColumn));
            if (isTxtExpDt && ((grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)))
            {
                TextBox vsTxtGridExpDt = e.Control as TextBox;
                vsTxtGridExpDt.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                // The grid reuses its editing TextBox across cells, so handlers are removed before
                // being added to keep them from stacking up and firing twice.
                vsTxtGridExpDt.KeyPress -= new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                vsTxtGridExpDt.KeyPress += new KeyPressEventHandler(TxtGridExpDt_KeyPress);

                vsTxtGridExpDt.Validating -= new CancelEventHandler(TxtGridExpDt_Validating);
                vsTxtGridExpDt.Validating += new CancelEventHandler(TxtGridExpDt_Validating);
            }
        }

        /// <summary>
        /// Masks expiry entry: digits and backspace only, with a slash inserted after the month.
        /// </summary>
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
                return;

            TextBox txtCaption = (TextBox)sender;
            string vcChar = txtCaption.Text.Tostring().Trim();

            if (!e.KeyChar.IsNumeric() && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            // KeyPress runs before the typed character is inserted, so with "12" present the slash
            // is appended and then the digit lands after it, giving "12/3".
            if (vcChar.Length == 2 && e.KeyChar != (char)8)
            {
                vcChar = vcChar + "/";
                txtCaption.Text = vcChar;
                txtCaption.SelectionStart = 4;
            }
        }

        /// <summary>
        /// Accepts an empty value or a five-character MM/YY whose month is 1 to 12 and whose
        /// year lies in a window around the financial year.
        /// </summary>
        private void TxtGridExpDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
                return;

            bool blnvalidated = true;

            TextBox txtCaption = (TextBox)sender;

            // Two-digit year window starts one below the financial year's start: a start year
            // ending in 24 gives 23 to 33.
            int nIniYear = GlobalVars.FyStartDate.Year - 2000 - 1;
            int nFinYear = nIniYear + 10;
            // Only exactly five characters are parsed; any other non-empty length goes to the else
            // branch as invalid.
            if (txtCaption.Text.Tostring().Trim().Length == 5)
            {
                if (txtCaption.Text.Tostring().Trim().Substring(0, 2).ToInt32() < 1 || txtCaption.Text.Tostring().Trim().Substring(0, 2).ToInt32() > 12)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    blnvalidated = false;
                }
                else if (txtCaption.Text.Tostring().Trim().Substring(3, 2).ToInt32() < nIniYear
                         || txtCaption.Text.Tostring().Trim().Substring(3, 2).ToInt32() > nFinYear)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    blnvalidated = false;
                }
            }
            else
            {
                if (txtCaption.Text.Tostring().Trim() != "")
                {
                    MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                    e.Cancel = true;
                    blnvalidated = false;
                }
            }

            // On any failure both the grid cell and the editor text are cleared, so the bad value
            // is not committed.
            if (!blnvalidated)
            {
                if (grdPurc.CurrentCell != null)
                {
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                    {
                        grdPurc.CurrentCell.Value = "";
                    }
                }
                txtCaption.Text = "";
            }
        }

        /// <summary>
        /// Fills the current detail row from the chosen item's row in the item combo's list: pack,
        /// rates, subgroup and the GST split.
        /// </summary>
        private void cboGridItemUpdate()
        {
            // Runs only when the current cell is the item or item code column, whose value is used
            // as the ItemId.
            if ((grdPurc.CurrentCell.OwningColumn.Name == ColItemId.Name) || (grdPurc.CurrentCell.OwningColumn.Name == ColItemCode.Name))
            {
                int nItemId = grdPurc.CurrentCell.Value.ToInt32();
                DataGridViewComboBoxCell vpdc = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                DataRowView DrIemid = null;
                // SingleOrDefault throws when the list holds the same ItemId more than once; the
                // catch then takes the first match.
                try
                {
                    DrIemid = ((IEnumerable)vpdc.Items).Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                }
                catch (Exception)
                {
                    DrIemid = ((IEnumerable)vpdc.Items).Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                }
                if (DrIemid != null)
                {
                    if (bindingSourceDet.Current != null)
                    {
                        ((SaleInqDet)bindingSourceDet.Current).PackPer = DrIemid["PackPer"].ToDouble();
                        if (ColRatePerUnit.Visible)
                        {
                            ((SaleInqDet)bindingSourceDet.Current).RatePerUnit = DrIemid["RatePerUnit"].ToDouble();
                        }

                        ((SaleInqDet)bindingSourceDet.Current).Rate = DrIemid["SaleRate"].ToDouble();
                        // A subgroup of 0 or less leaves the row's existing subgroup unchanged.
                        if (DrIemid["ItemSubGrpId"].ToInt32() > 0)
                        {
                            ((SaleInqDet)bindingSourceDet.Current).ItemSubGrpId = DrIemid["ItemSubGrpId"].ToInt32();
                        }

                        // The selected party's row decides the wholesale rate and, below,
                        // intra-state versus inter-state GST; it may be null when no party is
                        // chosen.
                        DataRowView vpdr = (DataRowView)cboAccId.SelectedItem;
                        if (vpdr != null && vpdr["CategoryType"].ToString().Trim().ToUpper() == "WHOLESALER")
                        {
                            ((SaleInqDet)bindingSourceDet.Current).Rate = DrIemid["WSaleRate"].ToDouble();
                        }

                        // GetLastRate is asked for this item and party; its first value applies
                        // only when positive and lLastRate is set.
                        List<double> DLastRate = BaseClass.GetLastRate("SaleInqMst", DrIemid["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());
                        if (DLastRate.Count > 0 && DLastRate[0].ToDouble() > 0 && this.lLastRate)
                        {
                            ((SaleInqDet)bindingSourceDet.Current).Rate = DLastRate[0].ToDouble();
                        }

                        // Item GST validity window; rates apply only if the order date falls
                        // within it.
                        DateTime vdt1 = DrIemid["GstFDate"].ToDateTime();
                        DateTime vdt2 = DrIemid["GstTDate"].ToDateTime();
                        ((SaleInqDet)bindingSourceDet.Current).SGstPer = 0.0;
                        ((SaleInqDet)bindingSourceDet.Current).CGstPer = 0.0;
                        ((SaleInqDet)bindingSourceDet.Current).IGstPer = 0.0;

                        // Grid cells are written only when they differ, so unchanged values don't
                        // re-raise cell change events.
                        if (grdPurc.CurrentRow.Cells[ColMstRate.Name].Value.ToDouble() != DrIemid["SaleRate"].ToDouble())
                            grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = DrIemid["SaleRate"].ToDouble();

                        // All three GST rates were zeroed above, so an order date outside the
                        // window or no party leaves the row with no GST.
                        if (((DateTime)txtOrdDt.Text.ToDateTime() >= vdt1 && (DateTime)txtOrdDt.Text.ToDateTime() <= vdt2) && vpdr != null)
                        {
                            string vcState = vpdr["StateName"].Tostring().Trim().ToUpper();
                            // A party in the company's own state gets SGST plus CGST; any other
                            // state gets IGST alone.
                            if (vcState == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                            {
                                ((SaleInqDet)bindingSourceDet.Current).SGstPer = DrIemid["SGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() != DrIemid["SGstPer"].ToDouble())
                                    grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value = DrIemid["SGstPer"].ToDouble();
                                ((SaleInqDet)bindingSourceDet.Current).CGstPer = DrIemid["CGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() != DrIemid["CGstPer"].ToDouble())
                                    grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value = DrIemid["CGstPer"].ToDouble();
                            }
                            else
                            {
                                ((SaleInqDet)bindingSourceDet.Current).IGstPer = DrIemid["IGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble() != DrIemid["IGstPer"].ToDouble())
                                    grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value = DrIemid["IGstPer"].ToDouble();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a delete, removes the inquiry through the service off the UI thread, refreshes the
        /// view, then clears orphaned detail rows.
        /// </summary>
        private async void frmSaleInquiryMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Awaiting keeps FillViewTable from running until the delete has finished.
            await Task.Run(() =>
            {
                SaleInqmstService.Delete(SaleInqmst.SaleInqId.ToInt32());
            });
            FillViewTable();
            using (DataTable vdt = new DataTable())
            {
                // Finds detail rows whose SaleInqId matches no master; a null SaleInqId counts as
                // 0 through isnull and is swept too unless a master with id 0 exists.
                string vcsql = "Select isnull(SaleInqDet.SaleInqDetId,0) SaleInqDetId From " + GlobalVars.gCurDatabase + ".dbo.SaleInqDet where isnull(SaleInqDet.SaleInqId,0) not in    (Select isnull(SaleInqMst.SaleInqId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleInqMst)";
                BaseClass.FillTable(vdt, vcsql);
                foreach (DataRow vdr in vdt.Rows)
                {
                    int nSaleInqId = vdr["SaleInqDetId"].ToInt32();
                    // Each orphan is deleted by its own statement, so many orphans mean many round
                    // trips.
                    string vcsql1 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleInqDet where isnull(SaleInqDetId,0) = " + nSaleInqId;
                    BaseClass.ExecuteSQL(vcsql1);
                }
            }

        }

        /// <summary>
        /// Disposes designer components and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
