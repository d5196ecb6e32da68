/*
 * Handles the sales-return form's item lookup, tax-deduction fields, date check and the hooks
 * around edit and delete. Picking an item copies rates, MRP values, tax shares and discounts from
 * the item combo's row into the current detail record. The party combo decides wholesale rates,
 * the GST split and the discount type. The TDS and TCS handlers recompute their amounts, write
 * them to the bound master record and call UpdateValues. Before an edit or delete, a prompt
 * appears if the stored record has e-invoice data. After a delete, the sales' and their bills'
 * ReturnAmt is recomputed and orphaned detail rows are removed. Most handlers do nothing while the
 * navigator's btnSave or btnCancel is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Transaction.Models.SaleRtnMst;
using Liabrary;
using Transaction.Models.Services;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Transaction
{
    public partial class frmSaleRtnMst : frmNavigation
    {
        /// <summary>
        /// Pass an item id, or 0 to read it from the current grid cell. Later steps overwrite Rate,
        /// so the last match wins: SaleRate, then WSaleRate for a wholesaler, then the last rate,
        /// then the party rate.
        /// </summary>
        private void cboGridItemUpdate(int nItemId = 0)
        {
            // With no id passed, only the ItemId and ItemCode columns trigger a fill. Edits in any
            // other column leave the row untouched.
            if (nItemId == 0 && grdPurc.CurrentCell.OwningColumn.Name != ColItemId.Name && grdPurc.CurrentCell.OwningColumn.Name != ColItemCode.Name)
            {
                return;
            }
            if (nItemId == 0)
            {
                // Whichever of the two columns is current, its cell value is read as the item id.
                nItemId = grdPurc.CurrentCell.Value.ToInt32();
            }
            DataGridViewComboBoxCell dC;
            // The lookup always goes through the current row's ItemId combo cell, whose Items are
            // DataRowViews of the item list.
            dC = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
            DataRowView drv = null;
            try
            {
                // SingleOrDefault throws when more than one row has the same ItemId. The catch
                // then takes the first match, so duplicate ids still fill the row.
                drv = dC.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
            }
            catch (Exception)
            {
                drv = dC.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
            }
            // Without a matching item or a current detail record, nothing is changed.
            if (drv != null && bindingSourceDet.Current != null)
            {
                ((SaleRtnDet)bindingSourceDet.Current).IsRSP = drv["IsRSP"].Tostring().Trim();
                // The form-level IsRSP is kept alongside the record's copy.
                IsRSP = drv["IsRSP"].Tostring().Trim();
                // RatePerUnit is copied only while its column is shown.
                if (grdPurc.Columns[ColRatePerUnit.Name].Visible)
                {
                    ((SaleRtnDet)bindingSourceDet.Current).RatePerUnit = drv["RatePerUnit"].ToDouble();
                }
                ((SaleRtnDet)bindingSourceDet.Current).Rate = drv["SaleRate"].ToDouble();
                ((SaleRtnDet)bindingSourceDet.Current).PRate = drv["PurchRate"].ToDouble();
                ((SaleRtnDet)bindingSourceDet.Current).Mrp = drv["Mrp"].ToDouble();
                ((SaleRtnDet)bindingSourceDet.Current).NMrpPer = drv["NMrpPer"].ToDouble();
                ((SaleRtnDet)bindingSourceDet.Current).NMrp = drv["NMrp"].ToDouble();
                // A zero or missing sub-group keeps whatever sub-group the record already had.
                if (drv["ItemSubGrpId"].ToInt32() > 0)
                {
                    ((SaleRtnDet)bindingSourceDet.Current).ItemSubGrpId = drv["ItemSubGrpId"].ToInt32();
                }
                // This is the selected party's row and may be null. The wholesaler rate, GST and
                // discount steps all require it.
                DataRowView cmbi = (DataRowView)cboAccId.SelectedItem;
                if (cmbi != null && cmbi["CategoryType"].ToString().Trim().ToUpper() == "WHOLESALER")
                {
                    ((SaleRtnDet)bindingSourceDet.Current).Rate = drv["WSaleRate"].ToDouble();
                }
                // When lLastRate is set and the first returned value is positive, that value
                // replaces Rate and the second value replaces Mrp.
                List<double> lRate = BaseClass.GetLastRate("SaleRtnMst", drv["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());
                if (lRate.Count > 0 && lRate[0].ToDouble() > 0 && lLastRate)
                {
                    ((SaleRtnDet)bindingSourceDet.Current).Rate = lRate[0].ToDouble();
                    ((SaleRtnDet)bindingSourceDet.Current).Mrp = lRate[1].ToDouble();
                }
                //Retreive Party Specific Rate
                double dPartyRate = BaseClass.GetPartyItemRate(drv["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32(), txtSerialDt.Text.ToDateTime());
                // The party rate is applied last, so any positive value overrides all earlier
                // rates. Example: SaleRate 100, wholesaler 95, last rate 98 and party rate 97
                // leave Rate at 97.
                if (dPartyRate > 0)
                {
                    ((SaleRtnDet)bindingSourceDet.Current).Rate = dPartyRate;
                }


                // All tax shares are reset to 0 first, so an item whose VAT or GST window excludes
                // the serial date carries no tax over from the item picked before it.
                DateTime dVatFDate = drv["VatFDate"].ToDateTime();
                DateTime dVatTDate = drv["VatTDate"].ToDateTime();
                DateTime dGstFDate = drv["GstFDate"].ToDateTime();
                DateTime dGstTDate = drv["GstTDate"].ToDateTime();

                ((SaleRtnDet)bindingSourceDet.Current).VatPer = 0;
                ((SaleRtnDet)bindingSourceDet.Current).CessPer = 0;
                ((SaleRtnDet)bindingSourceDet.Current).SGstPer = 0;
                ((SaleRtnDet)bindingSourceDet.Current).CGstPer = 0;
                ((SaleRtnDet)bindingSourceDet.Current).IGstPer = 0;

                // Both bounds are inclusive. A serial date equal to VatTDate still takes the VAT
                // and cess rates.
                if (txtSerialDt.Text.ToDateTime() >= dVatFDate && txtSerialDt.Text.ToDateTime() <= dVatTDate)
                {
                    ((SaleRtnDet)bindingSourceDet.Current).VatPer = drv["VatPer"].ToDouble();
                    ((SaleRtnDet)bindingSourceDet.Current).CessPer = drv["CessPer"].ToDouble();
                }

                // GST is applied only when a party is selected and the serial date lies within the
                // item's GST window.
                if (txtSerialDt.Text.ToDateTime() >= dGstFDate && txtSerialDt.Text.ToDateTime() <= dGstTDate && cmbi != null)
                {
                    // A party in the company's state that is not SEZ gets SGST plus CGST. SEZ
                    // parties and other states get IGST only. Both comparisons ignore case and
                    // surrounding spaces.
                    if (cmbi["Range"].Tostring().Trim().ToUpper() != "SEZ" && cmbi["StateName"].Tostring().Trim().ToUpper() == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                    {
                        ((SaleRtnDet)bindingSourceDet.Current).SGstPer = drv["SGstPer"].ToDouble();
                        ((SaleRtnDet)bindingSourceDet.Current).CGstPer = drv["CGstPer"].ToDouble();
                    }
                    else
                    {
                        ((SaleRtnDet)bindingSourceDet.Current).IGstPer = drv["IGstPer"].ToDouble();
                    }

                }

                ((SaleRtnDet)bindingSourceDet.Current).PackPer = drv["PackPer"].ToDouble();
                ((SaleRtnDet)bindingSourceDet.Current).MstRate = drv["SaleRate"].ToDouble();

                // MstRate always holds the item's SaleRate, not the overridden Rate. The grid
                // cells are written only when their value differs.
                if (grdPurc.CurrentRow.Cells[ColMstRate.Name].Value.ToDouble() != drv["SaleRate"].ToDouble())
                {
                    grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = drv["SaleRate"].ToDouble();
                }
                if (grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value.ToDouble() != drv["NMrpPer"].ToDouble())
                {
                    grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value = drv["NMrpPer"].ToDouble();
                }

                if (grdPurc.CurrentRow.Cells[ColNMrp.Name].Value.ToDouble() != drv["NMrp"].ToDouble())
                {
                    grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = drv["NMrp"].ToDouble();
                }

                // A discount already on the record is kept. Only a zero DiscPer is filled, with
                // CashDisc for a CASH account and CreditDisc otherwise.
                if (cmbi != null && ((SaleRtnDet)bindingSourceDet.Current).DiscPer.ToDouble() == 0)
                {
                    if(cmbi["AccType"].Tostring().Trim().ToUpper() == "CASH")
                    {
                        ((SaleRtnDet)bindingSourceDet.Current).DiscPer = drv["CashDisc"].ToDouble();
                    }
                    else
                    {
                        ((SaleRtnDet)bindingSourceDet.Current).DiscPer = drv["CreditDisc"].ToDouble();
                    }
                }


            }


        }

        private void frmSaleRtnMst_Detail_Click(object sender, CancelEventArgs e)
        {
            // GetPayRecDet is passed the serial number, the form's Entry and Code, and "PMNT".
            BaseClass.GetPayRecDet(this, txtSerialNo.Text.ToInt32(), "", Entry, Code, "PMNT", 0);
        }
        /// <summary>
        /// The service delete runs on a worker thread and is awaited, so the total and cleanup
        /// steps below start only after it finishes.
        /// </summary>
        private async void frmSaleRtnMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            await Task.Run(() =>
            {
                SaleRtnmstService.Delete(Extension.ToInt32(SaleRtnmst.SaleRtnId));
            });

            // This loops over the adjustment rows still held by the in-memory record. Each linked
            // sale's ReturnAmt, and its bill's in AdjBillMst, becomes the sum of every AdjAmt still
            // stored for it, or 0 when none remain, and the bill's balance follows. Example: if
            // rows of 300 and 200 remain for that sale, ReturnAmt becomes 500.
            foreach (var item in SaleRtnmst.SaleRtnAdjDet)
            {
                Int32 nSaleId = item.Sale.SaleId.ToInt32();
                string sqlRtnAmt = " Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set ReturnAmt = ( select isnull(sum(AdjAmt),0) from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnAdjDet where isnull(SaleRtnAdjDet.SaleId,0) = " + nSaleId + " )  where isnull(SaleMst.SaleId,0) = " + nSaleId + "";
                BaseClass.ExecuteSQL(sqlRtnAmt);
                using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
                using (SqlCommand cmd = new SqlCommand("Update " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Set ReturnAmt = (Select isnull(sum(AdjAmt),0) From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnAdjDet Where isnull(SaleRtnAdjDet.AdjBillId,0) = @AdjBillId) Where isnull(AdjBillMst.AdjBillId,0) = @AdjBillId;" +
                    " Update " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Set BalAmt = isnull(Amount,0) - (isnull(PrevRecAmt,0) + isnull(RecAmt,0) + isnull(PrevReturnAmt,0) + isnull(ReturnAmt,0)) Where isnull(AdjBillMst.AdjBillId,0) = @AdjBillId", cn))
                {
                    cmd.Parameters.AddWithValue("@AdjBillId", item.AdjBillId.ToInt32());
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
            }

            FillViewTable();


            using (DataTable dtSaleRtnDet = new DataTable())
            {
                // A detail row counts as orphaned when its SaleRtnId, with null read as 0, matches
                // no master. This catches rows left by any return, not only the one just deleted.
                // Each row is removed by its own id.
                string sqlDet = "Select isnull(SaleRtnDet.SaleRtnDetId,0) SaleRtnDetId From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet where isnull(SaleRtnDet.SaleRtnId,0) not in    (Select isnull(SaleRtnMst.SaleRtnId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst)";
                BaseClass.FillTable(dtSaleRtnDet, sqlDet);
                foreach (DataRow dr in dtSaleRtnDet.Rows)
                {
                    int ndetId = dr["SaleRtnDetId"].ToInt32();
                    string sqlDet1 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet where isnull(SaleRtnDetId,0) = " + ndetId + "";
                    BaseClass.ExecuteSQL(sqlDet1);
                }
            }


            using (DataTable dtSaleAdjDet = new DataTable())
            {
                // Adjustment rows are cleaned up the same way, after ReturnAmt was already
                // recomputed from them above.
                string sqlAdjDet = "Select isnull(SaleRtnAdjDet.SaleRtnAdjDetId,0) SaleRtnAdjDetId From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnAdjDet where isnull(SaleRtnAdjDet.SaleRtnId,0) not in    (Select isnull(SaleRtnMst.SaleRtnId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst)";
                BaseClass.FillTable(dtSaleAdjDet, sqlAdjDet);
                foreach (DataRow dr in dtSaleAdjDet.Rows)
                {
                    int nDetId = dr["SaleRtnAdjDetId"].ToInt32();
                    string sqlAdjDet1 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnAdjDet where isnull(SaleRtnAdjDetId,0) = " + nDetId + "";
                    BaseClass.ExecuteSQL(sqlAdjDet1);
                }
            }




        }
        private void grdPurc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// The TDS base is NetAmt minus the three GST totals, rounded to 2 places. When TdsOnNetAmt
        /// is "Y", the whole NetAmt is the base instead.
        /// </summary>
        private void txtTDSPer_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (txtTDSPer.Focused)
            {
                double dSGstAmt = ((SaleRtnMst)bindingSource.Current).TSGstAmt.ToDouble();
                double dCGstAmt = ((SaleRtnMst)bindingSource.Current).TCGstAmt.ToDouble();
                double dIGstAmt = ((SaleRtnMst)bindingSource.Current).TIGstAmt.ToDouble();
                double dTotalTax = Math.Round(txtNetAmt.Text.ToDouble() - (dSGstAmt + dCGstAmt + dIGstAmt), 2);
                if (txtTdsOnNetAmt.Text.Tostring().Trim().ToUpper() == "Y")
                {
                    dTotalTax = txtNetAmt.Text.ToDouble();
                }
                // The amount is rounded to a whole number, with halves going away from zero, and
                // shown with two decimals. Example: 2% of 10025 gives 200.5, which becomes 201.00.
                txtTDSAmt.Text = (Math.Round((txtTDSPer.Text.ToDouble() * dTotalTax / 100), 0, MidpointRounding.AwayFromZero)).ToString("0.00");
                ((SaleRtnMst)bindingSource.Current).TDSAmt = txtTDSAmt.Text.ToDouble();
                UpdateValues();
            }
        }
        /// <summary>
        /// Enter or Escape commits a typed TCS amount, which replaces any amount computed from the
        /// percentage.
        /// </summary>
        private void txtTCSAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                ((SaleRtnMst)bindingSource.Current).TCSAmt = txtTCSAmt.Text.ToDouble();
                UpdateValues();
            }
        }
        private void txtTCSPer_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (txtTCSPer.Focused)
            {
                // Unlike TDS, the TCS base is always the record's full NetAmt. Example: 1% of
                // 25050 gives 250.5, which is shown as 251.00.
                double dTotalTax = ((SaleRtnMst)bindingSource.Current).NetAmt.ToDouble();
                txtTCSAmt.Text = (Math.Round((txtTCSPer.Text.ToDouble() * dTotalTax / 100), 0, MidpointRounding.AwayFromZero)).ToString("0.00");
                ((SaleRtnMst)bindingSource.Current).TCSAmt = txtTCSAmt.Text.ToDouble();
                UpdateValues();
            }
        }
        private void txtSerialDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // The range check runs only while the date box has focus.
            if (txtSerialDt.Focused)
            {
                DateTime dt1 = ((ZalverioMaskTextBox)sender).Text.ToDateTime();
                // Both financial-year bounds are inclusive. Setting Cancel keeps focus in the box
                // until a date inside the range is entered.
                if (dt1 < GlobalVars.FyStartDate || dt1 > GlobalVars.FyEndDate)
                {
                    MessageBox.Show("Date must be within financial year range" + "\n Between " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Date Alert");
                    e.Cancel = true;
                    return;
                }
            }
        }
        private void frmSaleRtnMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {

            // The check reads the stored master row from the database, not the bound object, so
            // only e-invoice data that has been saved counts.
            if (bindingSource.Current != null)
            {
                using (DataTable dt = new DataTable())
                {
                    string sql = "Select * From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where isnull(SaleRtnMst.SaleRtnId,'') = " + ((SaleRtnMst)bindingSource.Current).SaleRtnId.ToInt32() + "";
                    BaseClass.FillTable(dt, sql);
                    if (dt.Rows.Count > 0)
                    {
                        int nSaleRtnId = dt.Rows[0]["SaleRtnId"].ToInt32();
                        int nSerialNo = dt.Rows[0]["SerialNo"].ToInt32();
                        DateTime dSerialDt = dt.Rows[0]["SerialDt"].ToDateTime();
                        string sAckNo = dt.Rows[0]["eInvoiceAckNo"].Tostring();
                        DateTime dAckDt = dt.Rows[0]["eInvoiceAckDt"].ToDateTime();
                        string sEinvoiceIrn = dt.Rows[0]["eInvoiceIrn"].Tostring();
                        // The warning needs positive ids, non-empty acknowledgement number and
                        // IRN, and both dates with a year after 1911. If any of these is missing,
                        // the delete goes ahead without asking.
                        if (nSaleRtnId > 0 && nSerialNo > 0 && dSerialDt.Year > 1911 && sAckNo != "" && dAckDt.Year > 1911 && sEinvoiceIrn != "")
                        {
                            // No is the default button. Any answer other than Yes cancels the
                            // delete.
                            if (MessageBox.Show(this, "EInvoice already genetared for this Bill ? " + "\n\nBefore Delete this Bill Please Cancel this Bill on your EInvoice Portal.", "Sample Soft", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                            {
                                e.Cancel = true;
                            }

                        }
                    }
                }
            }
        }
        private void frmSaleRtnMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            using (DataTable dt = new DataTable())
            {
                // The record is looked up by nSearchId rather than the bound record. The serial
                // number is read as text for the message.
                string SqlGet = " Select top 1  ltrim(convert(nvarChar(20), SaleRtnMst.SerialNo)) SerialNoChr,  isnull(SaleRtnMst.eInvoiceAckNo,'') eInvoiceAckNo  From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where isnull(SaleRtnMst.SaleRtnId,0) = " + this.nSearchId + "";
                BaseClass.FillTable(dt, SqlGet);
                // The prompt appears only for a positive nSearchId with a non-empty
                // acknowledgement number. isnull turns a null number into an empty string.
                if (this.nSearchId > 0 && dt.Rows[0]["eInvoiceAckNo"].Tostring() != "")
                {
                    string sMsg = dt.Rows[0]["SerialNoChr"].Tostring();
                    // No is the default button, and answering No cancels the edit.
                    if (MessageBox.Show(this, "Already generated eInvoice for Bill Number : " + sMsg + "\nDo you want to continue ?", "Alert Message!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        private void txtTDSAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Enter or Escape commits a typed TDS amount. Focus then moves to the navigator with
            // btnSave selected.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                ((SaleRtnMst)bindingSource.Current).TDSAmt = txtTDSAmt.Text.ToDouble();
                UpdateValues();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, never
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
