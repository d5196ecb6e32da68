/*
 * Event handlers for a goods-received entry form built on frmNavigation. They work on a master
 * record bound through bindingSource and on its detail lines bound through bindingSourceDet and
 * shown in grdPurc. Most handlers return at once while the navigator's Save or Cancel button is
 * checked, and most then act only when their own control has focus. Deletion runs in two phases: a
 * before-handler can cancel it, and an after-handler deletes the master, refreshes the view and
 * then removes detail rows left without a master. cboGridItemUpdate sets rate, tax and discount
 * values on the current detail line from the chosen item row and the selected party row.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.RcvdMst;
using Liabrary;
using Transaction.Models.Services;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Liabrary.BaseClass;

#endregion

namespace Transaction
{
    public partial class frmBranchRec : frmNavigation
    {
        /// <summary>
        /// Cancels the delete when BaseClass.FindRelatedData reports that other data refers to the
        /// current master's RcvdId. If there is no current record, the delete is not blocked here.
        /// </summary>
        private void frmBranchRec_DeleteBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bindingSource.Current != null)
                if (BaseClass.FindRelatedData(((Models.RcvdMst.RcvdMst)bindingSource.Current).RcvdId.ToInt32(), "RcvdMST", Entry, Code) == true) e.Cancel = true;

        }

        /// <summary>
        /// Copies the chosen book's prefix into the serial field, on both the text box and the
        /// bound RcvdMst, so the saved record matches what is shown.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            // Returns at once while Save or Cancel is checked, so a save or cancel that moves
            // focus off the combo does not show the prompt or rewrite the prefix. The same guard
            // opens the other handlers below.
            if (((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnSave"]).Checked == true ||
                ((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // A blank book shows the alert and puts focus back on the combo, but the code goes on
            // to the prefix step below.
            if (cboBookId.Focused == true && cboBookId.Text.Tostring() == "")
            {
                MessageBox.Show(this, "Sales Book should not be blank...", "Alert Message!", MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                cboBookId.Focus();
            }

            if (cboBookId.Focused == true)
            {
                // Overwrites an existing prefix only when nAddEditMode is 1; in any other mode a
                // prefix already typed is kept.
                if (txtSerialChr.Text.Tostring().Trim() == "" || nAddEditMode == 1)
                {
                    // SelectedItem is a DataRowView of the book list, so BookChr is read straight
                    // from the row. It is trimmed and upper-cased, so " ab " becomes "AB".
                    var rView = (System.Data.DataRowView) cboBookId.SelectedItem;

                    if (rView != null)
                    {
                        txtSerialChr.Text = rView["BookChr"].Tostring().Trim().ToUpper();
                        ((Models.RcvdMst.RcvdMst)bindingSource.Current).SerialChr = rView["BookChr"].Tostring().Trim().ToUpper();
                    }
                }
            }
        }

        private void cboAccId_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void cboDAccId_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        
        private void grdPurc_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// Async handler: it awaits the service delete on a worker thread and only then refreshes
        /// the view and sweeps orphaned detail rows, so the sweep sees the master already gone.
        /// </summary>
        async private void frmBranchRec_DeleteAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnSave"]).Checked == true ||
               ((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
            
            await Task.Run(() =>
            {
                RcvdmstService.Delete(Rcvdmst.RcvdId.ToInt32());
            });
            
            FillViewTable();

            using (System.Data.DataTable dt = new System.Data.DataTable())
            {
                // Picks every RcvdDet whose RcvdId has no matching RcvdMst. A null RcvdId on
                // either side counts as 0, so a detail with a null RcvdId is swept unless some
                // master has a null or zero id.
                string sSql = "Select isnull(RcvdDet.RcvdDetId,0) RcvdDetId From " + GlobalVars.gCurDatabase + ".dbo.RcvdDet where isnull(RcvdDet.RcvdId,0) not in    (Select isnull(RcvdMst.RcvdId,0) from " + GlobalVars.gCurDatabase + ".dbo.RcvdMst)";

                FillTable(dt, sSql);

                // Each orphaned detail is deleted with its own statement, by RcvdDetId.
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    int nDetId = ((System.Data.DataRow)dr)["RcvdDetId"].ToInt32();
                    string sSql1 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.RcvdDet where isnull(RcvdDetId,0) = " + nDetId + "";
                    ExecuteSQL(sSql1);
                }
            }

        }

        /// <summary>
        /// Fills the current detail line from the item row. With nItemId 0 it reads the id from the
        /// current grid cell, but only when that cell is in the ItemId or ItemCode column.
        /// </summary>
        private void cboGridItemUpdate(int nItemId = 0)
        {
            if (nItemId == 0)
            {
                if (((System.Windows.Forms.DataGridView) grdPurc).CurrentCell.OwningColumn.Name !=
                    ColItemId.Name &&
                    ((System.Windows.Forms.DataGridView) grdPurc).CurrentCell.OwningColumn.Name != ColItemCode.Name)
                    return;
                nItemId = ((System.Windows.Forms.DataGridView) grdPurc).CurrentCell.Value.ToInt32();
            }

            System.Windows.Forms.DataGridViewComboBoxCell objCombobox =
                ((System.Windows.Forms.DataGridView) grdPurc).Rows[((System.Windows.Forms.DataGridView) grdPurc)
                    .CurrentRow.Index].Cells[ColItemId.Name] as System.Windows.Forms.DataGridViewComboBoxCell;
            System.Data.DataRowView oDRV = null;

            // SingleOrDefault throws when more than one combo row has the same ItemId. The catch
            // then takes the first match, so duplicate rows still give a result.
            try
            {
                oDRV = objCombobox.Items.Cast<System.Data.DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId)
                    .SingleOrDefault();
            }
            catch (Exception ex)
            {
                oDRV = objCombobox.Items.Cast<System.Data.DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId)
                    .FirstOrDefault();
            }


            // Each later step overwrites Rate, so the last rule that applies wins. Example:
            // SaleRate 100, WSaleRate 90, a wholesaler party, last rate 95 with lLastRate set and
            // a party rate of 0 give a Rate of 95.
            if (oDRV != null && bindingSourceDet.Current != null)
            {
                if (bindingSourceDet.Current != null)
                {
                    ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).Rate = oDRV["SaleRate"].ToDouble();

                    // An item with no positive sub-group leaves the line's existing ItemSubGrpId
                    // as it is.
                    if (oDRV["ItemSubGrpId"].ToInt32() > 0)
                    {
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).ItemSubGrpId =
                            oDRV["ItemSubGrpId"].ToInt32();
                    }
                }

                var rView = (System.Data.DataRowView) cboAccId.SelectedItem;
                if (rView != null && rView["CategoryType"].ToString().Trim().ToUpper() == "WHOLESALER")
                {
                    if (bindingSourceDet.Current != null)
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).Rate = oDRV["WSaleRate"].ToDouble();
                }

                // Only the first value of the returned list is used, and only when it is positive
                // and the lLastRate flag is set.
                List<double> LastRate =
                    BaseClass.GetLastRate("RcvdMst", oDRV["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());

                if (LastRate.Count > 0 && LastRate[0].ToDouble() > 0 && lLastRate)
                {
                    if (bindingSourceDet.Current != null)
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).Rate = LastRate[0].ToDouble();
                }

                // A positive party-item rate for the challan date takes priority over every rate
                // set above.
                double dDRate = BaseClass.GetPartyItemRate(oDRV["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32(),
                    txtChlDt.Text.ToDateTime());

                if (dDRate > 0)
                {
                    if (bindingSourceDet.Current != null)
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).Rate = dDRate;
                }
                
                DateTime sVatFDt = oDRV["VatFDate"].ToDateTime();
                DateTime sVatTDt = oDRV["VatTDate"].ToDateTime();

                DateTime sGSTFDt = oDRV["GstFDate"].ToDateTime();
                DateTime sGSTTDt = oDRV["GstTDate"].ToDateTime();

                // All tax percentages are reset first, so a line whose item changed keeps none of
                // the previous item's VAT, cess or GST.
                if (bindingSourceDet.Current != null)
                {
                    ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).VatPer = (0).ToDouble();
                    ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).CessPer = (0).ToDouble();
                    ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).SGstPer = (0).ToDouble();
                    ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).CGstPer = (0).ToDouble();
                    ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).IGstPer = (0).ToDouble();
                }

                // The date limits are inclusive: a challan dated exactly on VatFDate or VatTDate
                // still gets VatPer and CessPer.
                if (txtChlDt.Text.ToDateTime() >= sVatFDt && txtChlDt.Text.ToDateTime() <= sVatTDt)
                {
                    if (bindingSourceDet.Current != null)
                    {
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).VatPer = oDRV["VatPer"].ToDouble();
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).CessPer = oDRV["CessPer"].ToDouble();
                    }
                }


                if (txtChlDt.Text.ToDateTime() >= sGSTFDt && txtChlDt.Text.ToDateTime() <= sGSTTDt && rView != null)
                {
                    string sStateName = rView["StateName"].Tostring().Trim().ToUpper();
                    string sRange = rView["Range"].Tostring().Trim().ToUpper();
                    
                    
                    // A party in the company's own state, and not in the SEZ range, gets SGST and
                    // CGST. Any other party, including an SEZ party in the same state, gets IGST
                    // only.
                    if (sRange != "SEZ" && sStateName == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                    {
                        if (bindingSourceDet.Current != null)
                        {
                            ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).SGstPer =
                                oDRV["SGstPer"].ToDouble();
                            ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).CGstPer =
                                oDRV["CGstPer"].ToDouble();
                    }
                    }
                    else
                    {
                        if (bindingSourceDet.Current != null)
                            ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).IGstPer = oDRV["IGstPer"].ToDouble();
                    }
                }


                double dOldDisc = ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).DiscPer.ToDouble();

                // Takes the cash or credit discount from the item only when the line has no
                // discount yet.
                if (rView != null && ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).DiscPer.ToDouble() == 0)
                {
                    if (rView["AccType"].Tostring().Trim().ToUpper() == "CASH")
                    {
                        if (bindingSourceDet.Current != null)
                            ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).DiscPer = oDRV["CashDisc"].ToDouble();
                    }
                    else
                    {
                        if (bindingSourceDet.Current != null)
                            ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).DiscPer =
                                oDRV["CreditDisc"].ToDouble();
                    }
                }

                // When the line had no discount, sets DiscPer from the item by cash or credit
                // account type again, then lets a positive party DiscPer replace it. A positive
                // party Interest goes into Disc1Per.
                if (rView != null && bindingSourceDet.Current != null)
                {
                    if (rView["AccType"].Tostring().Trim().ToUpper() == "CASH")
                    {
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).DiscPer = dOldDisc == 0 ? oDRV["CashDisc"].ToDouble() : dOldDisc;
                    }
                    else
                    {
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).DiscPer = dOldDisc == 0 ? oDRV["CreditDisc"].ToDouble() : dOldDisc;
                    }

                    if (rView["DiscPer"].ToDouble() > 0 && dOldDisc == 0)
                    {
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).DiscPer = rView["DiscPer"].ToDouble();
                    }


                    if (rView["Interest"].ToDouble() > 0)
                    {
                        ((Models.RcvdMst.RcvdDet) bindingSourceDet.Current).Disc1Per = rView["Interest"].ToDouble();
                    }

                }
            }
        }

        /// <summary>
        /// Reloads the driver list and then sets the driver, first from the one already chosen and
        /// then from the vehicle's own driver.
        /// </summary>
        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnSave"]).Checked == true ||
                ((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            if (cboVehicleId.Focused == true)
            {
                // The current driver is read before the list is rebound, because changing
                // DataSource can change the combo's selection.
                int nDriverId = cboDriverId.SelectedValue.ToInt32();

                System.Data.DataTable dt = new System.Data.DataTable();
                string sSql =
                    " select  isnull(DriverName,'') DriverName,isnull(DriverMst.MobNo,'') MobNo,DriverId from " +
                    GlobalVars.gCurDatabase + ".dbo.DriverMst order by isnull(DriverName,'')";


                BaseClass.FillTable(dt, sSql);
                cboDriverId.DataSource = dt;
                cboDriverId.DisplayMember = "DriverName";
                cboDriverId.ValueMember = "DriverId";

                // With no driver chosen before, the driver the rebound combo selected by itself is
                // used.
                if (nDriverId == 0 && cboDriverId.SelectedValue.ToInt32() > 0)
                    nDriverId = cboDriverId.SelectedValue.ToInt32();

                if (nDriverId > 0)
                {
                    cboDriverId.SelectedValue = nDriverId;
                    ((Models.RcvdMst.RcvdMst)bindingSource.Current).DriverId = nDriverId;
                }
                
                System.Data.DataRowView oDRV = cboVehicleId.SelectedItem as System.Data.DataRowView;
                // A vehicle with a positive DriverId replaces any driver set above, on the combo
                // and on the bound master alike.
                if (oDRV != null && oDRV["DriverId"].ToInt32() > 0)
                {
                    cboDriverId.SelectedValue = oDRV["DriverId"].ToInt32();
                    ((Models.RcvdMst.RcvdMst)bindingSource.Current).DriverId = oDRV["DriverId"].ToInt32();
                }
            }
        }



        private void txtSerialDt_Enter(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnSave"]).Checked == true ||
                ((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            if (bindingSource.Current != null)
            {
                // When the serial date's year is earlier than 1911, it is set to today's date on
                // both the text box and the bound master, except when Code is "OPEN".
                if (txtSerialDt.Text.ToDateTime().Year < 1911 && Code != "OPEN")
                {
                    txtSerialDt.Text = DateTime.Now.ToShortDateString();
                    ((Models.RcvdMst.RcvdMst)bindingSource.Current).SerialDt = DateTime.Now;
                }
            }
        }

        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnSave"]).Checked == true ||
                ((System.Windows.Forms.ToolStripButton) bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // Acts only when the user leaves the combo while it has focus.
            if (cboFromOrdChl.Focused == false) return;
            if (cboFromOrdChl.Text.Trim() != "")
            {
                grdPurc.Enabled = true;
            }

            // DIRECT entry lets the user add grid rows by hand and needs no party.
            if (cboFromOrdChl.Text.Trim().ToUpper() == "DIRECT")
            {
                grdPurc.AllowUserToAddRows = true;
                return;
            }

            // Every other source needs a party first, so focus goes back to the party combo and
            // nothing is loaded.
            if (cboAccId.SelectedValue.ToInt32() == 0)
            {
                cboAccId.Focus();
                return;
            }

            // ISSUE loads lines through ListFromChallan. Any other text only enables the grid, as
            // set above.
            if (cboFromOrdChl.Text.Trim().ToUpper() == "ISSUE")
            {
                bool bGoTo = ListFromChallan();
                return;
            }
        }
    }
}
