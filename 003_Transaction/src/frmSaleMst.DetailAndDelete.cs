/*
 * Handles the sale invoice screen's field and toolbar events, working on state shared with the
 * navigation base form: bindingNavigator, nAddEditMode, and bindingSource, whose Current item is
 * the SaleMst being edited. Most handlers first return when the Save or Cancel toolstrip button is
 * checked, so focus changes during a save or cancel leave the record untouched. Field handlers
 * write the same value both to the bound SaleMst and to its text box, so the entity and the screen
 * agree. Queries are built as strings against the database named by GlobalVars.gCurDatabase and
 * run through FillTable or ExecuteSQL; summaries are handed to frmSelectionList, which shows them
 * modally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Liabrary;

using Transaction.Models;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;
using static Liabrary.BaseClass;

using System.Threading.Tasks;

namespace Transaction
{
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        #region EntryForm Specific Declarations
        /// <summary>
        /// Stamps the current time as 12-hour hours:minutes with AM/PM (for example 03:45 PM) each
        /// time the time box is entered, overwriting any earlier time, but only when the invoice
        /// date box holds a valid date.
        /// </summary>
        private void txtInvTime_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            if (Extension.IsDate(txtInvDt.Text))
            {
                txtInvTime.Text = System.DateTime.Now.ToString("hh:mm tt");
            }
        }

        private void frmSaleMst_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void cboAreaId_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void grdPurc_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void cboTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills details from a mobile number in two lookups: the name from HasteMst, then the
        /// vehicle fields from the newest earlier sale carrying that number.
        /// </summary>
        private void txtMobNo_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // View mode has nothing to edit, and a null Current would make the SaleMst property
            // writes below throw.
            if (nAddEditMode == eFormStatus.View) return;
            if (bindingSource.Current == null) return;

            // Requiring focus means only the user's own edit triggers the lookups, and a blank
            // number runs neither query.
            if (txtMobNo.Focused && Liabrary.Extension.Tostring(txtMobNo.Text).Trim() != "")
            {
                using (DataTable dtPart = new DataTable())
                {
                    string lSQL = "Select isnull(HasteName,'') HasteName from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.HasteMst where isnull(MobNo,'') = " + Liabrary.BaseClass.v2c(Liabrary.Extension.Tostring(txtMobNo.Text), "C");

                    FillTable(dtPart, lSQL);

                    // With no matching row RefName is left as it was; with several matches only
                    // the first returned row is used.
                    if (dtPart.Rows.Count > 0)
                    {
                        ((SaleMst)bindingSource.Current).RefName = Liabrary.Extension.Tostring(dtPart.Rows[0]["HasteName"]).Trim();
                        txtRefName.Text = Liabrary.Extension.Tostring(dtPart.Rows[0]["HasteName"]).Trim();
                    }

                }
                using (DataTable dtPart = new DataTable())
                {
                    // Ordering by SaleId descending with top 1 picks the most recent sale for this
                    // number; the clause excluding blank MobNo keeps records without a number from
                    // ever matching.
                    string lSQL = "Select top 1 isnull(LrNo,'') VehicleNo,isnull(ContainerNo,'') KiloMeter,isnull(ContainerSealNo,'') VehicleKey from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleMst where isnull(MobNo,'') = " + Liabrary.BaseClass.v2c(Liabrary.Extension.Tostring(txtMobNo.Text).Trim(), "C") + " And isnull(MobNo,'') <> '' order by isnull(SaleMst.SaleId,0) Desc";

                    FillTable(dtPart, lSQL);

                    // The aliases VehicleNo, KiloMeter and VehicleKey map back to LrNo,
                    // ContainerNo and ContainerSealNo in that order, so each value returns to the
                    // field it was read from.
                    if (dtPart.Rows.Count > 0)
                    {
                        ((SaleMst)bindingSource.Current).LrNo = Liabrary.Extension.Tostring(dtPart.Rows[0]["VehicleNo"]).Trim();
                        txtLrNo.Text = Liabrary.Extension.Tostring(dtPart.Rows[0]["VehicleNo"]).Trim();

                        ((SaleMst)bindingSource.Current).ContainerNo = Liabrary.Extension.Tostring(dtPart.Rows[0]["KiloMeter"]).Trim();
                        txtContainerNo.Text = Liabrary.Extension.Tostring(dtPart.Rows[0]["KiloMeter"]).Trim();

                        ((SaleMst)bindingSource.Current).ContainerSealNo = Liabrary.Extension.Tostring(dtPart.Rows[0]["VehicleKey"]).Trim();
                        txtContainerSealNo.Text = Liabrary.Extension.Tostring(dtPart.Rows[0]["VehicleKey"]).Trim();
                    }

                }
            }
        }

        /// <summary>
        /// Stops the user leaving the party combo when its current balance is above a positive
        /// credit limit; a CrLimit of 0 or less means no limit is checked. Example: CrLimit 5000
        /// with CurBal 6200 raises the alert, while CurBal 4800, or CrLimit 0, does not.
        /// </summary>
        private void cboBookId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            if (cboBookId.Focused)
            {
                DataRowView row = (DataRowView)cboBookId.SelectedItem;

                if (row != null && Liabrary.Extension.ToDouble(row["CrLimit"]) > 0 && Liabrary.Extension.ToDouble(row["CrLimit"]) < Liabrary.Extension.ToDouble(row["CurBal"]))
                {

                    // Non-admin users only get a notice and e.Cancel keeps focus in the combo, so
                    // they cannot move on with this party; admins may continue by answering Yes,
                    // and No cancels the same way.
                    if (!Liabrary.GlobalVars.IsAdminUser)
                    {
                        System.Windows.Forms.MessageBox.Show("Transaction Limit for " + Liabrary.Extension.Tostring(row["BookName"]).Trim() + " is " + Liabrary.Extension.ToDouble(row["CrLimit"]).ToString("0.00") + "\nPlease Contact your Administrator.", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        if (System.Windows.Forms.MessageBox.Show(this, "Transaction Limit for " + Liabrary.Extension.Tostring(row["BookName"]).Trim() + " is " + Liabrary.Extension.ToDouble(row["CrLimit"]).ToString("0.00") + "\nDo you want to continue ?", "Contoso Billing", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                }
            }
        }

        private void txtTCSAmt_Leave(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // When the amount box still reports focus as it is left, focus goes to Remarks, fixing
            // the next stop in entry order.
            if (txtTCSAmt.Focused)
            {
                txtRemarks.Focus();

            }
        }

        /// <summary>
        /// Derives the collected amount as a percentage of the record's NetAmt, rounded to whole
        /// units with halves away from zero. Example: 1 percent of 12,350 is 123.5, shown as
        /// 124.00; a NetAmt of 0 gives 0.00.
        /// </summary>
        private void txtTCSPer_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (txtTCSPer.Focused)
            {
                double lDbl = Extension.ToDouble(((SaleMst)bindingSource.Current).NetAmt);
                txtTCSAmt.Text = Math.Round((Extension.ToDouble(txtTCSPer.Text) * lDbl / 100), 0, MidpointRounding.AwayFromZero).ToString("0.00");
                ((SaleMst)bindingSource.Current).TCSAmt = Extension.ToDouble(txtTCSAmt.Text);
                // Called only after TCSAmt is stored, so whatever UpdateValues recalculates reads
                // the new amount.
                UpdateValues();
            }
        }

        private void txtGrSrNo_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtTCSAmt_Validated(object sender, EventArgs e)
        {
        }

        private void txtOrdNo_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the delivery account's address and transport into the invoice once the user
        /// leaves the account combo.
        /// </summary>
        private void cboDAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (nAddEditMode == eFormStatus.View) return;
            if (!cboDAccId.Focused) return;

            DataRowView RowView = (DataRowView)cboDAccId.SelectedItem;
            if (cboDAccId.Visible)
            {
                if (RowView != null)
                {
                    // The address parts are joined directly, with no separator, in the order
                    // block, street, landmark, area, city, state.
                    TextAddress.Text = Liabrary.Extension.Tostring(RowView["BlockNo"]).Trim() + Liabrary.Extension.Tostring(RowView["Street"]).Trim() + Liabrary.Extension.Tostring(RowView["LandMark"]).Trim() + Liabrary.Extension.Tostring(RowView["AreaName"]).Trim() + Liabrary.Extension.Tostring(RowView["CityName"]) + Liabrary.Extension.Tostring(RowView["StateName"]).Trim();
                }
                // Transport changes only when the account carries a positive TransportId different
                // from the current one, so an account with 0 keeps the chosen transport; both the
                // combo and the entity are updated.
                if (RowView != null && Liabrary.Extension.ToInt32(((SaleMst)bindingSource.Current).TransportId) != Liabrary.Extension.ToInt32(RowView["TransportId"]) && Liabrary.Extension.ToInt32(RowView["TransportId"]) > 0)
                {
                    cboTransportId.SelectedValue = Liabrary.Extension.ToInt32(RowView["TransportId"]);

                    ((SaleMst)bindingSource.Current).TransportId = Liabrary.Extension.ToInt32(RowView["TransportId"]);
                }


                if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
                // Warns without cancelling when the account has no state while the company's new
                // GST number is set, because the state is needed for GST.
                if (cboDAccId.Visible && cboDAccId.Focused && nAddEditMode != eFormStatus.View && RowView != null && Liabrary.Extension.Tostring(RowView["StateName"]) == "" && Liabrary.Extension.Tostring(Liabrary.GlobalVars.gcCompNewGstNo) != "")
                {
                    System.Windows.Forms.MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Runs after a record is deleted. The service delete of the current Salemst runs off the
        /// UI thread, and the await keeps the view refresh and the orphan cleanup from starting
        /// until it finishes. Because the handler is async void, the caller does not wait for any
        /// of it. e is never set here, so this handler cancels nothing.
        /// </summary>
        private async void frmSaleMst_DeleteAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
        
            await Task.Run(() =>
            {
                SalemstService.Delete(Extension.ToInt32(Salemst.SaleId));
            });

            // Refreshes the view list so the deleted invoice no longer appears.
            FillViewTable();

            using (DataTable dttemp = new DataTable())
            {

                // Finds orphans across the whole SaleDet table, not only the deleted invoice's
                // lines, so leftovers from any earlier delete are removed too. Wrapping the
                // subquery's SaleId in isnull keeps NULLs out of the NOT IN list; a NULL there
                // would make the test match no row at all.
                string lSql = "Select isnull(SaleDet.SaleDetId,0) SaleDetId From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet where isnull(SaleDet.SaleId,0) not in    (Select isnull(SaleMst.SaleId,0) from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleMst)";
                Liabrary.BaseClass.FillTable(dttemp, lSql);
                foreach (DataRow dr in dttemp.Rows)
                {
                    int lInt = Extension.ToInt32(dr["SaleDetId"]);
                    // Each orphan is deleted by its own SaleDetId, one statement per row.
                    string ldb = "Delete from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet where isnull(SaleDetId,0) = " + lInt.ToString();

                    Liabrary.BaseClass.ExecuteSQL(ldb);
                }
            }

        }

        private void grdPurc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Asks through frmMsgBox which summary to show, and reads the choice back from its Tag;
        /// closing without a choice matches no branch and does nothing.
        /// </summary>
        private void frmSaleMst_Detail_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Liabrary.frmMsgBox frmMsgBoxObj = new Liabrary.frmMsgBox("VatSummary", "GstSummary", "PayRec", "");
            frmMsgBoxObj.ShowDialog();

            if (Liabrary.Extension.Tostring(frmMsgBoxObj.Tag).Trim() == "GstSummary")
            {
                string lsnet = "";
                DataRowView view12 = cboBookId.SelectedItem as DataRowView;
                if (view12 != null)
                {
                    // For the GST summary, the selected party's RdUrd column supplies the
                    // inclusive flag; lInclusiveVat alone is also enough to switch to inclusive.
                    lsnet = Liabrary.Extension.Tostring(view12["RdUrd"]).Trim().ToUpper();
                }
                string lInclusive = "N";
                if (lInclusiveVat || lsnet == "INCLUSIVE")
                {
                    lInclusive = "Y";
                }

                // Groups the invoice's lines by SGstPer, CGstPer and IGstPer together and sums
                // each tax amount. The base gAmt is the summed GstGAmt when pricing is inclusive;
                // otherwise it is Amt less the three discounts. Example: Amt 1000 with DiscAmt 50,
                // Disc1Amt 20 and Disc2Amt 0 gives 930. The invoice is matched on InvNo, InvChr,
                // Entry and Code together.
                var lSql = "select isnull(SaleDet.SGstPer,0) SGstPerc,isnull(sum(SaleDet.SGstAmt),0) SGstAmt, isnull(SaleDet.CGstPer,0) CGstPerc,isnull(sum(SaleDet.CGstAmt),0) CGstAmt, isnull(SaleDet.IGstPer,0) IGstPerc,isnull(sum(SaleDet.IGstAmt),0) IGstAmt, case when '" + lInclusive +
                    "' = 'Y' then isnull(sum(SaleDet.GstGAmt),0) else isnull(sum(SaleDet.Amt),0) -  ( isnull(sum(SaleDet.DiscAmt),0) + isnull(sum(SaleDet.Disc1Amt),0) + isnull(sum(SaleDet.Disc2Amt),0)  ) end gAmt from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId where" +
                    " isnull(SaleMst.InvNo,0) = " + Liabrary.Extension.ToInt32(txtInvNo.Text).ToString() + " And isnull(SaleMst.InvChr,'') = " + BaseClass.v2c(txtInvChr.Text.ToString(), "C") + " And isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + " Group by isnull(SaleDet.SGstPer,0),isnull(SaleDet.CGstPer,0),isnull(SaleDet.IGstPer,0) order by isnull(SaleDet.SGstPer,0)";
                Liabrary.frmSelectionList frmSelectionListObj = new Liabrary.frmSelectionList(lSql, this.Name, this.Code, ((ToolStripButton)sender).Name, null, default(char), default(Point), null, null, null, "", null, true);
                frmSelectionListObj.ShowDialog();
                frmSelectionListObj.Dispose();
            }
            else if (Liabrary.Extension.Tostring(frmMsgBoxObj.Tag).Trim() == "VatSummary")
            {
                DataRowView view12 = cboBookId.SelectedItem as DataRowView;
                string lsnet = "";

                if (view12 != null)
                {
                    // For the VAT summary, the inclusive flag comes from the party's INCLUSIVE
                    // column instead.
                    lsnet = Liabrary.Extension.Tostring(view12["INCLUSIVE"]).Trim().ToUpper();
                }
                string lInclusive = "N";
                if (lInclusiveVat || lsnet == "INCLUSIVE")
                {
                    lInclusive = "Y";
                }

                // Same shape as the GST query, grouped by VatPer only, with CessAmt reported as
                // AddTax and VatGAmt as the inclusive base.
                var lSql = "select isnull(SaleDet.VatPer,0) VatPerc,isnull(sum(SaleDet.VatAmt),0) VatAmt, isnull(sum(SaleDet.CessAmt),0) AddTax, case when '" + lInclusive +
                    "' = 'Y' then isnull(sum(SaleDet.VatGAmt),0) else isnull(sum(SaleDet.Amt),0) -  ( isnull(sum(SaleDet.DiscAmt),0) + isnull(sum(SaleDet.Disc1Amt),0) + isnull(sum(SaleDet.Disc2Amt),0)  ) end gAmt from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId where" +
                    " isnull(SaleMst.InvNo,0) = " + Liabrary.Extension.ToInt32(txtInvNo.Text).ToString() + " And isnull(SaleMst.InvChr,'') = " + BaseClass.v2c(txtInvChr.Text.ToString(), "C") + " And isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + " Group by isnull(SaleDet.VatPer,0) order by isnull(SaleDet.VatPer,0)";
                Liabrary.frmSelectionList frmSelectionListObj = new Liabrary.frmSelectionList(lSql, this.Name, this.Code, ((ToolStripButton)sender).Name, null, default(char), default(Point), null, null, null, "", null, true);
                frmSelectionListObj.ShowDialog();
                frmSelectionListObj.Dispose();
            }
            else if (Liabrary.Extension.Tostring(frmMsgBoxObj.Tag).Trim() == "PayRec")
            {
                // Shows the receipts recorded against this invoice's number, letter, Entry and
                // Code, passing the type RCPT.
                Liabrary.BaseClass.GetPayRecDet(this, Liabrary.Extension.ToInt32(txtInvNo.Text), Liabrary.Extension.Tostring(txtInvChr.Text).Trim(), Entry, Code, "RCPT", 0);
            }
            frmMsgBoxObj.Dispose();
        }

        #endregion

        /// <summary>
        /// Designer components are released only on an explicit Dispose call; when disposing is
        /// false, only the base class cleanup runs.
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
