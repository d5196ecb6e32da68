using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    partial class frmSaleChlnMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void cboGridItemUpdate(int nItemId = 0)
        {
            if (nItemId == 0)
            {
                if (grdPurc.CurrentCell.OwningColumn.Name != ColItemId.Name &&
                    grdPurc.CurrentCell.OwningColumn.Name != ColItemCode.Name)
                    return;
                nItemId = grdPurc.CurrentCell.Value.ToInt32();
            }

            DataGridViewComboBoxCell cbo = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;

            System.Data.DataRowView dataRow = null;

            try
            {
                dataRow = cbo.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
            }
            catch (Exception)
            {
                dataRow = cbo.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();

            }

            if (dataRow != null)
                if (bindingSourceDet.Current != null)
                {
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).PackPer = dataRow["PackPer"].ToDouble();


                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).PRate = dataRow["PurchRate"].ToDouble();
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Mrp = dataRow["Mrp"].ToDouble();
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).NMrpPer = dataRow["NMrpPer"].ToDouble();
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).NMrp = dataRow["NMrp"].ToDouble();

                    if (grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value.ToDouble() != dataRow["NMrpPer"].ToDouble())
                        grdPurc.CurrentRow.Cells[ColNMrpPer.Name].Value = dataRow["NMrpPer"].ToDouble();

                    if (grdPurc.CurrentRow.Cells[ColNMrp.Name].Value.ToDouble() != dataRow["NMrp"].ToDouble())
                        grdPurc.CurrentRow.Cells[ColNMrp.Name].Value = dataRow["NMrp"].ToDouble();

                    if (ColRatePerUnit.Visible)
                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).RatePerUnit = dataRow["RatePerUnit"].ToDouble();
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Rate = dataRow["SaleRate"].ToDouble();
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).MstRate = dataRow["SaleRate"].ToDouble();

                    if (dataRow["ItemSubGrpId"].ToInt32() > 0)
                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ItemSubGrpId = dataRow["ItemSubGrpId"].ToInt32();
                    DataRowView dataRowAcc = (DataRowView)cboAccId.SelectedItem;
                    if (dataRowAcc != null)
                        if (dataRowAcc["CategoryType"].ToString().Trim().ToUpper() == "WHOLESALER")
                        {
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Rate = dataRow["WSaleRate"].ToDouble();
                        }


                    List<double> lastRates = Liabrary.BaseClass.GetLastRate("SaleChlnMst", dataRow["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());
                    if (lastRates.Count > 0)
                        if (lastRates[0].ToDouble() > 0 && lLastRate)
                        {
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Rate = lastRates[0].ToDouble();
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Mrp = lastRates[1].ToDouble();
                        }
                    if (lastRates.Count > 0)
                        if (lastRates[0].ToDouble() > 0 && lMstRate)
                        {
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Mrp = lastRates[1].ToDouble();
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).MstRate = lastRates[2].ToDouble();

                        }

                    double dPartItemRate = Liabrary.BaseClass.GetPartyItemRate(dataRow["ItemId"].ToInt32(),
                        cboAccId.SelectedValue.ToInt32(), txtChlDt.Text.ToDateTime());
                    if (dPartItemRate > 0)
                    {
                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Rate = dPartItemRate;
                    }

                    DateTime VatFDate = dataRow["VatFDate"].ToDateTime();
                    DateTime VatTDate = dataRow["VatTDate"].ToDateTime();
                    DateTime GstFDate = dataRow["GstFDate"].ToDateTime();
                    DateTime GstTDate = dataRow["GstTDate"].ToDateTime();

                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).VatPer = 0;
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).CessPer = 0;
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).SGstPer = 0;
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).CGstPer = 0;
                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).IGstPer = 0;

                    if (txtChlDt.Text.ToDateTime() >= VatFDate && txtChlDt.Text.ToDateTime() <= VatTDate)
                    {
                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).VatPer = dataRow["VatPer"].ToDouble();
                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).CessPer = dataRow["CessPer"].ToDouble();
                    }
                    if (txtChlDt.Text.ToDateTime() >= GstFDate && txtChlDt.Text.ToDateTime() <= GstTDate && dataRowAcc != null)
                    {
                        string partyState = dataRowAcc["StateName"].Tostring().Trim().ToUpper();
                        string partyRange = dataRowAcc["Range"].Tostring().Trim().ToUpper();

                        if (cboDAccId.Visible)
                        {
                            DataRowView dataRowDAcc = cboDAccId.SelectedItem as DataRowView;
                            if (dataRowDAcc != null)
                            {
                                partyState = dataRowDAcc["StateName"].Tostring().Trim().ToUpper();
                                partyRange = dataRowDAcc["Range"].Tostring().Trim().ToUpper();
                            }
                        }

                        if (partyRange != "SEZ" && partyState == Liabrary.GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                        {
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).SGstPer = dataRow["SGstPer"].ToDouble();
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).CGstPer = dataRow["CGstPer"].ToDouble();
                        }
                        else
                        {

                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).IGstPer = dataRow["IGstPer"].ToDouble();
                        }
                    }

                    if (grdPurc.CurrentRow != null)
                    {
                        int nPcs = Math.Round(grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble(), 0).ToInt32();
                        int nAccId = cboAccId.SelectedValue.ToInt32();
                        // The scheme discount and free pieces are cleared first, so an item without
                        // a scheme keeps none from the line's earlier item.
                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Disc1Per = 0;
                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).FPcs = 0;

                        if (nItemId > 0 && nAccId > 0)
                        {

                            using (DataTable dataTable = new DataTable())
                            {
                                string SqlCmd = "Select isnull(FreePcs,0) FreePcs,isnull(OnSalePcs,0) OnSalePcs, isnull(DiscPer,0) DiscPer,isnull(DiscAmt,0) DiscAmt,convert(date,FDate,106) FDate,convert(date,TDate,106) TDate,  convert(date,DFDate,106) DFDate,convert(date,DTDate,106) DTDate from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SchemeItemDet where isnull(SchemeItemDet.AccId,0) = " + nAccId.ToString() + " And  isnull(SchemeItemDet.ItemId,0) = " + nItemId.ToString();
                                Liabrary.BaseClass.FillTable(dataTable, SqlCmd);
                                string sFilterDate = txtChlDt.Text.ToDateTime().Year.Tostring() + "/" + txtChlDt.Text.ToDateTime().Month + "/" + txtChlDt.Text.ToDateTime().Day;
                                dataTable.DefaultView.RowFilter = "FDate <= #" + sFilterDate + "# And TDate >= #" + sFilterDate + "#";
                                if (dataTable.DefaultView.Count > 0)
                                {
                                    double dFreePcs = Math.Round(dataTable.DefaultView[0]["FreePcs"].ToDouble(), 0);
                                    double dOnSalePcs = Math.Round(dataTable.DefaultView[0]["OnSalePcs"].ToDouble(), 0);

                                    DateTime dFDate = dataTable.DefaultView[0]["FDate"].ToDateTime();
                                    DateTime dTDate = dataTable.DefaultView[0]["TDate"].ToDateTime();

                                    int nFPcs = 0;
                                    if (nPcs > 0 && dFreePcs > 0)
                                    {
                                        nFPcs = Math.Floor(Math.Round(nPcs * dFreePcs / dOnSalePcs, 2)).ToInt32();
                                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).FPcs = nFPcs;
                                    }

                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ScmFreePcs = dFreePcs;
                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ScmOnSalePcs = dOnSalePcs;

                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ScmFDate = dFDate;
                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ScmTDate = dTDate;

                                }
                                dataTable.DefaultView.RowFilter = "DFDate <= #" + sFilterDate + "# And DTDate >= #" + sFilterDate + "#";
                                if (dataTable.DefaultView.Count > 0)
                                {
                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Disc1Per = Math.Round(dataTable.DefaultView[0]["DiscPer"].ToDouble(), 2);
                                    double dDiscPer = Math.Round(dataTable.DefaultView[0]["DiscPer"].ToDouble(), 2);
                                    double dDiscAmt = Math.Round(dataTable.DefaultView[0]["DiscAmt"].ToDouble(), 2);

                                    DateTime dDFDate = dataTable.DefaultView[0]["DFDate"].ToDateTime();
                                    DateTime dDTDate = dataTable.DefaultView[0]["DTDate"].ToDateTime();

                                    if (dDiscAmt > 0)
                                    {
                                        double dScmDiscAmt = Math.Round(dDiscAmt * nPcs, 2);
                                        double dColAmt = grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble();
                                        if (dColAmt != 0)
                                            ((Transaction.Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Disc1Per = Math.Round(dScmDiscAmt * 100 / dColAmt, 2);
                                        ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Disc1Amt = dScmDiscAmt;
                                    }

                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ScmDiscPer = dDiscPer;
                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ScmDiscAmt = dDiscAmt;

                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ScmDFDate = dDFDate;
                                    ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).ScmDTDate = dDTDate;

                                }
                            }

                            if (txtChlDt.Text.ToDateTime() >= VatFDate && txtChlDt.Text.ToDateTime() <= VatTDate)
                            {
                                ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).VatPer = dataRow["VatPer"].ToDouble();
                                ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).CessPer = dataRow["CessPer"].ToDouble();
                            }
                        }
                    }


                    #region DiscPer

                    if (dataRowAcc != null && ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).DiscPer.ToDouble() == 0)
                    {
                        bool dCont = true;
                        if (DiscountFromSchemeOnly == "Y" && ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Disc1Per.ToDouble() > 0)
                        {
                            dCont = false;
                        }
                        if (dCont)
                        {
                            if (dataRowAcc["AccType"].Tostring().Trim().ToUpper() == "CASH")
                            {
                                ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).DiscPer = dataRow["CashDisc"].ToDouble();
                            }
                            else
                            {
                                ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).DiscPer = dataRow["CreditDisc"].ToDouble();
                            }
                        }
                    }
                    #endregion
                    #region Discount
                    if (dataRowAcc != null && bindingSourceDet.Current != null)
                    {
                        bool dCont = true;
                        if (DiscountFromSchemeOnly == "Y" && ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Disc1Per.ToDouble() > 0)
                        {
                            dCont = false;
                        }
                        if (dCont)
                        {
                            if (dataRowAcc["AccType"].Tostring().Trim().ToUpper() == "CASH")
                            {
                                ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).DiscPer =
                                    dataRow["CashDisc"].ToDouble();
                            }
                            else
                            {
                                ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).DiscPer =
                                    dataRow["CreditDisc"].ToDouble();
                            }
                        }

                        if (dataRowAcc["DiscPer"].ToDouble() > 0)
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).DiscPer =
                                dataRowAcc["DiscPer"].ToDouble();

                        if (dataRowAcc["Interest"].ToDouble() > 0)
                            ((Models.SaleChlnMst.SaleChlnDet)bindingSourceDet.Current).Disc1Per = dataRowAcc["Interest"].ToDouble();
                    }
                    #endregion

                }

        }

        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboVehicleId.Focused)
            {
                int nDriver = cboDriverId.SelectedValue.ToInt32();

                System.Data.DataTable dtbl = new System.Data.DataTable();
                string SqlCmd = " select  isnull(DriverName,'') DriverName,isnull(DriverMst.MobNo,'') MobNo,DriverId from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.DriverMst order by isnull(DriverName,'')";
                Liabrary.BaseClass.FillTable(dtbl, SqlCmd);
                cboDriverId.DataSource = dtbl;
                cboDriverId.DisplayMember = "DriverName";
                cboDriverId.ValueMember = "DriverId";

                if (nDriver == 0 && cboDriverId.SelectedValue.ToInt32() > 0)
                {
                    nDriver = cboDriverId.SelectedValue.ToInt32();
                }

                if (nDriver > 0)
                {
                    cboDriverId.SelectedValue = nDriver;
                    ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DriverId = nDriver;
                }

                DataRowView currentRowView = cboVehicleId.SelectedItem as DataRowView;
                if (currentRowView != null && currentRowView["DriverId"].ToInt32() > 0)
                {
                    cboDriverId.SelectedValue = currentRowView["DriverId"].ToInt32();
                    ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DriverId = currentRowView["DriverId"].ToInt32();
                }

            }
        }

        private void grdPurc_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void txtChlChr_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            string Chr = ((Liabrary.ZalverioTextBox)sender).Text.Tostring().Trim();
            if (txtChlNo.Text.ToInt32() == 0)
            {
                string str = " where isnull(Entry,'') = " + Liabrary.BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + Liabrary.BaseClass.v2c(Code, "C");
                if (TaxWise_InvNo == "Y" || Liabrary.Extension.Tostring(TaxWise_InvNo).Trim() == "")
                    str = str + " And isnull(TaxType,'') = " + Liabrary.BaseClass.v2c(cboTaxType.Text.Trim(), "C");

                if (BookWise_InvNo == "Y")
                    str = str + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();

                int nMaxNumber = Liabrary.BaseClass.GetMaxNumber("SaleChlnMst", "ChlNo", str);
                txtChlNo.Text = nMaxNumber.Tostring();
                ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).ChlNo = txtChlNo.Text.ToInt32();
            }
        }
    }
}
