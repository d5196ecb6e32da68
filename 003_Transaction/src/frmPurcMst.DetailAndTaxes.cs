/*
 * Handles the purchase-bill form's extra actions and field checks. A detail button opens a
 * chooser, and the choice leads to a GST or VAT rate summary grid or to the bill's payment
 * details. Validating handlers reject a serial number, serial suffix or invoice number that
 * another bill in the same Entry and Code already uses. The TDS, TCS and round-off handlers write
 * the edited value into the current `PurcMst` record and call `UpdateValues` to recalculate
 * totals. After a delete, the bill is removed through `PurcmstService`, the view is refreshed, and
 * item lines whose bill no longer exists are swept away.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Microsoft.EntityFrameworkCore;
using Transaction.Models;
using Transaction.Models.PurcMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmPurcMst : Liabrary.frmNavigation
    {
        #region Form Event Handlers

        /// <summary>
        /// Asks which detail view the user wants, then shows it. The cast of `sender` to
        /// `ToolStripButton` means this handler must stay wired to a tool strip button. The three
        /// branches are exclusive; the first two return once their list closes.
        /// </summary>
        private void frmPurcMst_Detail_Click(object sender, CancelEventArgs e)
        {
            frmMsgBox frmMsg = new frmMsgBox("VatSummary", "GstSummary", "PayRec", "");
            frmMsg.ShowDialog();
            string sChoice = Extension.Tostring(frmMsg.Tag).Trim();
            frmMsg.Dispose();

            // The message box puts the chosen option's text in its `Tag`, so a dismissed box
            // leaves `Tag` matching no branch and nothing further happens.
            if (sChoice == "GstSummary")
            {
                // With inclusive VAT the taxable base is the stored gross amount; otherwise it is
                // the line amount minus all three discounts. For example, Amt 1000 with DiscAmt
                // 50, Disc1Amt 20 and Disc2Amt 0 gives a gAmt of 930.
                string sInclPerc = "N";
                if (lInclusiveVat == true)
                    sInclPerc = "Y";
                // Builds one row per distinct SGST/CGST/IGST rate combination for the bill that
                // the serial number, suffix, Entry and Code identify. The bill is found on screen
                // values, not on `PurcId`, so an unsaved serial change shows the stored bill with
                // the old number.
                string sSql = "select isnull(PurcDet.SGstPer,0) SGstPerc,isnull(sum(PurcDet.SGstAmt),0) SGstAmt, isnull(PurcDet.CGstPer,0) CGstPerc,isnull(sum(PurcDet.CGstAmt),0) CGstAmt, isnull(PurcDet.IGstPer,0) IGstPerc,isnull(sum(PurcDet.IGstAmt),0) IGstAmt, " +
                              "case when '" + sInclPerc + "' = 'Y' then isnull(sum(PurcDet.GstGAmt),0) else isnull(sum(PurcDet.Amt),0) -  ( isnull(sum(PurcDet.DiscAmt),0) + isnull(sum(PurcDet.Disc1Amt),0) + isnull(sum(PurcDet.Disc2Amt),0)  ) end gAmt from " +
                              GlobalVars.gCurDatabase + ".dbo.PurcDet left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst on PurcMst.PurcId = PurcDet.PurcId where isnull(PurcMst.SerialNo,0) = " +
                              Extension.ToInt32(txtSerialNo.Text) + " And isnull(PurcMst.SerialChr,'') = " + BaseClass.v2c(txtSerialChr.Text.ToString(), "C") +
                              " And isnull(PurcMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcMst.Code,'') = " + BaseClass.v2c(Code, "C") + " Group by " +
                              "isnull(PurcDet.SGstPer,0),isnull(PurcDet.CGstPer,0),isnull(PurcDet.IGstPer,0) order by isnull(PurcDet.SGstPer,0)";
                // The selection list runs the query and displays its rows; it is used here only as
                // a read-only summary, and its result is ignored.
                frmSelectionList frmSel = new frmSelectionList(sSql, this.Name, Code, ((ToolStripButton)sender).Name, null, '\0', new Point(), null, null, null, "", null, true);
                frmSel.ShowDialog();
                frmSel.Dispose();
                return;
            }
            if (sChoice == "VatSummary")
            {
                string sInclPerc = "N";
                if (lInclusiveVat == true)
                    sInclPerc = "Y";
                // Same bill filter as the GST summary, but grouped by VAT rate alone, with the
                // cess total reported as AddTax.
                string sSql = "select isnull(PurcDet.VatPer,0) VatPerc,isnull(sum(PurcDet.VatAmt),0) VatAmt, isnull(sum(PurcDet.CessAmt),0) AddTax, " +
                              "case when '" + sInclPerc + "' = 'Y' then isnull(sum(PurcDet.VatGAmt),0) else isnull(sum(PurcDet.Amt),0) -  ( isnull(sum(PurcDet.DiscAmt),0) + isnull(sum(PurcDet.Disc1Amt),0) + isnull(sum(PurcDet.Disc2Amt),0)  ) end gAmt from " +
                              GlobalVars.gCurDatabase + ".dbo.PurcDet left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst on PurcMst.PurcId = PurcDet.PurcId where isnull(PurcMst.SerialNo,0) = " +
                              Extension.ToInt32(txtSerialNo.Text) + " And isnull(PurcMst.SerialChr,'') = " + BaseClass.v2c(txtSerialChr.Text.ToString(), "C") +
                              " And isnull(PurcMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcMst.Code,'') = " + BaseClass.v2c(Code, "C") + " Group by " +
                              "isnull(PurcDet.VatPer,0) order by isnull(PurcDet.VatPer,0)";
                frmSelectionList frmSel = new frmSelectionList(sSql, this.Name, Code, ((ToolStripButton)sender).Name, null, '\0', new Point(), null, null, null, "", null, true);
                frmSel.ShowDialog();
                frmSel.Dispose();
                return;
            }

            if (sChoice == "PayRec")
            {
                // Payment details are looked up by the bill's serial number and trimmed suffix
                // within Entry and Code, passing the "PMNT" label and 0.
                BaseClass.GetPayRecDet(this, Extension.ToInt32(txtSerialNo.Text), Extension.Tostring(txtSerialChr.Text).Trim(), Entry, Code, "PMNT", 0);
            }
        }

        private void zalverioLabel42_Click(object sender, EventArgs e)
        {

        }

        private void frmPurcMst_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Rejects a serial suffix that would give the same serial number and suffix as another
        /// bill in this Entry and Code. The current record's `PurcId` is excluded, so re-saving an
        /// existing bill does not clash with itself.
        /// </summary>
        private void txtSerialChr_Validating(object sender, CancelEventArgs e)
        {
            // Returns without checking while the navigator's Save or Cancel button is in its
            // checked state. The same guard opens every handler below that edits or checks values.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // The suffix is read from the control that raised the event, trimmed, and compared
            // with the stored suffix, which is also treated as '' when null.
            string sNo = Extension.Tostring(((ZalverioTextBox)sender).Text).Trim();
            if (txtSerialChr.Focused == true)
            {
                // A serial number of zero or one that does not parse skips the check, so only real
                // numbers are tested for duplicates.
                if (Extension.ToInt32(txtSerialNo.Text) > 0)
                {
                    string sWhere = " And isnull(Entry,'') = " + BaseClass.v2c(Entry,"C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(SerialNo,0) = " + Extension.ToInt32(txtSerialNo.Text) + " And isnull(SerialChr,'') = " + BaseClass.v2c(sNo, "C") + " And isnull(PurcId,0) <> " + Extension.ToInt32((((Models.PurcMst.PurcMst)bindingSource.Current)).PurcId);
                    // When invoice numbering runs per book, a number counts as a duplicate only
                    // inside the book selected in `cboBookId`.
                    if (BookWise_InvNo == "Y")
                    {
                        sWhere += " And isnull(BookId,0) = " + Extension.ToInt32(cboBookId.SelectedValue);
                    }
                    var obj = BaseClass.FindByPrimKey("PurcMst", "SerialNo", Extension.ToInt32(txtSerialNo.Text), GlobalVars.gCurDatabase, sWhere);
                    if (obj != null)
                    {
                        MessageBox.Show("This number alreay Exists", "Sample Company : Alert box");
                        e.Cancel = true;
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Finishes a delete. The bill's removal runs on a worker thread and is awaited, so the
        /// view table refreshes only after the delete completes.
        /// </summary>
        private async void frmPurcMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            await Task.Run(() => PurcmstService.Delete(Extension.ToInt32(Purcmst.PurcId)));

            FillViewTable();

            #region Delete Non Used Detail
            // Finds every `PurcDet` row whose `PurcId` matches no `PurcMst` row anywhere in the
            // current database, not just the lines of the bill just deleted. A null `PurcId` is
            // read as 0, so such lines are also removed unless some bill has id 0.
            using (var tProduct = new DataTable())
            {
                string sSql = "Select isnull(PurcDet.PurcDetId,0) PurcDetId From " + GlobalVars.gCurDatabase + ".dbo.PurcDet where isnull(PurcDet.PurcId,0)" +
                              " not in    (Select isnull(PurcMst.PurcId,0) from " + GlobalVars.gCurDatabase + ".dbo.PurcMst)";
                BaseClass.FillTable(tProduct, sSql);
                // Each orphan line is deleted by its own statement, so one line that fails to
                // delete leaves the lines after it untouched.
                foreach (DataRow dr in tProduct.Rows)
                {
                    int sPrimayKeyId = Extension.ToInt32(dr["PurcDetId"]);
                    string sDelete = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcDet where isnull(PurcDetId,0) = " + sPrimayKeyId;
                    BaseClass.ExecuteSQL(sDelete);
                }
            #endregion
            }
        }

        private void txtCurrencyAmt_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtTDiscAmt_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtTDisc2Amt_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtTGAmt_TextChanged(object sender, EventArgs e)
        {

        }

        private void grdPurc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void frmPurcMst_Shown(object sender, EventArgs e)
        {
            
        }

        private void TxtRndOff_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // Recalculation runs only in add or edit mode and while the round-off box reports
            // focus, so view mode never changes totals.
            if (txtRndOff.Focused == true)
            {
                if (nAddEditMode == (int)EnumMode.AddRecord || nAddEditMode == (int)EnumMode.EditRecord)
                {
                    UpdateValues();
                }
            }
        }

        private void grdPurc_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void txtTCSAmt_Leave(object sender, EventArgs e)
        {

        }

        private void txtTCSAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            // Enter or Escape commits the TCS amount: the typed text is copied straight into the
            // current record before `UpdateValues` recalculates. Any other key is ignored.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                ((Models.PurcMst.PurcMst)bindingSource.Current).TCSAmt = Extension.ToDouble(txtTCSAmt.Text);
                UpdateValues();
            }
        }

        /// <summary>
        /// Derives the TDS amount from the percentage. The base is the grid's GST gross amount
        /// total, or the net amount when `txtTdsOnNetAmt` holds "Y".
        /// </summary>
        private void txtTDSPer_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            if (txtTDSPer.Focused == true)
            {
                double vTotAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
                double vTaxAmt = vTotAmt;
                if (Extension.Tostring(txtTdsOnNetAmt.Text).Trim().ToUpper() == "Y")
                {
                    vTaxAmt = Extension.ToDouble(txtNetAmt.Text);
                }
                // The amount is rounded to a whole number, with halves rounded away from zero. For
                // example, 2% of 12,345 is 246.9, which becomes 247, shown as "247.00".
                txtTDSAmt.Text = (Math.Round(Extension.ToDouble(txtTDSPer.Text) * vTaxAmt / 100, 0, MidpointRounding.AwayFromZero).ToString("0.00"));
                ((Models.PurcMst.PurcMst)bindingSource.Current).TDSAmt = Extension.ToDouble(txtTDSAmt.Text);
                UpdateValues();
            }
        }

        /// <summary>
        /// Works back from an edited TDS amount to a percentage on the same base the percentage
        /// handler uses, then recalculates and moves focus to the navigator.
        /// </summary>
        private void txtTDSAmt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            if (txtTDSAmt.Focused == true)
            {
                double vTotAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
                double vTaxAmt = vTotAmt;
                if (Extension.Tostring(txtTdsOnNetAmt.Text).Trim().ToUpper() == "Y")
                {
                    vTaxAmt = Extension.ToDouble(txtNetAmt.Text);
                }

                if (Extension.ToDouble(txtNetAmt.Text) > 0 && vTaxAmt != 0)
                {
                    // The percentage is rounded to two decimals. For example, 247 on a base
                    // of 12,345 gives 2.0008, which becomes "2.00".
                    txtTDSPer.Text = (Math.Round(Extension.ToDouble(txtTDSAmt.Text) * 100 / vTaxAmt, 2, MidpointRounding.AwayFromZero).ToString("0.00"));
                    ((Models.PurcMst.PurcMst)bindingSource.Current).TDSPer = Extension.ToDouble(txtTDSPer.Text);
                }
                UpdateValues();
                this.bindingNavigator.Focus();
            }
        }

        /// <summary>
        /// Repeats the Validated logic on Leave. Whichever event finds the box still focused does
        /// the recalculation.
        /// </summary>
        private void txtTDSAmt_Leave(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            if (txtTDSAmt.Focused == true)
            {
                double vTotAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
                double vTaxAmt = vTotAmt;
                if (Extension.Tostring(txtTdsOnNetAmt.Text).Trim().ToUpper() == "Y")
                {
                    vTaxAmt = Extension.ToDouble(txtNetAmt.Text);
                }

                if (Extension.ToDouble(txtNetAmt.Text) > 0 && vTaxAmt != 0)
                {
                    txtTDSPer.Text = (Math.Round(Extension.ToDouble(txtTDSAmt.Text) * 100 / vTaxAmt, 2, MidpointRounding.AwayFromZero).ToString("0.00"));
                    ((Models.PurcMst.PurcMst)bindingSource.Current).TDSPer = Extension.ToDouble(txtTDSPer.Text);
                }
                UpdateValues();
                this.bindingNavigator.Focus();
            }
        }

        private void txtTCSPer_Validated(object sender, EventArgs e)
        {

        }

        private void cboTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Requires an invoice number and rejects one already used by another bill from the same
        /// account within this Entry and Code. Only add and edit modes are checked.
        /// </summary>
        private void txtInvNo_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;

            if (nAddEditMode != (int)EnumMode.ViewMode && txtInvNo.Focused == true && bindingSource.Current != null )
            {
                // A blank or whitespace-only number cancels validation, so focus stays in the box
                // until a number is entered.
                if (Extension.Tostring(txtInvNo.Text).Trim() == "")
                {
                    MessageBox.Show("Invoice number cannot be blank", "Alert Message!");
                    e.Cancel = true;
                    return;
                }

                using (var tDataTable = new DataTable())
                {
                    // Any returned row means a clash; the current record's `PurcId` is excluded so
                    // an existing bill keeps its own number.
                    string sSql = "Select isnull(InvNo,'') InvNo from " + GlobalVars.gCurDatabase + ".dbo.PurcMst where isnull(InvNo,'') = " + 
                                  BaseClass.v2c(Extension.Tostring(txtInvNo.Text).Trim(), "C") + " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + 
                                  " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(AccId,0) = " + Extension.ToInt32(cboAccId.SelectedValue) + 
                                  " And isnull(PurcId,0) <> " + Extension.ToInt32(((Models.PurcMst.PurcMst)bindingSource.Current).PurcId);
                    BaseClass.FillTable(tDataTable, sSql);
                    if (tDataTable.Rows.Count > 0)
                    {
                        MessageBox.Show("This invoice number already exists", "Alert Message!");
                        e.Cancel = true;
                    }
                }
            }
        }

        private void cboVehicleId_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void zalverioLabel45_Click(object sender, EventArgs e)
        {

        }

        private void cboDriverId_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

    }
}
