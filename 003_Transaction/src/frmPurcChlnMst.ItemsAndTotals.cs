/*
 * Members of the purchase challan form that its pieces call or wire but that no other
 * piece holds, written from their callers and from the purchase invoice form they mirror: the
 * item defaults for a detail line, the header totals, the MM/YY expiry check of the grid editor
 * and the driver refresh after a vehicle is chosen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.PurcChlnMst;

namespace Transaction
{
    public partial class frmPurcChlnMst : Liabrary.frmNavigation
    {
        // Screen setting, public so that BaseClass.SetFormFromXML sets it per user like
        // frmNavigation's: after a save, offer to attach documents to the challan.
        public bool lAttachDocAlert;

        /// <summary>
        /// Loads an item's master values into the current detail row; with nItemId 0 it takes the
        /// item from the current ItemId or ItemCode cell.
        /// </summary>
        private void cboGridItemUpdate(int nItemId = 0)
        {
            if (nItemId == 0)
            {
                if (grdPurc.CurrentCell.OwningColumn.Name != ColItemId.Name && grdPurc.CurrentCell.OwningColumn.Name != ColItemCode.Name)
                {
                    return;
                }
                nItemId = grdPurc.CurrentCell.Value.ToInt32();
            }

            DataGridViewComboBoxCell cb1 = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
            DataRowView dtRow = cb1.Items.Cast<DataRowView>().Where(p => (p.Row["ItemId"]).ToInt32() == nItemId).FirstOrDefault();
            if (dtRow == null || bindingSourceDet.Current == null)
            {
                return;
            }

            PurcChlnDet det = (PurcChlnDet)bindingSourceDet.Current;
            det.Rate = (dtRow["PurchRate"]).ToDouble();
            det.RatePerUnit = (dtRow["RatePerUnit"]).ToDouble();
            det.VatPer = det.CessPer = det.SGstPer = det.CGstPer = det.IGstPer = 0;

            // VAT and cess apply only when the serial date falls between VatFDate and VatTDate.
            if ((txtSerialDt.Text).ToDateTime() >= (dtRow["VatFDate"]).ToDateTime() && (txtSerialDt.Text).ToDateTime() <= (dtRow["VatTDate"]).ToDateTime())
            {
                det.VatPer = (dtRow["VatPer"]).ToDouble();
                det.CessPer = (dtRow["CessPer"]).ToDouble();
            }

            // A supplier in the company's own state whose Range is not SEZ gets SGST plus CGST;
            // any other supplier gets IGST.
            DataRowView drv = (DataRowView)cboAccId.SelectedItem;
            if (drv != null && (txtSerialDt.Text).ToDateTime() >= (dtRow["GstFDate"]).ToDateTime() && (txtSerialDt.Text).ToDateTime() <= (dtRow["GstTDate"]).ToDateTime())
            {
                if ((drv["Range"]).Tostring().Trim().ToUpper() != "SEZ" &&
                    (drv["StateName"]).Tostring().Trim().ToUpper() == (GlobalVars.gcCompState).Tostring().Trim().ToUpper())
                {
                    det.SGstPer = (dtRow["SGstPer"]).ToDouble();
                    det.CGstPer = (dtRow["CGstPer"]).ToDouble();
                }
                else
                {
                    det.IGstPer = (dtRow["IGstPer"]).ToDouble();
                }
            }

            if (drv != null && (det.DiscPer).ToDouble() == 0)
            {
                det.DiscPer = (drv["AccType"]).Tostring().Trim().ToUpper() == "CASH" ? (dtRow["CashDisc"]).ToDouble() : (dtRow["CreditDisc"]).ToDouble();
            }
            grdPurc.CurrentRow.Cells[ColRate.Name].Value = det.Rate;
            grdPurc.CurrentRow.Cells[ColVatPer.Name].Value = det.VatPer;
            grdPurc.CurrentRow.Cells[ColCessPer.Name].Value = det.CessPer;
            grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value = det.SGstPer;
            grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value = det.CGstPer;
            grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value = det.IGstPer;
            grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value = det.DiscPer;
        }

        /// <summary>
        /// Sums the item grid's amount columns into the current PurcChlnMst. GST totals include
        /// the free-quantity GST columns, and the net amount is the gross-amount total.
        /// </summary>
        private void UpdateValues()
        {
            if (bindingSource.Current == null)
            {
                return;
            }
            PurcChlnMst mst = (PurcChlnMst)bindingSource.Current;
            Func<DataGridViewColumn, double> Sum = c => grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => (p.Cells[c.Name].Value).ToDouble());
            mst.TAmt = Sum(colAmt);
            mst.TDiscAmt = Sum(ColDiscAmt);
            mst.TDisc1Amt = Sum(ColDisc1Amt);
            mst.TDisc2Amt = Sum(ColDisc2Amt);
            mst.TVatAmt = Sum(ColVatAmt);
            mst.TCessAmt = Sum(ColCessAmt);
            mst.TGAmt = Sum(ColGAmt);
            mst.TSGstAmt = Sum(ColSGstAmt) + Sum(ColFSGstAmt);
            mst.TCGstAmt = Sum(ColCGstAmt) + Sum(ColFCGstAmt);
            mst.TIGstAmt = Sum(ColIGstAmt) + Sum(ColFIGstAmt);
            mst.NetAmt = Math.Round((mst.TGAmt).ToDouble(), 2);
        }

        /// <summary>
        /// Accepts an empty value or an MM/YY value whose month is 1 to 12 and whose year lies
        /// in a window built from the financial year start; anything else is cleared.
        /// </summary>
        private void TxtGridExpDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }
            TextBox txt = (TextBox)sender;
            string cExp = txt.Text.Tostring().Trim();
            string cMsg = "";
            if (cExp.Length == 5)
            {
                int nFrm = GlobalVars.FyStartDate.Year - 2000 - 1;
                if (cExp.Substring(0, 2).ToInt32() < 1 || cExp.Substring(0, 2).ToInt32() > 12)
                {
                    cMsg = "Invalid Month of expiry date";
                }
                else if (cExp.Substring(3, 2).ToInt32() < nFrm || cExp.Substring(3, 2).ToInt32() > nFrm + 20)
                {
                    cMsg = "Invalid Year Of Expiry date";
                }
            }
            else if (cExp != "")
            {
                cMsg = "Invalid Expiry Date";
            }
            if (cMsg != "")
            {
                MessageBox.Show(cMsg, "Alert Message!");
                e.Cancel = true;
                grdPurc.CurrentCell.Value = "";
                txt.Text = "";
            }
        }

        /// <summary>
        /// After a vehicle is chosen by the user, selects the vehicle's driver and writes it to the
        /// current PurcChlnMst.
        /// </summary>
        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            DataRowView drView = cboVehicleId.SelectedItem as DataRowView;
            if (cboVehicleId.Focused && drView != null && drView["DriverId"].ToInt32() > 0)
            {
                cboDriverId.SelectedValue = drView["DriverId"].ToInt32();
                ((PurcChlnMst)bindingSource.Current).DriverId = drView["DriverId"].ToInt32();
            }
        }
    }
}
