/*
 * Handles keystrokes in the sale challan form's item grid and remarks box, plus the print event.
 * In the grid, Ctrl+R shows past rates for the selected account and item. F3, or Enter on an empty
 * lot cell, fetches stock details and fills the row's lot, expiry and rate cells. Enter in the
 * remarks box commits the text to the current record and moves focus to Save.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models;
using Transaction.Models.SaleChlnMst;
using System.ComponentModel;

namespace Transaction
{
    public partial class frmSaleChlnMst : frmNavigation
    {
        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            // While the Save or Cancel toolbar button is checked, grid keys are ignored.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // Ctrl+R only acts when the current row has a positive item id.
            if (grdPurc.CurrentRow != null && e.Control && e.KeyCode == Keys.R && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
            {
                BaseClass.GetLastRateList(cboAccId.SelectedValue.ToInt32(), grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(), grdPurc, "SaleChlnMst",Code);
            }
            if (grdPurc.CurrentRow != null)
            {
                // F3 works in any column; Enter starts the lookup only in the lot column and only
                // while its lot id is 0.
                if (e.KeyCode == Keys.F3 || (e.KeyCode == Keys.Return && grdPurc.CurrentCell.OwningColumn.Name == ColLotId.Name && grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32() == 0))
                {
                    if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                    {
                        // The lookup is keyed by form, grid, item, sub-group and lot, and only its
                        // first row is used.
                        var lst = BaseClass.GetItemStock(Name, Code, grdPurc.Name, grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32());

                        if (lst.Count > 0)
                        {
                            // Sub-group and lot are overwritten only when the stock row has
                            // positive ids, so existing values survive a zero.
                            if (lst[0]["ItemSubGrpId"].ToInt32() > 0)
                            {
                                grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value = lst[0]["ItemSubGrpId"].ToInt32();
                            }
                            if (lst[0]["LotId"].ToInt32() > 0)
                            {
                                grdPurc.CurrentRow.Cells[ColLotId.Name].Value = lst[0]["LotId"].ToInt32();
                            }
                            grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = lst[0]["ExpDt"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColPRate.Name].Value = lst[0]["PRate"].ToDouble();
                            grdPurc.CurrentRow.Cells[ColMrp.Name].Value = lst[0]["PMrp"].ToDouble();
                            // The rate defaults to the stock sale rate and may be replaced by PTS
                            // below.
                            grdPurc.CurrentRow.Cells[ColRate.Name].Value = lst[0]["PSaleRate"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = lst[0]["NMrp"].Tostring().Trim();
                            // The PTS, PTR and account-based rate choice apply only when either
                            // column is shown.
                            if (ColPTR.Visible == true || ColPTS.Visible == true)
                            {
                                grdPurc.CurrentRow.Cells[ColPTS.Name].Value = lst[0]["PTS"].Tostring().Trim();
                                grdPurc.CurrentRow.Cells[ColPTR.Name].Value = lst[0]["PSaleRate"].Tostring().Trim();
                                var acc = (DataRowView)cboAccId.SelectedItem;
                                // A category such as "Wholesale" becomes "WHOLESALE", which
                                // contains "WHOL", so PTS becomes the rate.
                                if (acc != null && acc["CategoryType"].ToString().Trim().ToUpper().Contains("WHOL"))
                                {
                                    grdPurc.CurrentRow.Cells[ColRate.Name].Value = lst[0]["PTS"].Tostring().Trim();
                                }
                                else
                                {
                                    grdPurc.CurrentRow.Cells[ColRate.Name].Value = lst[0]["PSaleRate"].Tostring().Trim();
                                }
                            }
                            // Repaints the row so the values written to its cells appear at once.
                            grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                        }
                    }
                }
            }
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                ((SaleChlnMst)bindingSource.Current).Remarks = txtRemarks.Text.Tostring().Trim();
                bindingNavigator.Focus();
                // Focus moves to the navigator first so the Save button can then be selected.
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        

        private void frmSaleChlnMst_Print_Click(object sender, CancelEventArgs e)
        {
            // The print event is passed straight to CallPrint with its sender.
            CallPrint(sender);
        }
    }
}
