/*
 * Fills an invoice record, held as the current item of the form's binding source, from a picked
 * clearing job, and keeps its tax totals in step with the item grid. Picking a job copies the job
 * row's party, book, dates, container, transport and amount fields into the record, then refills
 * the grid and reruns the party, delivery-account and tax-type handlers. UpdateValues sums the
 * grid rows into per-rate and overall totals and a whole-number net amount, writes them to the
 * record and the total boxes, then refreshes the grid footer. Each handler returns early while
 * Save or Cancel is checked on the navigator.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmClearingInvoice : Liabrary.frmNavigation
    {

        /// <summary>
        /// Recomputes every total from the grid on each call, so it can be rerun after any row
        /// change without drifting; results go both to the current SaleMst record and to the total
        /// text boxes.
        /// </summary>
        private void UpdateValues()
        {
            // With no current record there is nothing to write the totals into, so the grid is not
            // even read.
            if (bindingSource.Current == null)
            {
                return;
            }
            // Column totals over all rows, with no filter by rate; these feed TAmt, TSGstAmt,
            // TCGstAmt, TIGstAmt and TGAmt unrounded.
            double nSum18Weight = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmt.Name].Value.ToDouble()));
            double nSumSGstAmt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()));
            double nSumCGstAmt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()));
            double nSumIGstAmt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()));
            double nTGAmt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColGAmt.Name].Value.ToDouble()));

            Func<double, double> amtAtRate = r => grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() + p.Cells[ColCGstPer.Name].Value.ToDouble() + p.Cells[ColIGstPer.Name].Value.ToDouble() == r).Sum(p => p.Cells[colAmt.Name].Value.ToDouble());
            double gAmt0 = amtAtRate(0), gAmt4 = amtAtRate(4), gAmt12 = amtAtRate(12), gAmt5 = amtAtRate(5), gAmt18 = amtAtRate(18), gAmt28 = amtAtRate(28);
            // Per-rate buckets: a row's tax amount is added to a bucket only when its percentage
            // cell equals that bucket's rate exactly, so a row at any other percentage, such as 3,
            // lands in none of them.
            double SGst0Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()));
            double CGst0Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()));
            double IGst0Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()));
            // SGST and CGST are matched on half the bucket's rate while IGST is matched on the
            // full rate, so for the 5 bucket SGST and CGST rows need 2.5 and IGST rows need 5; the
            // 12, 18 and 28 buckets follow the same pattern with 6, 9 and 14.
            double SGst5Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()));
            double CGst5Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()));
            double IGst5Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 5).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()));
            double SGst12Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 6).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()));
            double CGst12Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 6).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()));
            double IGst12Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 12).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()));
            double SGst18Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 9).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()));
            double CGst18Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 9).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()));
            double IGst18Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 18).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()));
            double SGst28Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 14).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()));
            double CGst28Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 14).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()));
            // When stored, each bucket is rounded to two places away from zero, so a sum of 10.125
            // is written as 10.13.
            double IGst28Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 28).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()));
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).gAmt5 = Math.Round(gAmt5, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).gAmt18 = Math.Round(gAmt18, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).gAmt28 = Math.Round(gAmt28, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).SGst0Amt = Math.Round(SGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).SGst5Amt = Math.Round(SGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).SGst12Amt = Math.Round(SGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).SGst18Amt = Math.Round(SGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).SGst28Amt = Math.Round(SGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).CGst0Amt = Math.Round(CGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).CGst5Amt = Math.Round(CGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).CGst12Amt = Math.Round(CGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).CGst18Amt = Math.Round(CGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).CGst28Amt = Math.Round(CGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).IGst0Amt = Math.Round(IGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).IGst5Amt = Math.Round(IGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).IGst12Amt = Math.Round(IGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).IGst18Amt = Math.Round(IGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).IGst28Amt = Math.Round(IGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).gAmt0 = Math.Round(gAmt0, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).gAmt4 = Math.Round(gAmt4, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).gAmt12 = Math.Round(gAmt12, 2, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).TAmt = nSum18Weight;
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).TSGstAmt = nSumSGstAmt;
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).TCGstAmt = nSumCGstAmt;
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).TIGstAmt = nSumIGstAmt;
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).TGAmt = nTGAmt;
            // The boxes show two decimals, but the record keeps the unrounded sums, so a total of
            // 12.345 displays as 12.35 or 12.34 depending on its binary value while the record
            // keeps 12.345.
            this.txtTGAmt.Text = (Convert.ToDouble(nTGAmt)).ToString("0.00");
            this.txtTSGstAmt.Text = (Convert.ToDouble(nSumSGstAmt)).ToString("0.00");
            this.txtTCGstAmt.Text = (Convert.ToDouble(nSumCGstAmt)).ToString("0.00");
            this.txtTIGstAmt.Text = (Convert.ToDouble(nSumIGstAmt)).ToString("0.00");
            // Cess is fixed at zero here, so the net amount comes from the grid's TGAmt total
            // alone.
            double cessAmt = 0;
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).TCessAmt = cessAmt;
            this.txtTCessAmt.Text = (Convert.ToDouble(cessAmt)).ToString("0.00");
            // Math.Round with no mode rounds half to even, so a TGAmt of 1234.50 nets to 1234
            // while 1235.50 nets to 1236.
            double nNetAmt = Math.Round(nTGAmt + cessAmt);
            // Round-off is the net minus the unrounded total, rounded to two places: 1234 minus
            // 1234.50 gives -0.50, and 1236 minus 1235.50 gives 0.50.
            double RndOff = Math.Round(nNetAmt - (nTGAmt + cessAmt), 2);
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).RndOff = RndOff;
            this.txtRndOff.Text = (Convert.ToDouble(RndOff)).ToString("0.00");
            ((Models.SaleMst.SaleMst)this.bindingSource.Current).NetAmt = nNetAmt;
            this.txtNetAmt.Text = Convert.ToDouble(nNetAmt).ToString("0.00");
            // The footer is refreshed last, after the record and boxes hold the new totals.
            CallFooterTotal();
        }

        /// <summary>
        /// Passes the names of the amount and tax columns to the shared footer routine, which
        /// totals those columns of grdPurc.
        /// </summary>
        private void CallFooterTotal()
        {
            // ColGstGAmt is totalled in the footer here although UpdateValues does not sum it into
            // the record.
            string[] nCoulmnName = { colAmt.Name, ColGAmt.Name, ColSGstAmt.Name, ColCGstAmt.Name, ColIGstAmt.Name, ColGstGAmt.Name };
            Liabrary.BaseClass.UpdateFooterTotalNew(grdPurc, nCoulmnName);
        }

        /// <summary>
        /// Commits the bill-number box to the current record on Enter and hands focus to the Save
        /// button.
        /// </summary>
        private void txtBillNoStr_KeyDown(object sender, KeyEventArgs e)
        {
            // While Save or Cancel is checked on the navigator, key presses here change nothing.
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }

            // In mode 0 the record is not being added or edited, so the box text is not copied.
            if (this.nAddEditMode == 0)
            {
                return;
            }

            // Only Enter commits; other keys fall through and the record keeps its previous
            // BillNoStr until Enter is pressed.
            if (e.KeyCode == Keys.Return)
            {
                if (this.bindingSource.Current != null)
                {
                    ((Models.SaleMst.SaleMst)this.bindingSource.Current).BillNoStr = txtBillNoStr.Text.Tostring().Trim();
                }
                // Focus goes to the navigator first so that selecting the Save button there takes
                // effect.
                this.bindingNavigator.Focus();
                this.bindingNavigator.Items["btnSave"].Select();
            }
        }

        /// <summary>
        /// Fills the current invoice from the clearing job picked in cboSaleChlnId, then reruns the
        /// dependent handlers so party, delivery account and tax type match the job.
        /// </summary>
        private void cboSaleChlnId_Validated(object sender, EventArgs e)
        {
            // Same guard as the bill-number box: no refill while Save or Cancel is checked.
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            // Runs only in mode 1 and only when the combo has focus, so validation while the combo
            // is not focused does not overwrite the record.
            if (this.nAddEditMode == 1 && this.cboSaleChlnId.Focused == true)
            {
                if (this.bindingSource.Current != null)
                {
                    // A selected id of zero or less counts as no job picked and leaves the record
                    // as it is.
                    if (this.cboSaleChlnId.SelectedValue.ToInt32() > 0)
                    {
                        // The job's fields are read from the combo's bound row; if the item is not
                        // a DataRowView nothing is filled.
                        System.Data.DataRowView dr = cboSaleChlnId.SelectedItem as System.Data.DataRowView;
                        if (dr != null)
                        {
                            TextERIRNo.Text = dr["ERIRNo"].Tostring().Trim();
                            ((Models.SaleMst.SaleMst)bindingSource.Current).SaleChlnId = dr["SaleChlnId"].ToInt32();
                            // Ids are copied only when positive, so a zero AccId, BookId, HasteId
                            // or TransportId leaves the record's current value; the AccId sets
                            // both the party and the delivery account, on the record and in both
                            // combos.
                            if (dr["AccId"].ToInt32() > 0)
                            {
                                ((Models.SaleMst.SaleMst)bindingSource.Current).AccId = dr["AccId"].ToInt32();
                                cboAccId.SelectedValue = dr["AccId"].ToInt32();
                                ((Models.SaleMst.SaleMst)bindingSource.Current).DAccId = dr["AccId"].ToInt32();
                                cboDAccId.SelectedValue = dr["AccId"].ToInt32();
                            }
                            // BookId is written to the record only; no combo is updated for it.
                            if (dr["BookId"].ToInt32() > 0)
                            {
                                ((Models.SaleMst.SaleMst)bindingSource.Current).BookId = dr["BookId"].ToInt32();
                            }
                            ((Models.SaleMst.SaleMst)bindingSource.Current).ChlNo = dr["JobNo"].Tostring();
                            ((Models.SaleMst.SaleMst)bindingSource.Current).Mode = dr["TranType"].Tostring();
                            cboMode.Text = dr["TranType"].Tostring();
                            // TranType is compared trimmed and upper-cased, so " export " gives
                            // InvChr "E", while any other value, including an empty one, gives
                            // "I".
                            if (dr["TranType"].Tostring().Trim().ToUpper() == "EXPORT")
                            {
                                ((Models.SaleMst.SaleMst)bindingSource.Current).InvChr = "E";
                            }
                            else
                            {
                                ((Models.SaleMst.SaleMst)bindingSource.Current).InvChr = "I";
                            }
                            txtInvChr.Text = ((Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim();
                            // A JobDate in year 1911 or earlier is not copied, so ChlDt keeps its
                            // previous value; LrDt below uses the same test.
                            if (dr["JobDate"].ToDateTime().Year > 1911)
                            {
                                ((Models.SaleMst.SaleMst)bindingSource.Current).ChlDt = dr["JobDate"].ToDateTime();
                            }
                            // HasteId is copied only when positive, like the other ids.
                            if (dr["HasteId"].ToInt32() > 0)
                            {
                                ((Models.SaleMst.SaleMst)bindingSource.Current).HasteId = dr["HasteId"].ToInt32();
                            }
                            ((Models.SaleMst.SaleMst)bindingSource.Current).ContainerNo = dr["ContainerNo"].Tostring().Trim();
                            ((Models.SaleMst.SaleMst)bindingSource.Current).ContainerSealNo = dr["ContainerSealNo"].Tostring().Trim();
                            // TransportId follows the same positive-only rule, while DoorDelivery,
                            // Qty and the text fields after it are copied even when empty or zero.
                            if (dr["TransportId"].ToInt32() > 0)
                            {
                                ((Models.SaleMst.SaleMst)bindingSource.Current).TransportId = dr["TransportId"].ToInt32();
                            }
                            ((Models.SaleMst.SaleMst)bindingSource.Current).DoorDelivery = dr["DoorDelivery"].ToInt32();
                            ((Models.SaleMst.SaleMst)bindingSource.Current).Wt = dr["Qty"].ToDouble();
                            ((Models.SaleMst.SaleMst)bindingSource.Current).OrdNo = dr["GoodsDescription"].Tostring().Trim();
                            ((Models.SaleMst.SaleMst)bindingSource.Current).LrNo = dr["LrNo"].Tostring().Trim();
                            // Same year test as JobDate: an LrDt in year 1911 or earlier leaves
                            // the record's LrDt unchanged.
                            if (dr["LrDt"].ToDateTime().Year > 1911)
                            {
                                ((Models.SaleMst.SaleMst)bindingSource.Current).LrDt = dr["LrDt"].ToDateTime();
                            }
                            ((Models.SaleMst.SaleMst)bindingSource.Current).RefName = dr["RefName"].Tostring().Trim();
                            ((Models.SaleMst.SaleMst)bindingSource.Current).CurrencyAmt = dr["CurrencyAmt"].ToDouble();
                            ((Models.SaleMst.SaleMst)bindingSource.Current).TVatAmt = dr["NetAmt"].ToDouble();
                            // The boxes show what was written into the record (Job Date, Goods, INR Amt ...).
                            bindingSource.ResetBindings(false);
                            // The grid is refilled before the three handlers are called directly
                            // with null sender and arguments, so they run against the newly picked
                            // job's rows and the AccId just set.
                            FillGrid();
                            cboAccId_Validated(null, null);
                            cboDAccId_Validated(null, null);
                            cboTaxType_Validated(null, null);
                        }
                    }
                }
            }
        }
    }
}
