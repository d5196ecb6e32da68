/*
 * Drives the lorry receipt entry screen bound to a SaleChlnMst record. Validated handlers
 * recalculate the record as fields change: the challan date and the two Haste combos call
 * UpdateRate, while weight, quantity, currency amount and similar fields call UpdateValues. Every
 * handler first returns early while the navigator's Save or Cancel button is checked. Pressing F5
 * in the order number box picks a pending sales order line for the selected account and copies its
 * balances into the current record. After a delete, any SaleChlnDet rows left without a master are
 * removed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading.Tasks;
using System.Linq;
using System.ComponentModel;
using MySql.Data.MySqlClient;
using Liabrary;
using Transaction.Models.SaleChlnMst;
using Transaction.Models.Services;
using Microsoft.EntityFrameworkCore;

namespace Transaction
{
    public partial class frmLrMst : Liabrary.frmNavigation
    {
        private void frmLrMst_Shown(object sender, EventArgs e)
        {
            // The challan date box gets the first focus only when gridcombo has been set.
            if (gridcombo != null)
                txtChlDt.Focus();
        }

        private void cboCityId_Validated(object sender, EventArgs e)
        {
            // Focus leaving a field during a save or cancel also raises Validated, so the reload
            // is skipped while either button is checked.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // The destination list is rebuilt only when the origin combo itself still has focus.
            if (cboCityId.Focused == true)
            {
                int DCity;
                // The current destination is read before the DataSource is replaced, because
                // rebinding moves the selection to the new list.
                DCity = Extension.ToInt32(cboDCityId.SelectedValue);
                DataTable dtCity = new DataTable();

                string str = " select " +
                             " CityName , " +
                             " isnull(CityId,0)  DCityId " +
                             "from " + GlobalVars.gCurDatabase + ".dbo.CityMst order by CityName";
                BaseClass.FillTable(dtCity, str);

                cboDCityId.DataSource = dtCity;
                cboDCityId.DisplayMember = "CityName";
                cboDCityId.ValueMember = "DCityId";
                // The old destination is restored only when one was chosen, so 0 leaves the new
                // default selection in place.
                if (DCity > 0)
                    cboDCityId.SelectedValue = DCity;
            }
        }

        private void txtOrderNo_Validated(object sender, EventArgs e)
        {
        }

        private void txtHireAmt_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cboOHasteId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // Changing an origin Haste changes the rate, so the rate is derived again rather than
            // only the amounts.
            UpdateRate();
        }


        private void txtAdvance_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtWt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
            // A new weight feeds the amounts, so UpdateValues runs again.
            UpdateValues();
        }

       
        private void txtQty_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            UpdateValues();
        }

        private void txtCurrencyAmt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
            UpdateValues();
        }

        /// <summary>
        /// Runs after a receipt is deleted: it deletes the master through the service, refreshes
        /// the view, and then clears detail rows that no longer have a master.
        /// </summary>
        private async void frmLrMst_DeleteAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // The service delete runs on a worker thread and is awaited, so FillViewTable and the
            // orphan check run only after it returns.
            await Task.Run(() =>
            {
                SaleChlnmstService.Delete(Extension.ToInt32(SaleChlnmst.SaleChlnId));
            });
            FillViewTable();

            using (DataTable Dt = new DataTable())
            {
                // A detail row whose SaleChlnId is null is compared as 0, so it is treated as
                // orphaned unless a master with id 0 exists.
                string Str = "Select isnull(SaleChlnDet.SaleChlnDetId,0) SaleChlnDetId " +
                             "From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet " +
                             "where isnull(SaleChlnDet.SaleChlnId,0) not in " +
                             "   (Select isnull(SaleChlnMst.SaleChlnId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst)";

                BaseClass.FillTable(Dt, Str);
                // Each orphaned detail row is deleted with its own statement, one per
                // SaleChlnDetId that was found.
                foreach (DataRow Rw in Dt.Rows)
                {
                    int SaleChlnDetId = Extension.ToInt32(Rw["SaleChlnDetId"]);

                    string ToDelete = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet where isnull(SaleChlnDetId,0) = "
                               + SaleChlnDetId.ToString();
                    BaseClass.ExecuteSQL(ToDelete);


                }
            }

        }
        private void txtLocalCollection_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            UpdateValues();
        }

        private void txtTDSPer_Validated(object sender, EventArgs e)
        {
        }
        private void txtDoorDelivery_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
            UpdateValues();
        }

        private void txtChlDt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // The challan date takes part in the rate lookup, so a date change runs UpdateRate.
            UpdateRate();
        }

        

        private void cboDHasteId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
            UpdateRate();
        }

        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // The vehicle combo's items are DataRowViews, and their Transport column holds the
            // transporter name.
            DataRowView SelectedRow = cboVehicleId.SelectedItem as DataRowView;

            // The transporter box is cleared first, so no earlier vehicle's transporter remains
            // when nothing is selected.
            TextTransport.Text = "";
            if (SelectedRow != null)
            {
                TextTransport.Text = Extension.Tostring(SelectedRow["Transport"]).Trim();
            }

            UpdateValues();
        }
        private void txtHireRate_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
            // The amounts are recalculated only when nAddEditMode is 1 or 2.
            if (nAddEditMode == 1 || nAddEditMode == 2)
            {
                UpdateValues();
            }
        }




        private void txtAdvance_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
            if (nAddEditMode == 1 || nAddEditMode == 2)
            {
                UpdateValues();
            }
        }

        private void txtOrderNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            
            // With no current record there is nothing to fill, so F5 does nothing.
            if (bindingSource.Current == null)
                return;
            if (e.KeyCode == Keys.F5 && txtOrderNo.Focused == true)
            {

                // An account must be selected, because the pending-order query filters orders by
                // that AccId.
                if (Extension.ToInt32(cboAccId.SelectedValue) > 0)
                {
                    using (DataTable Dt = new DataTable())
                    {
                        // Each balance is an ordered amount minus the challan totals: PCase minus
                        // TAmt gives BalInvValue, Box minus Wt gives BalWt, and Pcs minus Pcs
                        // gives BalPack. The where clause keeps only order lines that have no
                        // linked challan, so those sums are null and each balance equals the
                        // ordered figure. Only orders dated on or before the challan date are
                        // listed, and HAVING keeps a line if any balance is above 0. ColChk is
                        // always 0, and OrdDate uses SQL Server style 3 (dd/mm/yy).
                        string Str = "Select 0 ColChk, " +
                                     "       isnull(SaleOrdMst.OrdNo,0) OrdNo, " +
                                     "       isnull(SaleOrdMst.OrdChr,'') OrdChr, " +
                                     "       convert(varchar(10),SaleOrdMst.OrdDt,3) OrdDate, " +
                                     "       isnull(ItemMst.ItemName,'') ItemName, " +
                                     "       round(isnull(SaleOrdDet.PCase,0) - isnull(Sum(SaleChlnMst.TAmt),0),0) BalInvValue, " +
                                     "       round( isnull(SaleOrdDet.Box,0) - isnull(Sum(SaleChlnMst.Wt),0),0) BalWt, " +
                                     "       round( isnull(SaleOrdDet.Pcs,0) - isnull(sum(SaleChlnMst.Pcs),0),3) BalPack, " +
                                     "       isnull(SaleOrdDet.Rate,0) Rate,isnull(SaleOrdDet.RateApp,'') RateApp, isnull(SaleOrdDet.ItemId,0) ItemId, " +
                                     "       isnull(SaleOrdDet.SaleOrdDetId,0) SaleOrdDetId " +
                                     "From  " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet " +
                                     "      left join " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst " +
                                     "on SaleOrdMst.SaleOrdId = SaleOrdDet.SaleOrdId " +
                                     "      left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst " +
                                     "on SaleChlnMst.SaleOrdDetId = SaleOrdDet.SaleOrdDetId " +
                                     "      left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                                     "on ItemMst.ItemId = SaleOrdDet.ItemId " +
                                     "where isnull(SaleOrdMst.AccId,0) =  " + Extension.ToInt32(cboAccId.SelectedValue).ToString() +
                                     " And isnull(SaleChlnMst.SaleOrdDetId,0) = 0 And convert(date,SaleOrdMst.OrdDt,106) <= " + BaseClass.v2c(Extension.Tostring(txtChlDt.Text), "D") + "  " +
                                     "group by isnull(SaleOrdMst.OrdNo,0),isnull(SaleOrdMst.OrdChr,''),convert(varchar(10),SaleOrdMst.OrdDt,3), " +
                                     "       isnull(ItemMst.ItemName,''),isnull(SaleOrdDet.Rate,0),isnull(SaleOrdDet.RateApp,''),isnull(SaleOrdDet.ItemId,0), " +
                                     "       isnull(SaleOrdDet.PCase,0),isnull(SaleOrdDet.Box,0),isnull(SaleOrdDet.Pcs,0),isnull(SaleOrdDet.SaleOrdDetId,0) " +
                                     "having (round( isnull(SaleOrdDet.Pcs,0) - isnull(sum(SaleChlnMst.Pcs),0),3) > 0 " +
                                     " or round( isnull(SaleOrdDet.PCase,0) - isnull(sum(SaleChlnMst.TAmt),0),3) > 0 " +
                                     " or round( isnull(SaleOrdDet.Box,0) - isnull(sum(SaleChlnMst.Wt),0),3) > 0 )  ";


                        // The selection list runs the query and is modal, so Result can be read as
                        // soon as ShowDialog returns.
                        frmSelectionList fSelectionList = new frmSelectionList(Str, this.Name, this.Code, txtOrderNo.Name, null, '\0', new System.Drawing.Point(), null, null, null, "", null, true);
                        fSelectionList.ShowDialog();

                        // Only the first chosen row is used. For example, an order line with Pcs
                        // 10, Box 250 and PCase 5000 and no challan sets Pcs to 10, Wt to 250, and
                        // both TAmt and CurrencyAmt to 5000.
                        if (fSelectionList.Result != null && fSelectionList.Result.Count > 0)
                        {
                            SaleChlnMst Current = (SaleChlnMst)bindingSource.Current;
                            Current.SaleOrdDetId = Extension.ToInt32(fSelectionList.Result[0]["SaleordDetId"]);

                            // The item is replaced only when the order line has one, so an ItemId
                            // of 0 keeps the item already on the receipt.
                            if (Extension.ToInt32(fSelectionList.Result[0]["ItemId"]) > 0)
                            {
                                Current.ItemId = Extension.ToInt32(fSelectionList.Result[0]["ItemId"]);
                            }
                            Current.OrderNo = Extension.Tostring(fSelectionList.Result[0]["OrdNo"]).Trim();
                            txtOrderNo.Text = Extension.Tostring(fSelectionList.Result[0]["OrdNo"]).Trim();
                            Current.Pcs = Extension.ToDouble(fSelectionList.Result[0]["BalPack"]);
                            Current.Wt = Extension.ToDouble(fSelectionList.Result[0]["BalWt"]);
                            Current.TAmt = Extension.ToDouble(fSelectionList.Result[0]["BalInvValue"]);
                            Current.CurrencyAmt = Extension.ToDouble(fSelectionList.Result[0]["BalInvValue"]);
                            
                            // The values were written to the entity and not to the controls, so
                            // the bindings are refreshed to show them; false means the schema did
                            // not change.
                            bindingSource.ResetBindings(false);

                            // The filled quantity, weight and value then feed the dependent
                            // amounts.
                            UpdateValues();
                        }
                        else
                        {
                            // This runs when the dialog returns no row, whether the user cancelled
                            // or the list was empty, and the order number box is then cleared.
                            MessageBox.Show("No Order pending for this Origin", "Alert Message!");
                            txtOrderNo.Text = "";
                        }
                        fSelectionList.Dispose();

                    }

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during an explicit Dispose, not during
            // finalization, and then the base form disposes its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
