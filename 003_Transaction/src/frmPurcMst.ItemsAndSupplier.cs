/*
 * Runs the supplier, item-line, expiry, driver and print behaviour of a purchase entry form,
 * mostly from control events. Choosing a supplier in cboAccId shows its address and balance.
 * Entering or changing an item in grdPurc calls cboGridItemUpdate, which writes rates, taxes and
 * discounts both into the current PurcDet in bindingSourceDet and into the visible grid cells. The
 * tax split and the discount depend on the supplier row currently selected in cboAccId, so the
 * supplier should be picked before the items. Several handlers return early while btnSave or
 * btnCancel is checked, so that leaving the form is never blocked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using Liabrary;
using System.Data.SqlClient;
using System.ComponentModel;
using Transaction.Models.PurcMst;
namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        /// <summary>
        /// Clears the address and balance first, so that a null selection leaves both boxes empty
        /// instead of showing the previous supplier's data.
        /// </summary>
        private void cboAccId_SelectedValueChanged(object sender, EventArgs e)
        {
            TextAddress.Text = "";
            TextCurBal.Text = "";

            DataRowView drv = (DataRowView)cboAccId.SelectedItem;
            if (drv != null)
            {

                // Joins the address parts end to end with no separator between them; CityName is
                // the only part that is not trimmed.
                TextAddress.Text = (((drv["BlockNo"]).Tostring()).Trim() +
                                 ((drv["Street"]).Tostring()).Trim() +
                                 ((drv["LandMark"]).Tostring()).Trim() +
                                 ((drv["AreaName"]).Tostring()).Trim() +
                                 ((drv["CityName"]).Tostring()) +
                                 ((drv["StateName"]).Tostring()).Trim()
                    );
                // Due days are copied only while the combo has focus, so a supplier set from code
                // (for example, when a saved record is shown) keeps the due days already stored.
                if (cboAccId.Focused)
                {
                    txtDueDays.Text = ((drv["DueDays"]).Tostring());
                }
                // Formats the balance to two decimals followed by the Cr/Dr marker, e.g. CurBal
                // 1234.5 with CurCrDr "Cr" shows "1234.50 Cr".
                TextCurBal.Text = ((drv["CurBal"]).ToDouble()).ToString("0.00") + " " + ((drv["CurCrDr"]).Tostring()).Trim();
            }
        }

        /// <summary>
        /// Has the same body as cboAccId_SelectedValueChanged, so whichever of the two events
        /// fires, the supplier details are refreshed.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            TextAddress.Text = "";
            TextCurBal.Text = "";
            DataRowView drv = (DataRowView)cboAccId.SelectedItem;
            if (drv != null)
            {
                TextAddress.Text = (((drv["BlockNo"]).Tostring()).Trim() +
                                  ((drv["Street"]).Tostring()).Trim() +
                                  ((drv["LandMark"]).Tostring()).Trim() +
                                  ((drv["AreaName"]).Tostring()).Trim() +
                                  ((drv["CityName"]).Tostring()) +
                                  ((drv["StateName"]).Tostring()).Trim()
                    );
                if (cboAccId.Focused)
                {
                    txtDueDays.Text = ((drv["DueDays"]).Tostring());
                }
                TextCurBal.Text = ((drv["CurBal"]).ToDouble()).ToString("0.00") + " " + ((drv["CurCrDr"]).Tostring()).Trim();
            }
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// When entering the serial, item or item code cell of a new row (SrNo 0) that follows a
        /// filled row in add or edit mode (nAddEditMode 1 or 2), pre-fills it from the row above.
        /// </summary>
        private void grdPurc_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (grdPurc.CurrentRow != null)
            {
                if ((grdPurc.Columns[e.ColumnIndex].Name == ColSrNo.Name) ||
                        (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name) ||
                         (grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name))
                {
                    if (nAddEditMode == 1 || nAddEditMode == 2)
                    {
                        // e.RowIndex > 0 ensures there is a previous row to read from; the first
                        // row is never pre-filled.
                        if (e.RowIndex > 0 && grdPurc.Rows[e.RowIndex].Cells[ColSrNo.Name].Value.ToInt32() == 0 &&
                            grdPurc.Rows[e.RowIndex - 1].Cells[ColSrNo.Name].Value.ToInt32() > 0)
                        {
                            if (grdPurc.Rows[e.RowIndex - 1].Cells[ColItemId.Name].Value.ToInt32() > 0)
                            {
                                // The previous item is carried over only when the expiry column is
                                // hidden; with expiry tracking each row is left for the user to
                                // choose.
                                if (!(ColExpDt).Visible)
                                {
                                    ((PurcDet)(bindingSourceDet.Current)).ItemId = grdPurc.Rows[e.RowIndex - 1].Cells[ColItemId.Name].Value.ToInt32();
                                }
                                // Runs with nItemId 0, so it reads the item from the current cell
                                // and returns at once if that cell is the serial number column.
                                cboGridItemUpdate();
                            }
                            // These copies come after cboGridItemUpdate, so the previous row's
                            // pack, rate, tax and discount override the item master defaults that
                            // the update just wrote.
                            if (!ColExpDt.Visible && lRepeatGridRowValue)
                            {
                                ((PurcDet)(bindingSourceDet.Current)).PackPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColPackPer.Name].Value.ToDouble();


                                if (ColRatePerUnit.Visible)
                                {
                                    ((PurcDet)(bindingSourceDet.Current)).RatePerUnit = grdPurc.Rows[e.RowIndex - 1].Cells[ColRatePerUnit.Name].Value.ToDouble();
                                }
                                ((PurcDet)(bindingSourceDet.Current)).VatPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColVatPer.Name].Value.ToDouble();
                                ((PurcDet)(bindingSourceDet.Current)).CessPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColCessPer.Name].Value.ToDouble();
                                ((PurcDet)(bindingSourceDet.Current)).DiscPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColDiscPer.Name].Value.ToDouble();
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// With lBrcdPrintAlert set, a Yes answer runs only the barcode print, while No runs the
        /// normal print; without the flag the normal print always runs.
        /// </summary>
        private void frmPurcMst_Print_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (lBrcdPrintAlert)
            {
                if (MessageBox.Show(this, "Barcode print for this transaction detail ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    BarCodeCallPrint(sender);
                }
                else
                {
                    CallPrint(sender);
                }
            }
            else
            {
                CallPrint(sender);
            }
        }


        /// <summary>
        /// Pressing Enter in the driver combo moves focus to the first row of grdAdLs, column index
        /// 1, but only when that grid has a current row.
        /// </summary>
        private void cboDriverId_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                         ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked
                     )
            {
                return;
            }

            if (e.KeyCode == Keys.Return)
            {

                if (grdAdLs.CurrentRow != null)
                {
                    grdAdLs.Focus();
                    grdAdLs.CurrentCell = grdAdLs[1, 0];
                }
            }
        }


        /// <summary>
        /// Wires expiry input handling onto the grid's text editor only for the ColExpDt column.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(AarkTextBoxColumn)) && grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
            {
                TextBox txt = e.Control as TextBox;
                txt.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                // The grid reuses one editing TextBox across cells, so each handler is removed
                // before it is added, which keeps it from being attached once per edit.
                txt.KeyPress -= new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                txt.KeyPress += new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                txt.Validating -= new CancelEventHandler(TxtGridExpDt_Validating);
                txt.Validating += new CancelEventHandler(TxtGridExpDt_Validating);
            }
        }

        /// <summary>
        /// Accepts an empty value or an MM/YY value whose month lies from 1 to 12 and whose year lies
        /// in a window built from the financial year start.
        /// </summary>
        private void TxtGridExpDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                         ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked
                     )
            {
                return;
            }

            // The shared editing TextBox may be serving another column, so only the expiry column
            // is checked.
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }
            TextBox txt = (TextBox)sender;
            bool lInvalid = true;
            if (txt.Text.Tostring().Trim().Length == 5)
            {
                // The window covers two-digit years from one year before the financial year's
                // start year to twenty years after that; a start year ending in 24 accepts 23
                // through 43.
                int nFrm = GlobalVars.FyStartDate.Year - 2000 - 1;
                int nTo = nFrm + 20;

                if (txt.Text.Tostring().Trim().Substring(0, 2).ToInt32() > 12 || txt.Text.Tostring().Trim().Substring(0, 2).ToInt32() < 1)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    lInvalid = false;
                }
                else if (txt.Text.Tostring().Trim().Substring(3, 2).ToInt32() < nFrm ||
                     txt.Text.Tostring().Trim().Substring(3, 2).ToInt32() > nTo)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    lInvalid = false;
                }
            }
            else if (txt.Text.Tostring().Trim() != "")
            {
                MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                e.Cancel = true;
                lInvalid = false;
            }
            // Any rejected entry sets e.Cancel, which keeps focus in the cell, and clears both the
            // grid cell and the editor so that no partial date remains.
            if (lInvalid == false)
            {
                if (grdPurc.CurrentCell != null && grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                {
                    grdPurc.CurrentCell.Value = "";
                }
                txt.Text = "";

            }
        }

        /// <summary>
        /// Lets only digits and backspace (char 8) through, and inserts the slash automatically
        /// after the two month digits.
        /// </summary>
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }


            TextBox txt = (TextBox)sender;
            string cExpDate = txt.Text.Tostring().Trim();
            if (!e.KeyChar.IsNumeric() && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }
            // When two digits are already present, the slash is appended before the typed key is
            // handled, so the next digit goes into the year part.
            if (cExpDate.Length == 2 && e.KeyChar != (char)8)
            {
                cExpDate = cExpDate + "/";
                txt.Text = cExpDate;
                txt.SelectionStart = 4;
            }
        }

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

            // Looks the item up among the rows bound to the current row's item combo cell rather
            // than querying the database again.
            DataGridViewComboBoxCell cb1 = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
            
            DataRowView dtRow = null;
            try
            {
                // SingleOrDefault throws when more than one row has the same ItemId, so the catch
                // falls back to the first matching row.
                dtRow = cb1.Items.Cast<DataRowView>().Where(p => ((p.Row["ItemId"]).ToInt32() == nItemId)).SingleOrDefault();
            }
            catch (Exception)
            {
                dtRow = cb1.Items.Cast<DataRowView>().Where(p => ((p.Row["ItemId"]).ToInt32() == nItemId)).FirstOrDefault();
            }

            if (dtRow != null && bindingSourceDet.Current != null)
            {
                ((PurcDet)(bindingSourceDet.Current)).IsRSP = ((dtRow["IsRSP"]).Tostring()).Trim();
                IsRSP = ((dtRow["IsRSP"]).Tostring()).Trim();

                // Reloads the manufacturer (item subgroup) list into the ColItemSubGrpId combo on
                // every item change, ordered by name.
                DataTable dtbl = new DataTable();
                string SqlSt1 = "Select isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(ItemSubGrpMst.ItemSubGrpId,0) ItemSubGrpId from " + GlobalVars.gCurDatabase +
                  ".dbo.ItemSubGrpMst order by isnull(ItemSubGrpMst.ItemSubGrpName,'')";

                BaseClass.FillTable(dtbl, SqlSt1);
                ColItemSubGrpId.DataSource = dtbl;
                ColItemSubGrpId.ValueMember = "ItemSubGrpId";
                ColItemSubGrpId.DisplayMember = "ManufName";

                ((PurcDet)(bindingSourceDet.Current)).PackPer = (dtRow["PackPer"]).ToDouble();
                grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = (dtRow["PackPer"]).ToDouble();
                // Unit and subgroup are overwritten only when the item has a positive id, so a
                // zero in the master keeps whatever the row already holds.
                if ((dtRow["UnitId"]).ToInt32() > 0)
                {
                    ((PurcDet)(bindingSourceDet.Current)).UnitId = (dtRow["UnitId"]).ToInt32();
                    grdPurc.CurrentRow.Cells[ColUnitId.Name].Value = (dtRow["UnitId"]).ToInt32();
                }

                if (ColRatePerUnit.Visible)
                {
                    ((PurcDet)(bindingSourceDet.Current)).RatePerUnit = (dtRow["RatePerUnit"]).ToDouble();
                    grdPurc.CurrentRow.Cells[ColRatePerUnit.Name].Value = (dtRow["RatePerUnit"]).ToDouble();
                }
                ((PurcDet)(bindingSourceDet.Current)).Rate = (dtRow["PurchRate"]).ToDouble();
                ((PurcDet)(bindingSourceDet.Current)).Mrp = (dtRow["Mrp"]).ToDouble();
                ((PurcDet)(bindingSourceDet.Current)).NMrpPer = (dtRow["NMrpPer"]).ToDouble();
                ((PurcDet)(bindingSourceDet.Current)).NMrp = (dtRow["NMrp"]).ToDouble();
                grdPurc.CurrentRow.Cells[(ColRatePerUnit).Name].Value = (dtRow["RatePerUnit"]).ToDouble();
                if (grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value.ToDouble() != (dtRow["NMrpPer"]).ToDouble())
                {
                    grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value = (dtRow["NMrpPer"]).ToDouble();
                }
                if (grdPurc.CurrentRow.Cells[ColNMrp.Name].Value.ToDouble() != (dtRow["NMrp"]).ToDouble())
                {
                    grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = (dtRow["NMrp"]).ToDouble();
                }

                if ((dtRow["ItemSubGrpId"]).ToInt32() > 0)
                {
                    ((PurcDet)(bindingSourceDet.Current)).ItemSubGrpId = (dtRow["ItemSubGrpId"]).ToInt32();
                }

                // The rate has three sources, and the last one that applies wins: the item's
                // PurchRate, then the last rate from earlier purchases when lLastRate is set and
                // that rate is above 0, then a positive party rate for the serial date. In the
                // last-rate list, index 0 is the rate, 1 the MRP and 2 the discount.
                List<double> myList = BaseClass.GetLastRate("PurcMst", (dtRow["ItemId"]).ToInt32(), cboAccId.SelectedValue.ToInt32());
                if (myList.Count > 0 && (myList[0]).ToDouble() > 0 && lLastRate)
                {
                    ((PurcDet)(bindingSourceDet.Current)).Rate = (myList[0]).ToDouble();
                    ((PurcDet)(bindingSourceDet.Current)).Mrp = (myList[1]).ToDouble();
                    ((PurcDet)(bindingSourceDet.Current)).DiscPer = (myList[2]).ToDouble();
                }

                double nPartyRate = BaseClass.GetPartyItemRate((dtRow["ItemId"]).ToInt32(), cboAccId.SelectedValue.ToInt32(), (txtSerialDt.Text).ToDateTime());
                if (nPartyRate > 0)
                {
                    ((PurcDet)(bindingSourceDet.Current)).Rate = nPartyRate;
                }

                // The cell Tag keeps the item master purchase rate, even when the rate shown comes
                // from the last rate or the party rate.
                grdPurc.CurrentRow.Cells[ColRate.Name].Tag = (dtRow["PurchRate"]).ToDouble();

                DateTime VFr = ((dtRow["VatFDate"]).ToDateTime());
                DateTime VTo = ((dtRow["VatTDate"]).ToDateTime());
                DateTime GFr = ((dtRow["GstFDate"]).ToDateTime());
                DateTime GTo = ((dtRow["GstTDate"]).ToDateTime());
                ((PurcDet)(bindingSourceDet.Current)).VatPer = 0;

                ((PurcDet)(bindingSourceDet.Current)).CessPer = 0;

                ((PurcDet)(bindingSourceDet.Current)).SGstPer = 0;
                ((PurcDet)(bindingSourceDet.Current)).CGstPer = 0;
                ((PurcDet)(bindingSourceDet.Current)).IGstPer = 0;

                // VAT and cess apply only when the serial date falls between VatFDate and
                // VatTDate, with both ends included.
                if ((txtSerialDt.Text).ToDateTime() >= VFr && (txtSerialDt.Text).ToDateTime() <= VTo)
                {
                    ((PurcDet)(bindingSourceDet.Current)).VatPer = (dtRow["VatPer"]).ToDouble();
                    grdPurc.CurrentRow.Cells[ColVatPer.Name].Value = (dtRow["VatPer"]).ToDouble();
                    ((PurcDet)(bindingSourceDet.Current)).CessPer = (dtRow["CessPer"]).ToDouble();
                    grdPurc.CurrentRow.Cells[ColCessPer.Name].Value = (dtRow["CessPer"]).ToDouble();
                }

                DataRowView drv = (DataRowView)cboAccId.SelectedItem;
                if ((txtSerialDt.Text).ToDateTime() >= GFr && (txtSerialDt.Text).ToDateTime() <= GTo && drv != null)
                {
                    // A supplier in the company's own state whose Range is not SEZ gets SGST plus
                    // CGST; any other supplier gets IGST. For example, an item with SGST 9, CGST 9
                    // and IGST 18 gives 9 and 9 to a local supplier and 18 to an out-of-state or
                    // SEZ supplier.
                    if (
                        (drv["Range"]).Tostring().Trim().ToUpper() != "SEZ" &&
                        (drv["StateName"]).Tostring().Trim().ToUpper() == (GlobalVars.gcCompState).Tostring().Trim().ToUpper()
                    )
                    {
                        ((PurcDet)(bindingSourceDet.Current)).SGstPer = (dtRow["SGstPer"]).ToDouble();
                        grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value = (dtRow["SGstPer"]).ToDouble();
                        ((PurcDet)(bindingSourceDet.Current)).CGstPer = (dtRow["CGstPer"]).ToDouble();
                        grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value = (dtRow["CGstPer"]).ToDouble();
                    }
                    else
                    {
                        ((PurcDet)(bindingSourceDet.Current)).IGstPer = (dtRow["IGstPer"]).ToDouble();
                        grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value = (dtRow["IGstPer"]).ToDouble();
                    }


                }
                if (drv != null)
                {
                    // A default discount is filled in only when the row has none yet, so a
                    // discount taken from the last purchase is kept.
                    if ((((PurcDet)(bindingSourceDet.Current)).DiscPer).ToDouble() == 0)
                    {
                        if ((drv["AccType"]).Tostring().Trim().ToUpper() == "CASH")
                        {
                            ((PurcDet)(bindingSourceDet.Current)).DiscPer = (dtRow["CashDisc"]).ToDouble();
                        }
                        else
                        {
                            ((PurcDet)(bindingSourceDet.Current)).DiscPer = (dtRow["CreditDisc"]).ToDouble();
                        }
                        // A positive discount on the supplier overrides the item's cash or credit
                        // discount, and a positive supplier Interest value goes into Disc1Per.
                        if ((drv["DiscPer"]).ToDouble() > 0)
                        {
                            ((PurcDet)(bindingSourceDet.Current)).DiscPer = (drv["DiscPer"]).ToDouble();
                        }
                        if ((drv["Interest"]).ToDouble() > 0)
                        {
                            ((PurcDet)(bindingSourceDet.Current)).Disc1Per = (drv["Interest"]).ToDouble();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a vehicle is chosen, reloads the driver list and selects the driver to use,
        /// writing it to the current PurcMst record.
        /// </summary>
        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                         ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked
                     )
            {
                return;
            }


            // Runs only when the user has been in the vehicle combo, so a vehicle set from code
            // does not change the driver.
            if (cboVehicleId.Focused)
            {
                // The chosen driver is saved before rebinding, because replacing the DataSource
                // can change the combo's selection.
                int nDriId = cboDriverId.SelectedValue.ToInt32();
                DataTable dtbl = new DataTable();
                string SqlSt1 = " select "
                                 + " isnull(DriverName,'') DriverName"
                                 + ",DriverId"
                                 + " from " + GlobalVars.gCurDatabase +
                                 ".dbo.DriverMst"
                                 + " order by isnull(DriverName,'')";
                BaseClass.FillTable(dtbl, SqlSt1);
                cboDriverId.DataSource = dtbl;
                cboDriverId.DisplayMember = "DriverName";
                cboDriverId.ValueMember = "DriverId";
                // When no driver was chosen before, the driver the combo selects after rebinding
                // is used instead.
                if (nDriId == 0 && cboDriverId.SelectedValue.ToInt32() > 0)
                {
                    nDriId = cboDriverId.SelectedValue.ToInt32();
                }

                if (nDriId > 0)
                {
                    cboDriverId.SelectedValue = nDriId;
                    ((PurcMst)(bindingSource.Current)).DriverId = nDriId;
                }

                // A driver linked to the selected vehicle row overrides the earlier choice.
                DataRowView drView = cboVehicleId.SelectedItem as DataRowView;
                if (drView != null && drView["DriverId"].ToInt32() > 0)
                {
                    cboDriverId.SelectedValue = drView["DriverId"].ToInt32();
                    ((PurcMst)(bindingSource.Current)).DriverId = drView["DriverId"].ToInt32();
                }
            }

        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
        }
    }
}
