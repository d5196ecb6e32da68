/*
 * Handles the load sheet's save preparation, grid editing, totals and record lookup. Before a
 * save, the challan number is checked against other loads with the same Entry and Code, a number
 * from GetMaxNumber is filled in when none is set, and detail rows whose SrNo is 0 are removed.
 * Editing a challan number in the grid links the matching LRCH or LROP receipt, or offers to
 * create one through frmLrMst. Grid changes rerun UpdateValues for the net, TDS and payable
 * amounts and CallFooterTotal for column totals. View finds an LRLoadId and reloads the record
 * through FilterLRLoadMst.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Liabrary;
using Models = Transaction.Models;
using Transaction.Models;
using Transaction.Models.LRLoadMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmLRLoadMst : Liabrary.frmNavigation
    {
        private void frmLRLoadMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            var Taxtext = txtChlNo.Text.ToInt32();
            // Only a positive number is checked; the extra condition leaves out the current
            // record's own LRLoadId, so saving an existing load does not match itself.
            if (Taxtext > 0)
            {
                var nnnc = " And isnull(Entry,'') = " + Entry.v2c() + " And isnull(Code,'') = " + Code.v2c() + " And isnull(LRLoadId,0) <> " + ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).LRLoadId.ToInt32();
                var nn = BaseClass.FindByPrimKey("LRLoadMst", "ChlNo", Taxtext, GlobalVars.gCurDatabase, nnnc);
                // Yes clears the box so the next block assigns a number; No keeps the repeated
                // number.
                if (nn != null && MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    txtChlNo.Text = "";
                }
            }
            // Numbering runs only in add (1) or edit (2) mode, and only when the box reads as 0.
            if ((nAddEditMode == 1 || nAddEditMode == 2) && txtChlNo.Text.ToInt32() == 0)
            {
                var nnnn = " Where isnull(Entry,'') = " + Entry.v2c() + " And isnull(Code,'') = " + Code.v2c();
                var nMaxNo = BaseClass.GetMaxNumber("LRLoadMst", "ChlNo", nnnn);
                ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).ChlNo = nMaxNo;
            }
            ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).Entry = Entry;
            ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).Code = Code;
            // Rows are walked from last to first, so removing a row never shifts the index of a
            // row still to be visited.
            var nNoOfRows = grdPurc.Rows.Count;
            for (int nRow = nNoOfRows; nRow >= 1; nRow--)
            {
                // The grid's new-row placeholder is skipped.
                if (grdPurc.Rows[nRow - 1].IsNewRow)
                    continue;
                // The loop reads the row's entity from bindingSourceDet.Current right after moving
                // the current cell, so it relies on the cell move also moving that binding source.
                grdPurc.CurrentCell = grdPurc[0, nRow - 1];
                var nGrdPMId = ((Models.LRLoadMst.LRLoadDet)bindingSourceDet.Current).SrNo.ToInt32();
                // grdPurc_CellValidated writes SrNo when a row is edited, so a row with SrNo 0 was
                // never edited and is deleted through the service and from the binding source.
                if (nGrdPMId == 0)
                {
                    LRLoadmstService.DeleteLRLoadDet((Models.LRLoadMst.LRLoadDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();
                }
            }
            // Pending master edits are committed with EndEdit after the detail list is refreshed.
            bindingSourceDet.CurrencyManager.Refresh();
            bindingSource.EndEdit();
        }

        private void CallFooterTotal()
        {
            // Footer totals cover these six columns: pieces, total amount, quantity, net amount,
            // weight and currency amount.
            string[] strFooterColumns = new string[6];
            strFooterColumns[0] = ColPcs.Name;
            strFooterColumns[1] = ColTAmt.Name;
            strFooterColumns[2] = ColQty.Name;
            strFooterColumns[3] = ColNetAmt.Name;
            strFooterColumns[4] = ColWt.Name;
            strFooterColumns[5] = ColCurrencyAmt.Name;
            BaseClass.UpdateFooterTotalNew(grdPurc, strFooterColumns);
        }
        private void UpdateValues()
        {
            // In mode 0 nothing is recalculated or written to the entity.
            if (nAddEditMode == 0)
            {
                return;
            }
            // The typed net amount is rewritten with two decimals, for example 1234.5 becomes
            // 1234.50, and that value is stored on the entity.
            var NetAmt = txtNetAmt.Text.ToDouble();
            txtNetAmt.Text = NetAmt.ToString("0.00");
            ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).NetAmt = txtNetAmt.Text.ToDouble();
            // TDS is derived only when the amount is 0 and a percent is given, so a typed amount
            // is kept. For example, 2 percent of 1234.50 is 24.69, which rounds away from zero to
            // 25.00.
            if (txtTDSAmt.Text.ToDouble() == 0.00 && txtTDSPer.Text.ToDouble() != 0.00)
            {
                txtTDSAmt.Text = Math.Round(((txtTDSPer.Text.ToDouble() * NetAmt) / 100), 0, MidpointRounding.AwayFromZero).ToString("0.00");
                ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).TDSAmt = txtTDSAmt.Text.ToDouble();
            }
            var TDSAmt = txtTDSAmt.Text.ToDouble();
            // Payable is net minus TDS to two decimals; with the example above, 1234.50 minus
            // 25.00 gives 1209.50.
            var PaybleAmt = Math.Round(txtNetAmt.Text.ToDouble() - TDSAmt, 2, MidpointRounding.AwayFromZero);
            ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).PaybleAmt = PaybleAmt;
            txtPaybleAmt.Text = PaybleAmt.ToString("0.00");

        }

        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Validation fired by focus leaving during a save or cancel is ignored.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            // Only a cell that was being edited is handled, so moving through cells without
            // editing changes nothing.
            if (grdPurc.IsCurrentCellInEditMode)
            {
                if (grdPurc.CurrentRow != null)
                {
                    // The row number becomes the position plus one, for example 3 for the third
                    // row, which also keeps the row from being dropped in SaveBefore.
                    grdPurc.CurrentRow.Cells[colSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                    // The receipt lookup runs only for a positive challan number and only when the
                    // validated cell is the challan number column.
                    if (grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColChlNo.Name].Value.ToInt32() > 0 && grdPurc.CurrentCell.OwningColumn.Name == ColChlNo.Name)
                    {
                        using (DataTable dt = new DataTable())
                        {
                            var ChlNo = grdPurc.CurrentRow.Cells[ColChlNo.Name].Value.ToInt32();
                            var ChlChr = grdPurc.CurrentRow.Cells[ColChlChr.Name].Value.Tostring().Trim();
                            // The left join yields LRLoadDetId 0 when the receipt is on no load
                            // detail yet.
                            String strSql = "Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId,isnull(LRLoadDet.LRLoadDetId,0) LRLoadDetId " +
                                                " From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst left join " +
                                               GlobalVars.gCurDatabase + ".dbo.LrloadDet on LrloadDet.SaleChlnId = SaleChlnMst.SaleChlnId " +
                                               " Where isnull(ChlNo,0) = " + ChlNo + " And isnull(ChlChr,'') = " + ChlChr.v2c() + " And isnull(Code,'') IN ( 'LRCH','LROP')";
                            BaseClass.FillTable(dt, strSql);
                            if (dt.Rows.Count > 0)
                            {
                                // A receipt already on a different detail row is rejected; the
                                // same LRLoadDetId passes, so an existing line can be edited
                                // again.
                                if (dt.Rows[0]["LRLoadDetId"].ToInt32() > 0 && ((Models.LRLoadMst.LRLoadDet)bindingSourceDet.Current).LRLoadDetId.ToInt32() != dt.Rows[0]["LRLoadDetId"].ToInt32())
                                {
                                    MessageBox.Show("This LR Already Loaded", "Alert Message!");
                                    // Focus goes back to the challan number cell, and the early
                                    // return skips the recalculation below.
                                    this.grdPurc.CurrentCell = this.grdPurc[ColChlNo.Name, grdPurc.CurrentRow.Index];
                                    return;
                                }
                                var nSaleChlnId = dt.Rows[0]["SaleChlnId"].ToInt32();
                                var nCurRow = grdPurc.CurrentRow.Index;
                                // Other rows in this grid are searched for the same SaleChlnId,
                                // leaving out the current row.
                                DataGridViewRow found = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSaleChlnId.Name].Value.ToInt32() == nSaleChlnId && p.Index != nCurRow).FirstOrDefault();
                                if (found != null)
                                {
                                    MessageBox.Show("This LR Already Found In Current Transaction", "Alert Message!");
                                    this.grdPurc.CurrentCell = this.grdPurc[ColChlNo.Name, grdPurc.CurrentRow.Index];
                                    return;
                                }
                                // The id is written to both the grid cell and the detail entity.
                                grdPurc.CurrentRow.Cells[ColSaleChlnId.Name].Value = dt.Rows[0]["SaleChlnId"].ToInt32();
                                ((Models.LRLoadMst.LRLoadDet)bindingSourceDet.Current).SaleChlnId  = dt.Rows[0]["SaleChlnId"].ToInt32();
                                DisplayUnBindFields(grdPurc.CurrentRow.Index, true);
                                SendKeys.Send("{PGDN}");
                            }
                            else
                            {
                                if (MessageBox.Show(this, "This LRNo does not Exists \nWant to Add New ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // The receipt form is opened by its type name.
                                    var frmLen = "Transaction.frmLrMst";
                                    var Classcbo = new DataGridViewComboBoxEditingControl();
                                    Classcbo.Tag = "SaleChlnMst";
                                    var FindCtrl = new ZalverioComboColumn();
                                    List<string> objControls = new List<string>();
                                    // Haste, challan number, challan suffix, date and vehicle are
                                    // passed in this order through FindCtrl.Tag.
                                    objControls.Add(cboHasteId.SelectedValue.Tostring());
                                    objControls.Add(grdPurc.CurrentRow.Cells[ColChlNo.Name].Value.Tostring().Trim());
                                    objControls.Add(grdPurc.CurrentRow.Cells[ColChlChr.Name].Value.Tostring().Trim());
                                    objControls.Add(txtChlDt.Text.Tostring());
                                    objControls.Add(cboVehicleId.SelectedValue.Tostring().Trim());
                                    FindCtrl.Tag = objControls;
                                    FindCtrl.Name = grdPurc.Name;
                                    BaseClass.OpenForm(frmLen,Classcbo, FindCtrl);
                                    // After OpenForm returns, FindCtrl.Tag is read as an id; a
                                    // positive value means a receipt id came back.
                                    if (FindCtrl.Tag.ToInt32() > 0)
                                    {
                                        DataTable dt1 = new DataTable();
                                        // The item and unit combo columns are reloaded from
                                        // ItemMst and UnitMst, sorted by name, before the new
                                        // receipt is linked.
                                        String strSql1 = "Select isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemId,0) ItemId From " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                                                         "order by isnull(ItemMst.ItemName,'')";
                                        BaseClass.FillTable(dt1, strSql1);
                                        ColItemId.DataSource = dt1;
                                        ColItemId.DisplayMember = "ItemName";
                                        ColItemId.ValueMember = "ItemId";

                                        DataTable dt2 = new DataTable();
                                        String strSql2 = "Select isnull(UnitMst.UnitName,'') UnitName,isnull(UnitMst.UnitId,0) UnitId From " + GlobalVars.gCurDatabase + ".dbo.UnitMst " +
                                                         "order by isnull(UnitMst.UnitName,'')";
                                        BaseClass.FillTable(dt2, strSql2);
                                        ColUnitId.DataSource = dt2;
                                        ColUnitId.DisplayMember = "UnitName";
                                        ColUnitId.ValueMember = "UnitId";
                                        // The returned id is linked to the row and the entity in
                                        // the same way as a found receipt.
                                        grdPurc.CurrentRow.Cells[ColSaleChlnId.Name].Value = FindCtrl.Tag.ToInt32();
                                        ((Models.LRLoadMst.LRLoadDet)bindingSourceDet.Current).SaleChlnId = FindCtrl.Tag.ToInt32();
                                        SendKeys.Send("{PGDN}");
                                    }
                                }
                            }
                        }
                    }
                    // Amounts and footer totals are recalculated after any edited cell that does
                    // not return early.
                    UpdateValues();
                    CallFooterTotal();
                }
            }
        }


        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // No is the default button, and answering No cancels the deletion.
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box"
                          , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    // The grid's own row deletion is cancelled; the row is instead deleted through
                    // the service and removed from bindingSourceDet.
                    e.Cancel = true;
                    LRLoadmstService.DeleteLRLoadDet((Models.LRLoadMst.LRLoadDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();

                    // Amounts and totals are recalculated only when a master record is current.
                    if (bindingSource.Current != null)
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
        private void frmLRLoadMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            
        }
        private async void frmLRLoadMst_View_Click(object sender, CancelEventArgs e)
        {
            var nTag = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
            // A null sender or a non-empty View tag takes the automatic path; otherwise the user
            // picks a record from a selection list.
            if (sender == null || nTag != "")
            {
                if (ParamCombo != null)
                {
                    // With ParamCombo set, the id comes from its third item.
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // A tag ending in ")" has the Code condition placed inside the closing
                    // bracket, so " And (X = 1)" becomes " And (X = 1 And
                    // isnull(LrLoadMst.Code,'') = " followed by Code and ")".
                    if (nTag != "" && nTag.Substring(nTag.Trim().Length - 1) == ")")
                    {
                        nTag = nTag.Remove(nTag.Trim().Length - 1);
                        nTag = nTag + " And isnull(LrLoadMst.Code,'') = " + Code.v2c() + ")";
                    }
                    using (DataTable dt = new DataTable())
                    {
                        var nblncnd = "";
                        // The branch filter is added only when a branch id above 0 is set.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            nblncnd = nblncnd + " And isnull(LRLoadMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32();
                        }
                        // Rows are ordered by ChlNo, and the first one is used, so the lowest
                        // challan number that matches wins.
                        String strSql = "Select isnull(LRLoadMst.LRLoadId,0) LRLoadId " +
                                        "From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst " +
                                        "Where 1 = 1  And isnull(LRLoadMst.Code,'') = " + Code.v2c() + nblncnd + nTag + " Order By isnull(LRLoadMst.ChlNo,0)";
                        BaseClass.FillTable(dt, strSql);
                        if (dt.Rows.Count > 0)
                        {
                            nSearchId = dt.Rows[0]["LRLoadId"].ToInt32();
                        }
                    }
                }
            }

            else
            {
                var cnd = "";
                var sFormName = this.Name;
                var sTag = "";
                var sControlName = ((ToolStripButton)sender).Name;
                var nClosingStock = 0;
                // The selection list is shown over TblLRLoadMst, and the first chosen row's
                // LRLoadId becomes the search id.
                using (Liabrary.frmSelectionList frm = new Liabrary.frmSelectionList(cnd, sFormName, sTag, sControlName, null, (char)nClosingStock, new Point(), null, TblLRLoadMst, null, "", null, true))
                {
                    frm.ShowDialog();
                    if (frm.Result != null && frm.Result.Count > 0)
                    {
                        nSearchId = frm.Result[0]["LRLoadId"].ToInt32();
                    }
                }
            }
            // The record is reloaded before the grid is set up, so AdLsGridSetup and
            // AdLsTableToGrid see the loaded master.
            await FilterLRLoadMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            if (bindingSource.Current != null)
            {
                AdLsGridSetup();
                AdLsTableToGrid();
            }
            // The grid stays enabled so it can be scrolled, but read-only so nothing can be edited
            // in view mode.
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            CallFooterTotal();
        }

        private void frmLRLoadMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }
    }
}
