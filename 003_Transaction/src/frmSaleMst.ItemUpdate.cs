/*
 * Fills an invoice line from the chosen item's master row, keeps the grid cells and the bound
 * SaleDet object in step, and fills the header's driver and invoice time when the vehicle and time
 * fields are left. The line fill runs in fixed layers: base rates, then wholesale, last-sale and
 * party-specific rates, then date-windowed VAT or GST, then scheme free pieces and discounts, then
 * account discounts. Later layers overwrite earlier ones, so their order decides the final values.
 * Every handler returns early while the navigator's Save or Cancel button is checked, so saving or
 * cancelling never rewrites data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleMst;
using static Liabrary.GlobalVars;
using static Liabrary.Extension;
using System.Threading.Tasks; using System.Reflection;
namespace Transaction
{
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Runs only when the current cell is in the item id or item code column. It finds the
        /// selected item's row among the combo cell's items and copies its values into both the
        /// current SaleDet and the grid row. A cell is written only when its value differs, so an
        /// unchanged cell is not edited again.
        /// </summary>
        private void cboGridItemUpdate()
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked) return;
            if (((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Any other column returns here, so editing quantities or rates never reloads the
            // item's defaults.
            if (grdPurc.CurrentCell.OwningColumn.Name != ColItemId.Name && grdPurc.CurrentCell.OwningColumn.Name != ColItemCode.Name) return;
            int nItemId = (grdPurc.CurrentCell.Value).ToInt32();
            var cb = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
            DataRowView drV = null;
            try
            {
                // SingleOrDefault throws when the combo list holds the same ItemId twice. The
                // catch below then takes the first match, so a duplicate still fills the line.
                drV = (from DataRowView p in cb.Items
                       where (p.Row["ItemId"]).ToInt32() == nItemId
                       select p).SingleOrDefault();
            }
            catch (Exception)
            {
                drV = (from DataRowView p in cb.Items
                       where (p.Row["ItemId"]).ToInt32() == nItemId
                       select p).FirstOrDefault();
            }
            // An id missing from the list, or no current detail object, leaves the line untouched.
            if (drV == null) return;
            if (bindingSourceDet.Current is  null) return;
            ((SaleDet)bindingSourceDet.Current).ItemId = drV["ItemId"].ToInt32();
            // The IsRSP flag is stored on the form as well as on the line, so other form code can
            // read the last chosen item's value.
            IsRSP = drV["IsRSP"].Tostring().Trim();
            ((SaleDet)bindingSourceDet.Current).IsRSP = drV["IsRSP"].Tostring().Trim();

            // The sub-group column's list is reloaded from ItemSubGrpMst on every item pick. This
            // happens before the item's sub-group id is written into the cell, so that id can be
            // shown by name.
            DataTable dtSubGrp = new DataTable();
            string strSubGrpSql = "Select isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(ItemSubGrpMst.ItemSubGrpId,0) ItemSubGrpId from " + gCurDatabase + ".dbo.ItemSubGrpMst order by isnull(ItemSubGrpMst.ItemSubGrpName,'')";
            Liabrary.BaseClass.FillTable(dtSubGrp, strSubGrpSql);
            ColItemSubGrpId.DataSource = dtSubGrp;
            ColItemSubGrpId.ValueMember = "ItemSubGrpId";
            ColItemSubGrpId.DisplayMember = "ManufName";

            ((SaleDet)bindingSourceDet.Current).PackPer = drV["PackPer"].ToDouble();
            // PackPer is always copied. RatePerUnit and purchase rate are copied to the object
            // only when their columns are visible.
            if (grdPurc.CurrentRow.Cells[ColPackPer.Name].Value.ToDouble() != drV["PackPer"].ToDouble()) grdPurc.CurrentRow.Cells[ColPackPer.Name].Value = drV["PackPer"].ToDouble();
            if (ColRatePerUnit.Visible)
            {
                ((SaleDet)bindingSourceDet.Current).RatePerUnit = drV["RatePerUnit"].ToDouble();
                if (grdPurc.CurrentRow.Cells[ColRatePerUnit.Name].Value.ToDouble() != drV["RatePerUnit"].ToDouble()) grdPurc.CurrentRow.Cells[ColRatePerUnit.Name].Value = drV["RatePerUnit"].ToDouble();
            }
            if (ColPRate.Visible)
            {
                ((SaleDet)bindingSourceDet.Current).PRate = drV["PurchRate"].ToDouble();
                if (grdPurc.CurrentRow.Cells[ColPRate.Name].Value.ToDouble() != drV["PurchRate"].ToDouble()) grdPurc.CurrentRow.Cells[ColPRate.Name].Value = drV["PurchRate"].ToDouble();
            }
            // The RatePerUnit cell is refreshed whether or not its column is visible, so the grid
            // keeps the item value even when the object copy above was skipped.
            if (grdPurc.CurrentRow.Cells[ColRatePerUnit.Name].Value.ToDouble() != drV["RatePerUnit"].ToDouble()) grdPurc.CurrentRow.Cells[ColRatePerUnit.Name].Value = drV["RatePerUnit"].ToDouble();
            ((SaleDet)bindingSourceDet.Current).Rate = drV["SaleRate"].ToDouble();
            ((SaleDet)bindingSourceDet.Current).MstRate = drV["SaleRate"].ToDouble();
            if (grdPurc.CurrentRow.Cells[ColMstRate.Name].Value.ToDouble() != drV["SaleRate"].ToDouble()) grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = drV["SaleRate"].ToDouble();
            ((SaleDet)bindingSourceDet.Current).Mrp = drV["Mrp"].ToDouble();
            if (grdPurc.CurrentRow.Cells[ColMrp.Name].Value.ToDouble() != drV["Mrp"].ToDouble()) grdPurc.CurrentRow.Cells[ColMrp.Name].Value = drV["Mrp"].ToDouble();
            if (grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value.ToDouble() != drV["NMrpPer"].ToDouble()) grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value = drV["NMrpPer"].ToDouble();
            if (grdPurc.CurrentRow.Cells[ColNMrp.Name].Value.ToDouble() != drV["NMrp"].ToDouble()) grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = drV["NMrp"].ToDouble();
            // A sub-group id of zero or less is not copied, so the line keeps whatever sub-group
            // it already had.
            if (drV["ItemSubGrpId"].ToInt32() > 0)
            {
                ((SaleDet)bindingSourceDet.Current).ItemSubGrpId = drV["ItemSubGrpId"].ToInt32();
                if (grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32() != drV["ItemSubGrpId"].ToInt32()) grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value = drV["ItemSubGrpId"].ToInt32();
            }
            DataRowView drAcc = (DataRowView)cboAccId.SelectedItem;
            // For an account whose CategoryType is WHOLESALER, the wholesale rate replaces
            // SaleRate as Rate. MstRate changes only if its column is also visible.
            if (drAcc!=null && drAcc["CategoryType"].ToString().Trim().ToUpper()=="WHOLESALER")
            {
                ((SaleDet)bindingSourceDet.Current).Rate = drV["WSaleRate"].ToDouble();
                if (grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble() != drV["WSaleRate"].ToDouble()) grdPurc.CurrentRow.Cells[ColRate.Name].Value = drV["WSaleRate"].ToDouble();
            }
            if (ColMstRate.Visible && drAcc!=null && drAcc["CategoryType"].ToString().Trim().ToUpper() == "WHOLESALER")
            {
                ((SaleDet)bindingSourceDet.Current).MstRate = drV["WSaleRate"].ToDouble();
                if (grdPurc.CurrentRow.Cells[ColMstRate.Name].Value.ToDouble() != drV["WSaleRate"].ToDouble()) grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = drV["WSaleRate"].ToDouble();
            }
            if (lPcsDefault1)
            {
                ((SaleDet)bindingSourceDet.Current).Pcs = 1;
            }
            // The first value returned is the last sale rate for this item and account. When
            // lLastRate is set and that rate is positive, it overrides the rate chosen so far.
            // When lMstRate is set, the third value becomes MstRate.
            List<double> vL = Liabrary.BaseClass.GetLastRate("SaleMst", drV["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());
            if (vL.Count > 0 && vL[0].ToDouble() > 0 && lLastRate)
            {
                ((SaleDet)bindingSourceDet.Current).Rate = vL[0].ToDouble();
                if (grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble() != vL[0].ToDouble()) grdPurc.CurrentRow.Cells[ColRate.Name].Value = vL[0].ToDouble();
            }
            if (vL.Count > 0 && vL[0].ToDouble() > 0 && lMstRate)
            {
                ((SaleDet)bindingSourceDet.Current).MstRate = vL[2].ToDouble();
                if (grdPurc.CurrentRow.Cells[ColMstRate.Name].Value.ToDouble() != vL[2].ToDouble()) grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = vL[2].ToDouble();
            }
            // A positive party-item rate for this item, account and invoice date is applied last,
            // so it wins over the master, wholesale and last-sale rates.
            double dRate = Liabrary.BaseClass.GetPartyItemRate(drV["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32(), txtInvDt.Text.ToDateTime());
            if (dRate > 0)
            {
                ((SaleDet)bindingSourceDet.Current).Rate = dRate;
                if (grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble() != dRate) grdPurc.CurrentRow.Cells[ColRate.Name].Value = dRate;
            }
            // All tax shares are zeroed first. An item whose VAT or GST window does not cover the
            // invoice date therefore carries no tax from an earlier item on the same line.
            DateTime VatFDate = drV["VatFDate"].ToDateTime();
            DateTime VatTDate = drV["VatTDate"].ToDateTime();
            DateTime GstFDate = drV["GstFDate"].ToDateTime();
            DateTime GstTDate = drV["GstTDate"].ToDateTime();
            ((SaleDet)bindingSourceDet.Current).VatPer = 0;
            ((SaleDet)bindingSourceDet.Current).CessPer = 0;
            ((SaleDet)bindingSourceDet.Current).SGstPer = 0;
            ((SaleDet)bindingSourceDet.Current).CGstPer = 0;
            ((SaleDet)bindingSourceDet.Current).IGstPer = 0;
            // Both window ends are inclusive. With VatFDate 1 Apr and VatTDate 31 Mar of the next
            // year, an invoice dated 31 Mar still gets VatPer and CessPer.
            if (txtInvDt.Text.ToDateTime() >= VatFDate && txtInvDt.Text.ToDateTime() <= VatTDate)
            {
                ((SaleDet)bindingSourceDet.Current).VatPer = drV["VatPer"].ToDouble();
                if (grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble() != drV["VatPer"].ToDouble()) grdPurc.CurrentRow.Cells[ColVatPer.Name].Value = drV["VatPer"].ToDouble();
                ((SaleDet)bindingSourceDet.Current).CessPer = drV["CessPer"].ToDouble();
                if (grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble() != drV["CessPer"].ToDouble()) grdPurc.CurrentRow.Cells[ColCessPer.Name].Value = drV["CessPer"].ToDouble();
            }            
            // GST is skipped for lump-sum entry (lLumSum) and when no account is selected.
            if (txtInvDt.Text.ToDateTime() >= GstFDate && !lLumSum && txtInvDt.Text.ToDateTime() <= GstTDate && drAcc!=null)
            {
                string State = drAcc["StateName"].Tostring().Trim().ToUpper();
                string AccRange = drAcc["Range"].Tostring().Trim().ToUpper();
                // When cboDAccId is shown and has a row selected, its state and range replace the
                // billing account's for the GST choice.
                if (cboDAccId.Visible)
                {
                    if (cboDAccId.SelectedItem is DataRowView DrAcc1)
                    {
                        State = DrAcc1["StateName"].Tostring().Trim().ToUpper();
                        AccRange = DrAcc1["Range"].Tostring().Trim().ToUpper();
                    }
                }
                // A buyer in the company's state and not in range SEZ gets SGST plus CGST. Anyone
                // else gets IGST. For example, a same-state buyer with Range "SEZ" still gets IGST
                // only.
                if (AccRange != "SEZ" && State == gcCompState.Tostring().Trim().ToUpper())
                {
                    ((SaleDet)bindingSourceDet.Current).SGstPer = drV["SGstPer"].ToDouble();
                    if (grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() != drV["SGstPer"].ToDouble()) grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value = drV["SGstPer"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).CGstPer = drV["CGstPer"].ToDouble();
                    if (grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() != drV["CGstPer"].ToDouble()) grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value = drV["CGstPer"].ToDouble();
                }
                else
                {
                    ((SaleDet)bindingSourceDet.Current).IGstPer = drV["IGstPer"].ToDouble();
                    if (grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble() != drV["IGstPer"].ToDouble()) grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value = drV["IGstPer"].ToDouble();
                }
            }            
            if(grdPurc.CurrentRow!=null)
            {
                // Pieces are rounded to a whole number before the scheme and per-piece discount
                // maths.
                int Pcs = Math.Round(grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble(), 0).ToInt32();
                int nAccId = cboAccId.SelectedValue.ToInt32();
                // The scheme discount, free pieces and free-piece term are cleared first, so an
                // item without a scheme keeps none from the line's earlier item.
                ((SaleDet)bindingSourceDet.Current).Disc1Per = 0;
                ((SaleDet)bindingSourceDet.Current).FPcs = 0;
                ((SaleDet)bindingSourceDet.Current).ScmFreePcs = 0;
                if(nItemId>0 && nAccId>0)
                {
                    using (DataTable dt = new DataTable())
                    {
                        // Every scheme row for this account and item is loaded. Rows are then
                        // picked by date with DataView filters, one for the free-piece window and
                        // one for the discount window.
                        string strSql = "Select isnull(FreePcs,0) FreePcs,isnull(OnSalePcs,0) OnSalePcs, isnull(DiscPer,0) DiscPer,isnull(DiscAmt,0) DiscAmt,convert(date,FDate,106) FDate,convert(date,TDate,106) TDate," +
                            "  convert(date,DFDate,106) DFDate,convert(date,DTDate,106) DTDate from " + gCurDatabase + ".dbo.SchemeItemDet where isnull(SchemeItemDet.AccId,0) = " + nAccId.ToString() +" And " +
                            " isnull(SchemeItemDet.ItemId,0) = "+nItemId.ToString();
                        Liabrary.BaseClass.FillTable(dt, strSql);
                        // The date is built as year/month/day for the #...# date literal of a
                        // DataView RowFilter, e.g. 2024/7/5. Only date parts are used, so the time
                        // of day plays no part.
                        string row3 = (txtInvDt.Text.ToDateTime()).Year.Tostring() + "/" +(txtInvDt.Text.ToDateTime()).Month.Tostring() + "/" +(txtInvDt.Text.ToDateTime()).Day.Tostring();
                        dt.DefaultView.RowFilter = "FDate <= #" + row3 + "# And TDate >= #" + row3 + "#";
                        // Only the first row in the window is used when several overlap.
                        if(dt.DefaultView.Count>0)
                        {
                            double FreePcs = Math.Round(dt.DefaultView[0]["FreePcs"].ToDouble(),0);
                            double OnSalePcs = Math.Round(dt.DefaultView[0]["OnSalePcs"].ToDouble(), 0);
                            DateTime FDate = dt.DefaultView[0]["FDate"].ToDateTime();
                            DateTime TDate = dt.DefaultView[0]["TDate"].ToDateTime();
                            int nFPcs = 0;
                            // Free pieces equal Pcs times FreePcs divided by OnSalePcs, rounded to
                            // 2 places and then floored. With 2 free on 10 sold, 25 pieces gives
                            // 5.00 and 5 free, while 17 pieces gives 3.40 and 3 free. The scheme
                            // terms are stored on the line even when no free pieces result.
                            if (Pcs > 0 && FreePcs>0) { nFPcs = Math.Floor(Math.Round(Pcs * FreePcs / OnSalePcs, 2)).ToInt32();
                                ((SaleDet)bindingSourceDet.Current).FPcs = nFPcs;
                            }
                            ((SaleDet)bindingSourceDet.Current).ScmFreePcs = FreePcs;
                            ((SaleDet)bindingSourceDet.Current).ScmOnSalePcs = OnSalePcs;
                            ((SaleDet)bindingSourceDet.Current).ScmFDate = FDate;
                            ((SaleDet)bindingSourceDet.Current).ScmTDate = TDate;
                        }
                        //Discount Percent
                        dt.DefaultView.RowFilter = "DFDate <= #" + row3 + "# And DTDate >= #" + row3 + "#";
                        // The scheme percent is taken as Disc1Per first. A per-piece amount then
                        // replaces it with its equal percent of the line amount.
                        if (dt.DefaultView.Count > 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).Disc1Per = Math.Round(dt.DefaultView[0]["DiscPer"].ToDouble(),2);
                            double DiscPer = Math.Round(dt.DefaultView[0]["DiscPer"].ToDouble(),2);
                            double DiscAmt = Math.Round(dt.DefaultView[0]["DiscAmt"].ToDouble(),2);
                            DateTime DFDate = dt.DefaultView[0]["DFDate"].ToDateTime();
                            DateTime DTDate = dt.DefaultView[0]["DTDate"].ToDateTime();
                            if (DiscAmt > 0 && Pcs > 0)
                            {
                                // With DiscAmt 2, Pcs 10 and a line amount of 400, T is 20 and
                                // Disc1Per is 20*100/400 = 5.
                                double T = Math.Round(DiscAmt * Pcs, 2);
                                double dAmt = grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble();
                                if (dAmt != 0) ((SaleDet)bindingSourceDet.Current).Disc1Per = Math.Round(T * 100 / dAmt, 2);
                                ((SaleDet)bindingSourceDet.Current).Disc1Amt = T;
                            }
                            ((SaleDet)bindingSourceDet.Current).ScmDiscPer = DiscPer;
                            ((SaleDet)bindingSourceDet.Current).ScmDiscAmt = DiscAmt;
                            ((SaleDet)bindingSourceDet.Current).ScmDFDate = DFDate;
                            ((SaleDet)bindingSourceDet.Current).ScmDTDate = DTDate;
                        }
                    }
                }
            }
            if(drAcc!=null && bindingSourceDet.Current !=null)
            {
                bool val = true;
                // When DiscountFromSchemeOnly is "Y" and the line already has a Disc1Per, the
                // item's cash or credit discount is not applied.
                if (DiscountFromSchemeOnly == "Y" && ((SaleDet)bindingSourceDet.Current).Disc1Per.ToDouble() > 0)
                {
                    val = false;
                }
                if (val)
                {
                    // Accounts of AccType CASH take the item's CashDisc. Every other account takes
                    // CreditDisc.
                    if (drAcc["AccType"].Tostring().Trim().ToUpper() == "CASH")
                    {
                        ((SaleDet)bindingSourceDet.Current).DiscPer = drV["CashDisc"].ToDouble();
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).DiscPer = drV["CreditDisc"].ToDouble();
                    }
                }
                // Positive account-level discounts always win. DiscPer1 overrides Disc1Per even
                // when it came from a scheme.
                if (drAcc["DiscPer"].ToDouble() > 0)
                {
                    ((SaleDet)bindingSourceDet.Current).DiscPer = drAcc["DiscPer"].ToDouble();
                }
                if (drAcc["DiscPer1"].ToDouble() > 0)
                {
                    ((SaleDet)bindingSourceDet.Current).Disc1Per = drAcc["DiscPer1"].ToDouble();
                }
            }
        }
        private void frmSaleMst_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs only while the vehicle combo still has focus. It reloads the driver list and then
        /// chooses a driver for the header.
        /// </summary>
        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked) return;
            if (((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (cboVehicleId.Focused)
            {
                // The selected driver id is read before the DataSource is replaced, because
                // rebinding changes the selection.
                int nV = cboDriverId.SelectedValue.ToInt32();
                {
                    DataTable dtD = new DataTable();
                    string strSql = " select  isnull(DriverName,'') DriverName,isnull(DriverMst.MobNo,'') MobNo,DriverId from " + gCurDatabase + ".dbo.DriverMst order by isnull(DriverName,'')";
                    Liabrary.BaseClass.FillTable(dtD, strSql);
                    cboDriverId.DataSource = dtD;
                    cboDriverId.DisplayMember = "DriverName";
                    cboDriverId.ValueMember = "DriverId";
                    // When no driver was chosen before, whatever driver the rebind selected is
                    // kept and written to the header.
                    if (nV == 0 && cboDriverId.SelectedValue.ToInt32() > 0)
                        nV = cboDriverId.SelectedValue.ToInt32();

                    if (nV > 0) {
                        cboDriverId.SelectedValue = nV;
                        ((SaleMst)bindingSource.Current).DriverId = nV;
                    }

                    // A vehicle row with a positive DriverId overrides the driver kept above, so
                    // the vehicle's own driver always wins when it has one.
                    DataRowView dr = cboVehicleId.SelectedItem as DataRowView;
                    if (dr != null && dr["DriverId"].ToInt32() > 0)
                    {
                        cboDriverId.SelectedValue = dr["DriverId"].ToInt32();
                        ((SaleMst)bindingSource.Current).DriverId = dr["DriverId"].ToInt32();
                    }
                }
            }
        }
        private void txtInvTime_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked) return;
            if (((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // Only a valid invoice date is combined. Otherwise InvTime keeps its previous value.
            if (txtInvTime.Focused)
            {
                if (txtInvDt.Text.IsDate())
                {
                    // The date part comes from the invoice date field and the time part from the
                    // time field. For example, 05/07/2024 and 14:30 become "<short date> 14:30"
                    // before parsing.
                    string strDTime = txtInvDt.Text.ToDateTime().ToShortDateString() + " " + txtInvTime.Text.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).InvTime = strDTime.ToDateTime();
                }
            }
        }        
    }
}
