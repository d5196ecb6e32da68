/*
 * Supports a branch issue form. After a record is deleted, it removes the IssueMst row in the
 * background, refreshes the view and then deletes IssueDet rows whose IssueId no longer matches
 * any IssueMst. When an item is chosen in the detail grid, it finds the item's combo row and uses
 * it, with the party selected in cboAccId and the challan date, to write rate, tax percentages and
 * discounts into the current IssueDet. Vehicle, serial date and serial number handlers fill driver
 * and numbering fields on the current IssueMst. Every handler except the serial date one does
 * nothing while the navigator's Save or Cancel button is checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Microsoft.EntityFrameworkCore;
using Transaction.Models;
using Transaction.Models.Services;
using Transaction.Models.IssueMst;


namespace Transaction
{
    public partial class frmBranchIssue : frmNavigation
    {
        /// <summary>
        /// Runs after a delete and returns early while Save or Cancel is checked, so neither the
        /// delete nor the orphan sweep runs during those actions.
        /// </summary>
        private async void frmBranchIssue_DeleteAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // The delete runs on a worker thread and is awaited, so FillViewTable and the orphan
            // sweep only start once the master row is gone.
            await Task.Run(()=> {
                IssuemstService.Delete(Extension.ToInt32(Issuemst.IssueId));
                return;
            });
            FillViewTable();
            //Improper Bill.
            using (DataTable dtImproper = new DataTable())
            {
                // A detail row with a null IssueId counts as 0, so it is treated as an orphan
                // unless some master row also has a null or zero IssueId.
                string sqlCommand = "Select isnull(IssueDet.IssueDetId,0) IssueDetId From " + GlobalVars.gCurDatabase + ".dbo.IssueDet where isnull(IssueDet.IssueId,0) not in " +
                     "   (Select isnull(IssueMst.IssueId,0) from " + GlobalVars.gCurDatabase + ".dbo.IssueMst)";
                BaseClass.FillTable(dtImproper, sqlCommand);
                // Each orphan is removed with its own delete statement; an empty result deletes
                // nothing.
                foreach (DataRow dr in dtImproper.Rows)
                {
                    int lIssueDetId = Extension.ToInt32(dr["IssueDetId"]);
                    string DeleteCommand = "Delete from " + GlobalVars.gCurDatabase + ".dbo.IssueDet where isnull(IssueDetId,0) = " + lIssueDetId;
                    BaseClass.ExecuteSQL(DeleteCommand);
                }
            }

        }
        /// <summary>
        /// Called with no argument, it acts only when the current cell is in the item id or item
        /// code column, and it reads the item id from that cell; a nonzero argument skips that
        /// check. The rate is then set in rising priority: sale rate, then wholesale rate for
        /// wholesaler parties, then last rate when lLastRate is on, then party item rate. Each
        /// later positive value overwrites the one before it.
        /// </summary>
        private void cboGridItemUpdate(int nItemId = 0)
        {
            if (nItemId == 0)
            {
                if (this.grdPurc.CurrentCell.OwningColumn.Name != this.ColItemId.Name && this.grdPurc.CurrentCell.OwningColumn.Name != this.ColItemCode.Name)
                    return;
                nItemId = this.grdPurc.CurrentCell.Value.ToInt32();
            }
            DataGridViewComboBoxCell Cell = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
            DataRowView drv = null;
            // SingleOrDefault throws when two list rows share the item id, and the catch then
            // takes the first match instead.
            try
            {
                drv = Cell.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
            }
            catch (Exception) { drv = Cell.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault(); }
            // Nothing is filled when the item is not in the combo list or the grid has no current
            // detail row.
            if (drv != null && this.bindingSourceDet.Current != null)
            {
                ((IssueDet)this.bindingSourceDet.Current).Rate = Extension.ToDouble(drv["SaleRate"]);
                if (drv["ItemSubGrpId"].ToInt32() > 0)
                {
                    ((IssueDet)this.bindingSourceDet.Current).ItemSubGrpId = Extension.ToInt32(drv["ItemSubGrpId"]);
                }
                var cAccData = ((DataRowView)this.cboAccId.SelectedItem);
                if (cAccData != null)
                {
                    if (cAccData["CategoryType"].ToString().Trim().ToUpper() == "WHOLESALER")
                        ((IssueDet)this.bindingSourceDet.Current).Rate = Extension.ToDouble(drv["WSaleRate"]);
                }
                // Only the first value in the list is used, and only when it is positive.
                List<double> LastRate = BaseClass.GetLastRate("IssueMst", Extension.ToInt32(drv["ItemId"]), Extension.ToInt32(this.cboAccId.SelectedValue));
                if (LastRate.Count > 0 && LastRate[0].ToDouble() > 0 && this.lLastRate)
                {
                    ((IssueDet)this.bindingSourceDet.Current).Rate = LastRate[0].ToDouble();
                }

                double lPartyItemRate = BaseClass.GetPartyItemRate(Extension.ToInt32(drv["ItemId"]), Extension.ToInt32(this.cboAccId.SelectedValue), Extension.ToDateTime(this.txtChlDt.Text));
                if (lPartyItemRate > 0)
                {
                    ((IssueDet)this.bindingSourceDet.Current).Rate = lPartyItemRate;
                }

                // All tax percentages are zeroed first, so a challan date outside both windows
                // leaves the line untaxed; both window bounds are inclusive.
                DateTime dtVatFDate = Extension.ToDateTime(drv["VatFDate"]);
                DateTime dtVatTDate = Extension.ToDateTime(drv["VatTDate"]);
                DateTime dtGstFDate = Extension.ToDateTime(drv["GstFDate"]);
                DateTime dtGstTDate = Extension.ToDateTime(drv["GstTDate"]);
                ((IssueDet)this.bindingSourceDet.Current).VatPer = 0;
                ((IssueDet)this.bindingSourceDet.Current).CessPer = 0;
                ((IssueDet)this.bindingSourceDet.Current).SGstPer = 0;
                ((IssueDet)this.bindingSourceDet.Current).CGstPer = 0;
                ((IssueDet)this.bindingSourceDet.Current).IGstPer = 0;
                if (Extension.ToDateTime(this.txtChlDt.Text) >= dtVatFDate && Extension.ToDateTime(this.txtChlDt.Text) <= dtVatTDate)
                {
                    ((IssueDet)this.bindingSourceDet.Current).VatPer = Extension.ToDouble(drv["VatPer"]);
                    ((IssueDet)this.bindingSourceDet.Current).CessPer = Extension.ToDouble(drv["CessPer"]);
                }
                // GST needs a selected party. A party in the company's state whose range is not
                // SEZ gets SGST plus CGST; any other party gets IGST, so a party in the company's
                // state with range SEZ gets only IGST.
                if (Extension.ToDateTime(this.txtChlDt.Text) >= dtGstFDate && Extension.ToDateTime(this.txtChlDt.Text) <= dtGstTDate && cAccData != null)
                {
                    var StateName = Extension.Tostring(cAccData["StateName"]).Trim().ToUpper();
                    var lRange = Extension.Tostring(cAccData["Range"]).Trim().ToUpper();
                    if (lRange != "SEZ" && StateName == Extension.Tostring(GlobalVars.gcCompState).Trim().ToUpper())
                    {
                        ((IssueDet)this.bindingSourceDet.Current).SGstPer = Extension.ToDouble(drv["SGstPer"]);
                        ((IssueDet)this.bindingSourceDet.Current).CGstPer = Extension.ToDouble(drv["CGstPer"]);
                    }
                    else
                    {
                        ((IssueDet)this.bindingSourceDet.Current).IGstPer = Extension.ToDouble(drv["IGstPer"]);
                    }

                }
                // The default discount is filled only when the line has none yet: CASH accounts
                // take the item's cash discount, and all other accounts take its credit discount.
                if (cAccData != null && Extension.ToDouble(((IssueDet)this.bindingSourceDet.Current).DiscPer) == 0)
                {
                    if (Extension.Tostring(cAccData["AccType"]).Trim().ToUpper() == "CASH")
                        ((IssueDet)this.bindingSourceDet.Current).DiscPer = Extension.ToDouble(drv["CashDisc"]);
                    else
                        ((IssueDet)this.bindingSourceDet.Current).DiscPer = Extension.ToDouble(drv["CreditDisc"]);
                }
                // This block sets the cash or credit discount again, whatever the existing value.
                // A positive party DiscPer then replaces it, and a positive party Interest goes
                // into Disc1Per.
                if (cAccData != null && this.bindingSourceDet.Current != null)
                {
                    if (Extension.Tostring(cAccData["AccType"]).Trim().ToUpper() == "CASH")
                        ((IssueDet)this.bindingSourceDet.Current).DiscPer = Extension.ToDouble(drv["CashDisc"]);
                    else
                        ((IssueDet)this.bindingSourceDet.Current).DiscPer = Extension.ToDouble(drv["CreditDisc"]);
                    if (Extension.ToDouble(cAccData["DiscPer"]) > 0)
                    {
                        ((IssueDet)this.bindingSourceDet.Current).DiscPer = Extension.ToDouble(cAccData["DiscPer"]);
                    }
                    if (Extension.ToDouble(cAccData["Interest"]) > 0)
                    {
                        ((IssueDet)this.bindingSourceDet.Current).Disc1Per = Extension.ToDouble(cAccData["Interest"]);
                    }

                }
            }
        }

        #region cboDriverId
        /// <summary>
        /// Acts only while the vehicle combo still has focus. It reloads the driver list from
        /// DriverMst and keeps the driver chosen before. When none was chosen, it takes whatever
        /// driver the rebound combo reports as selected, and it writes that driver to the master. A
        /// positive DriverId on the chosen vehicle's row then overrides that driver.
        /// </summary>
        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (this.cboVehicleId.Focused)
            {
                // The selection is read before rebinding because setting DataSource can change it.
                int lDriverId = Extension.ToInt32(this.cboDriverId.SelectedValue);
                DataTable DtDriver = new DataTable();
                string goQuery = " select  isnull(DriverName,'') DriverName,isnull(DriverMst.MobNo,'') MobNo,DriverId from " + GlobalVars.gCurDatabase + ".dbo.DriverMst order by isnull(DriverName,'')";
                BaseClass.FillTable(DtDriver, goQuery);
                this.cboDriverId.DataSource = DtDriver;
                this.cboDriverId.DisplayMember = "DriverName";
                this.cboDriverId.ValueMember = "DriverId";
                if (lDriverId == 0 && Extension.ToInt32(this.cboDriverId.SelectedValue) > 0)
                {
                    lDriverId = Extension.ToInt32(this.cboDriverId.SelectedValue);
                }
                if (lDriverId > 0)
                {
                    this.cboDriverId.SelectedValue = lDriverId;
                    ((IssueMst)this.bindingSource.Current).DriverId = lDriverId;
                }

                var drv = this.cboVehicleId.SelectedItem as DataRowView;
                if (drv != null)
                {
                    if (Extension.ToInt32(drv["DriverId"]) > 0)
                    {
                        this.cboDriverId.SelectedValue = Extension.ToInt32(drv["DriverId"]);
                        ((IssueMst)this.bindingSource.Current).DriverId = Extension.ToInt32(drv["DriverId"]);
                    }
                }
            }
        }
        #endregion
        #region txtSerialDt
        /// <summary>
        /// When the serial date's year is below 1911 and Code is not OPEN, today's date is put into
        /// both the textbox and the current master.
        /// </summary>
        private void txtSerialDt_Enter(object sender, EventArgs e)
        {
            if (Extension.ToDateTime(this.txtSerialDt.Text).Year < 1911 && this.Code != "OPEN")
            {
                this.txtSerialDt.Text = System.DateTime.Now.ToShortDateString();
                ((IssueMst)this.bindingSource.Current).SerialDt = System.DateTime.Now;
            }
        }
        private void txtSerialChr_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;
            string sChallaNo = Extension.Tostring(((ZalverioTextBox)sender).Text).Trim();
            // A new number is fetched only when the serial number box is empty or zero, so an
            // existing number is never replaced on entry.
            if (Extension.ToInt32(this.txtSerialNo.Text) == 0)
            {
                // Numbers are counted separately for each Entry and Code, and also for each book
                // when BookWise_InvNo is "Y", so each book keeps its own sequence.
                string sCondition = " where isnull(Entry,'') = " + BaseClass.v2c(this.Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(this.Code, "C");
                if (BookWise_InvNo == "Y")
                    sCondition += " And isnull(BookId,0) = " + this.cboBookId.SelectedValue.ToInt32();

                // The result is shown in the textbox and then parsed back into the master's
                // SerialNo, so the box and the bound record hold the same number.
                var snumber = BaseClass.GetMaxNumber("IssueMst", "SerialNo", sCondition);
                this.txtSerialNo.Text = snumber + "";
                ((IssueMst)this.bindingSource.Current).SerialNo = Extension.ToInt32(this.txtSerialNo.Text);
            }
        }

        /// <summary>
        /// Checks only while the box has focus and the number is positive.
        /// </summary>
        private void txtSerialNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (this.txtSerialNo.Focused)
            {
                int sNo = Extension.ToInt32(((TextBox)sender).Text);
                if (sNo > 0)
                {
                    // Matches the same Entry, Code, serial number and serial character on any
                    // issue other than the current one, so a record being edited does not clash
                    // with its own saved number.
                    string sCondition = " And isnull(Entry,'') = " + BaseClass.v2c(this.Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(this.Code, "C") + " And isnull(SerialNo,0) = " + sNo + " And isnull(SerialChr,'') = " + BaseClass.v2c(Extension.Tostring(this.txtSerialChr.Text).Trim(), "C") + " And isnull(IssueId,0) <> " + Extension.ToInt32(((IssueMst)this.bindingSource.Current).IssueId);
                    // In book-wise mode, the duplicate check is limited to the selected book, in
                    // line with the numbering in txtSerialChr_Enter.
                    if (BookWise_InvNo == "Y")
                        sCondition += " And isnull(BookId,0) = " + this.cboBookId.SelectedValue.ToInt32();
                    var Nbr = BaseClass.FindByPrimKey("IssueMst", "SerialNo", sNo, GlobalVars.gCurDatabase, sCondition);
                    if (Nbr != null)
                    {
                        MessageBox.Show("This number alreay Exists", "Sample Traders : Alert box");
                        // Cancelling validation keeps focus in the serial number box until a free
                        // number is entered.
                        e.Cancel = true;
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Disposes the designer components container when disposing, and then lets the base form
        /// finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
