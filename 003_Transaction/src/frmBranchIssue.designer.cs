using System;
using System.Collections.Generic;
using Transaction.Models.IssueMst;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Liabrary;

namespace Transaction

{
    public partial class frmBranchIssue : Liabrary.frmNavigation

    {
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType)
        {
            string cDefGroup = "";
            string cDefSumGrp = "";
            List<string> cDefTaxGrp = new List<string>();
            using (DataTable dt = new DataTable())
            {
                string cSql = @"Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt,   
                        isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt From " + GlobalVars.gCurDatabase + ".dbo.IssueDet group by isnull(VatPer,0),isnull(CessPer,0)";

                BaseClass.FillTable(dt, cSql);
                foreach (DataRow dr in dt.Rows)
                {
                    string cVatPer = "VatPer_" + (dr["VatPer"]).Tostring().ToDouble().Tostring();
                    string cVatAmt = "VatAmt_" + (dr["VatPer"]).Tostring().ToDouble().Tostring();
                    string cAVatPer = "AVatPer_" + (dr["CessPer"]).Tostring().ToDouble().Tostring();
                    string cAVatAmt = "AVatAmt_" + (dr["CessPer"]).Tostring().ToDouble().Tostring();
                    string cVatGRate = "VatGAmt_" + (dr["VatPer"]).Tostring().ToDouble().Tostring();
                    string cSumVatAmt = "SumVatAmt_" + (dr["VatPer"]).Tostring().ToDouble().Tostring();
                    string cSumAVatAmt = "SumAVatAmt_" + (dr["CessPer"]).Tostring().ToDouble().Tostring();
                    string cSumVatGRate = "SumVatGAmt_" + (dr["VatPer"]).Tostring().ToDouble().Tostring();
                    cDefGroup = cDefGroup + (dr["VatPer"].ToDouble()) + " as [" + cVatPer + "], case when isnull(IssueDet.VatPer,0) = " + (dr["VatPer"].ToDouble()) + " then isnull(IssueDet.VatAmt,0) else 0 end as [" + cVatAmt + "]," + (dr["CessPer"].ToDouble()) + " as [" + cAVatPer + "], case when isnull(IssueDet.CessPer,0) = " + (dr["CessPer"].ToDouble()) + " then isnull(IssueDet.CessAmt,0) else 0 end as [" + cAVatAmt + "], case when isnull(IssueDet.VatPer,0) = " + (dr["VatPer"].ToDouble()) + " then isnull(IssueDet.GAmt,0) else 0 end as [" + cVatGRate + "],";
                    cDefSumGrp = cDefSumGrp + "0.00 as [" + cSumVatAmt + "],0.00 as [" + cSumAVatAmt + "],0.00 as [" + cSumVatGRate + "],";
                    if (!BaseClass.FindInList(cDefTaxGrp, cVatAmt)) { cDefTaxGrp.Add(cVatAmt); }
                    if (!BaseClass.FindInList(cDefTaxGrp, cAVatAmt)) { cDefTaxGrp.Add(cAVatAmt); }
                    if (!BaseClass.FindInList(cDefTaxGrp, cVatGRate)) { cDefTaxGrp.Add(cVatGRate); }
                }
            }
            string cBGSTSql = "";
            string cAGSTSql = "";
            List<string> dDefGSTGrp = new List<string>();
            BaseClass.GetGSTString(ref cBGSTSql, ref cAGSTSql, ref dDefGSTGrp, "IssueDet");

            DataTable dtPrint = new DataTable();
            string cSqlString = @" Select isnull(IssueMst.IssueId,0) IssueId, isnull(IssueDet.IssueDetId,0) IssueDetId,
            '" + SqlText(GlobalVars.gcCompName) + @"' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + @"' as CompAdd1,'" + SqlText(GlobalVars.gcCompAdd2) + @"' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + @"' as CompAdd3,'" + SqlText(GlobalVars.gcCompCity) + @"' as CompCity,'" + SqlText(GlobalVars.gcCompState) + @"' as CompState,
            '" + SqlText(GlobalVars.gcCompRemarks) + @"' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + @"' as CompCaption,'" + SqlText(GlobalVars.gcCompCountry) + @"' as CompCountry,
            '" + SqlText(GlobalVars.gcCompBankName) + @"' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) + @"' as CompBankBranch,'" + SqlText(GlobalVars.gcCompBankAcNo) + @"' as CompBankAcNo,'" + SqlText(GlobalVars.gcCompBankIFSC) + @"' as CompBankIFSC,
            '" + SqlText(GlobalVars.gcCompPhoneNo) + @"' as CompPhone,'" + SqlText(GlobalVars.gcCompCstNo) + @"' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + @"',3) as CompCstDt,
            '" + SqlText(GlobalVars.gcCompGstNo) + @"' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + @"',3) as CompGstDt,
            '" + SqlText(GlobalVars.gcCompNewGstNo) + @"' as NewCompGstNo, convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + @"',3) as NewCompGstDt,
            '" + SqlText(GlobalVars.gcCompPAN) + @"' as CompPAN,'" + SqlText(GlobalVars.gcCompEmail) + @"' as CompeMail,'" + SqlText(GlobalVars.gcCompMobNo) + @"' as CompMobNo, 
            ( select CompLogo from " + GlobalVars.gComDatabase + @".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + @") as CompLogo,
            ( select CompStamp from " + GlobalVars.gComDatabase + @".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + @") as CompStamp,
            ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + @".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + @") as CompCIN,
            isnull(UserMst.UserName,'') UserName, isnull(IssueMst.ChlNo,0) ChlNo, convert(varchar(10),IssueMst.ChlDt,3) ChlDt, isnull(IssueMst.TaxType,'') TaxType,
            isnull(BranchMst.BranchName,'') BranchName,isnull(TBranchMst.BranchName,'') ToBranchName, isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName, isnull(AccMst.CategoryType,'') CategoryType,
            isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.LandMark,'') Add3, isnull(AreaMst.AreaName,'') AreaName, 
            isnull(CityMst.CityName,'') CityName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo,
            isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate,
            isnull(AccMst.ContactPerson,'') ContactPerson,isnull(AccMst.PinCode,'') PinCode,isnull(AccMst.AccCode,'') AccCode,isnull(AccMst.AdharNo,'') AdharNo,
            isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,
            isnull(IssueMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName,
            isnull(IssueMst.LrNo,'') LrNo,convert(varchar(10),IssueMst.LrDt,3) LrDt,isnull(IssueMst.TAmt,0) TAmt, isnull(IssueMst.TDiscAmt,0) TDiscAmt, isnull(IssueMst.TDisc1Amt,0) TDisc1Amt, isnull(IssueMst.TDisc2Amt,0) TDisc2Amt, (isnull(IssueMst.TVatAmt,0) + isnull(IssueMst.TCessAmt,0)) TVatAmt,
            isnull(IssueMst.TGAmt,0) TGAmt,  isnull(IssueMst.NetAmt,0) NetAmt,
            isnull(VehicleMst.VehicleNumber,'') VehicleNumber,isnull(VehicleMst.Owner,'') VehicleOwner,isnull(VehicleMst.Address,'') VehicleAddress,
            isnull(VehicleMst.RTO,'') VehicleRTO,isnull(VehicleMst.MobNo,'') VehicleMobNo,isnull(VehicleMst.EngineNo,'') VehicleEngineNo,
            isnull(VehicleMst.ChasisNo,'') VehicleChasisNo,isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') DriverLicense,
            isnull(DriverMst.MobNo,'') DriverMobNo, isnull(CurrencyMst.CurrencyName,'') CurrencyName, isnull(IssueMst.CurrencyAmt,0) CurrencyAmt,isnull(IssueMst.CurrencyRate,0) CurrencyRate,
            isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpName,'') ItemGrpName,
            isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(LotMst.LotNo,'') BatchNo, 
            isnull(ItemMst.HsnCode,'') HsnCode, isnull(ItemMst.Remarks,'') ItmRemarks,isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo,
            isnull(UnitMst.UnitName,'') UnitName,isnull(ScreenMst.ScreenName,'') ScreenName,
            isnull(IssueDet.SrNo,0) SrNo, isnull(IssueDet.PCase,0) PCase,isnull(IssueDet.Box,0) Box,isnull(IssueDet.Pcs,0) Pcs,isnull(IssueDet.NetPcs,0) NetPcs,
            isnull(IssueDet.FCase,0) FCase,isnull(IssueDet.FBox,0) FBox,isnull(IssueDet.FPcs,0) FPcs,isnull(IssueDet.FNetPcs,0) FNetPcs,
            isnull(IssueDet.Rate,0) Rate,isnull(IssueDet.VatGAmt,0) VatGAmt,isnull(IssueDet.Remarks,'') GridRemarks,
            isnull(IssueDet.RateApp,'') RateApp,isnull(IssueDet.Amt,0) Amt,isnull(IssueDet.DiscPer,0) DiscPer,
            isnull(IssueDet.DiscAmt,0) DiscAmt,isnull(IssueDet.Disc1Per,0) Disc1Per,isnull(IssueDet.Disc1Amt,0) Disc1Amt,
            isnull(IssueDet.Disc2Per,0) Disc2Per,isnull(IssueDet.Disc2Amt,0) Disc2Amt,
            isnull(IssueDet.AddPer,0) AddPer,isnull(IssueDet.AddAmt,0) AddAmt,
            isnull(IssueDet.VatPer,0) VatPer,isnull(IssueDet.VatAmt,0) VatAmt,isnull(IssueDet.CessPer,0) CessPer,
            isnull(IssueDet.CessAmt,0) CessAmt, isnull(IssueDet.SGstPer,0) SGstPer,isnull(IssueDet.SGstAmt,0) SGstAmt,
            isnull(IssueDet.CGstPer,0) CGstPer,isnull(IssueDet.CGstAmt,0) CGstAmt,
            isnull(IssueDet.IGstPer,0) IGstPer,isnull(IssueDet.IGstAmt,0) IGstAmt, isnull(IssueDet.GstGAmt,0) GstGAmt,
            isnull(IssueDet.FSGstAmt,0) FSGstAmt, isnull(IssueDet.FCGstAmt,0) FCGstAmt,isnull(IssueDet.FIGstAmt,0) FIGstAmt, isnull(IssueDet.FGstGAmt,0) FGstGAmt, (isnull(IssueDet.SGstPer,0) + isnull(IssueDet.CGstPer,0)) as TotItmGstPerc, (isnull(IssueDet.SGstAmt,0) + isnull(IssueDet.CGstAmt,0)) as TotItmGstAmt, (isnull(IssueDet.FSGstAmt,0) + isnull(IssueDet.FCGstAmt,0)) as TotItmFGstAmt, isnull(IssueDet.GAmt,0) GAmt, " + cDefGroup + cDefSumGrp + cBGSTSql + cAGSTSql + @" 
            SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs,
            SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs,
            SumDet.TotAmt From " + GlobalVars.gCurDatabase + @".dbo.IssueMst 
            left join " + GlobalVars.gComDatabase + @".dbo.UserMst on UserMst.UserId = IssueMst.CrtBy
            left join " + GlobalVars.gCurDatabase + @".dbo.IssueDet on IssueDet.IssueId = IssueMst.IssueId
            left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = IssueMst.BookId
            left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst  on AccMst.AccId = IssueMst.AccId
            left join " + GlobalVars.gCurDatabase + @".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId
            left join " + GlobalVars.gCurDatabase + @".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId
            left join " + GlobalVars.gCurDatabase + @".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId
            left join " + GlobalVars.gCurDatabase + @".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId
            left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AgentMst on AgentMst.AccId = IssueMst.AgentId
            left join " + GlobalVars.gCurDatabase + @".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = IssueMst.CurrencyId
            left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst ItemMst on ItemMst.ItemId = IssueDet.ItemId
            left join " + GlobalVars.gCurDatabase + @".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId
            left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = IssueDet.ScreenId
            left join " + GlobalVars.gCurDatabase + @".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId
            left join " + GlobalVars.gCurDatabase + @".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId 
            left join " + GlobalVars.gCurDatabase + @".dbo.LotMst on LotMst.LotId = IssueDet.LotId 
            left join " + GlobalVars.gCurDatabase + @".dbo.AreaMst DAreaMst on DAreaMst.AreaId = AccMst.AreaId
            left join " + GlobalVars.gCurDatabase + @".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = IssueMst.VehicleId
            left join " + GlobalVars.gCurDatabase + @".dbo.DriverMst DriverMst on DriverMst.DriverId = IssueMst.DriverId
            left join " + GlobalVars.gCurDatabase + @".dbo.TransportMst TransportMst on TransportMst.TransportId = IssueMst.TransportId
            left join " + GlobalVars.gCurDatabase + @".dbo.BranchMst BranchMst on BranchMst.BranchId = IssueMst.BranchId
            left join " + GlobalVars.gCurDatabase + @".dbo.BranchMst TBranchMst on TBranchMst.BranchId = IssueMst.ToBranchId
            left join (
            select sumDet.IssueId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, 
            isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amt),0) TotAmt
            From " + GlobalVars.gCurDatabase + @".dbo.IssueDet SumDet 
            left join " + GlobalVars.gCurDatabase + @".dbo.IssueMst on IssueMst.IssueId = SumDet.IssueId
            where SumDet.IssueId = IssueMst.IssueId
            group by SumDet.IssueId)
            SumDet on SumDet.IssueId = IssueMst.IssueId
            where isnull(IssueMst.SerialNo,0) between " + nFInvNo.ToString() + @" And " + nTInvNo.ToString() + @" And isnull(IssueMst.SerialChr,'') = " + BaseClass.v2c(cInvChr, "C") + @" And isnull(IssueMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + @" And isnull(IssueMst.Code,'') = " + BaseClass.v2c(Code, "C") + @" And isnull(IssueMst.TaxType,'') = " + BaseClass.v2c(cTaxType, "C") + @" order by isnull(IssueMst.SerialNo,0),isnull(IssueMst.SerialChr,''),isnull(IssueDet.SrNo,0) ";
            BaseClass.FillTable(dtPrint, cSqlString);

            var grouped = from b in dtPrint.AsEnumerable()
                          group b by b.Field<int>("IssueId") into g
                          select new
                          {
                              IdFldValue = g.Key
                          };

            foreach (var b in grouped)
            {
                int nId = b.IdFldValue.ToInt32();
                foreach (string t in cDefTaxGrp)
                {
                    string cGrp = t.Tostring().Trim();
                    dtPrint.DefaultView.RowFilter = "IssueId = " + nId.ToString();
                    foreach (DataRowView drv in dtPrint.DefaultView)
                    {
                        double dAmt = dtPrint.Compute("Sum([" + cGrp + "])", "IssueId = " + nId.ToString()).ToDouble();
                        drv["Sum" + cGrp] = dAmt;
                    }
                }

                foreach (string t in dDefGSTGrp)
                {
                    string cGstGrp = t.Tostring().Trim();
                    dtPrint.DefaultView.RowFilter = "IssueId = " + nId.ToString();
                    foreach (DataRowView drv in dtPrint.DefaultView)
                    {
                        double dAmt = dtPrint.Compute("Sum([" + cGstGrp + "])", "IssueId = " + nId.ToString()).ToDouble();
                        drv["Sum" + cGstGrp] = dAmt;
                    }
                }
            }
            dtPrint.DefaultView.RowFilter = null;
            return dtPrint;
        }

        private void CallPrint(object sender)
        {
            List<string> cPrintFileName = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName, 0, 0);
            foreach (string cPrintFile in cPrintFileName)
            {
                DataRow toPrnSetting = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cPrintFile);
                string cPrinterName = ""; int nCopy = 1;
                if (toPrnSetting != null && toPrnSetting["DefCopy"].ToInt32() > 0)
                {
                    nCopy = toPrnSetting["DefCopy"].ToInt32();
                    cPrinterName = toPrnSetting["DefPrinter"].Tostring().Trim();
                }

                if (cPrintFile == "") { return; }
                int nBookId = ((IssueMst)bindingSource.Current).BookId.ToInt32();
                string cBookChr = (txtSerialChr.Text).Tostring().Trim();
                string cDefaultFilter = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";
                frmPrintOption frmPrnOption = new frmPrintOption(sender, txtSerialNo.Text.ToInt32(), txtSerialNo.Text.ToInt32(), cBookChr, "", nCopy, nBookId, cDefaultFilter);
                frmPrnOption.ShowDialog();
                if (frmPrnOption.Tag.Tostring().Trim() == "" || frmPrnOption.Tag.Tostring().Trim() == "Cancel") { frmPrnOption.Dispose(); return; }
                bool IsPreview = false;
                if (frmPrnOption.Tag.Tostring().Trim() == "Preview") { IsPreview = true; }
                int nCpy = frmPrnOption.nCopy;
                int nInv = frmPrnOption.nFInvNo;

                DataTable dt = GetPrintTable(frmPrnOption.nFInvNo, frmPrnOption.nTInvNo, frmPrnOption.cInvChr, frmPrnOption.cTaxType);
                if (frmPrnOption.Tag.Tostring().Trim() == "Mail")
                {
                    using (frmeMailStatus f1 = new frmeMailStatus(dt, cPrintFile, "IssueId"))
                    {
                        f1.ShowDialog();
                    }
                }
                else
                {
                    bool IsPdfFile = false;
                    if (frmPrnOption.Tag.Tostring().Trim() == "PDF") { IsPdfFile = true; }
                    PrintExcelFile.OpenExcelPrint(dt, cPrintFile, "IssueId", IsPreview, nCpy, false, cPrintFile, cPrinterName, true, IsPdfFile, false, false, false, "", "");
                }
                frmPrnOption.Dispose();
            }
        }

        private void txtChlDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtChlDt.Visible)
            {
                DateTime sEnteredDate = ((ZalverioMaskTextBox)sender).Text.ToDateTime();
                if (sEnteredDate.ToDateTime().Year > 2000)
                {
                    if (Code == "OPEN")
                    {
                        if (sEnteredDate >= GlobalVars.FyStartDate)
                        {
                            MessageBox.Show("Date must be less than financial year");
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        if (sEnteredDate < GlobalVars.FyStartDate || sEnteredDate > GlobalVars.FyEndDate)
                        {
                            MessageBox.Show("Date must be within financial year");
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        private void txtChlDt_Enter(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            if (bindingSource.Current != null)
            {
                if (txtChlDt.Text.ToDateTime().Year < 1911 && Code != "OPEN")
                {
                    txtChlDt.Text = DateTime.Now.ToShortDateString();
                    ((IssueMst)bindingSource.Current).ChlDt = DateTime.Now.ToDateTime();
                }
            }
        }

        private void cboAccId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            if (cboAccId.Focused)
            {
                DataRowView drv = (DataRowView)cboAccId.SelectedItem;
                if (drv != null && drv["BlackList"].Tostring().Trim().ToUpper() == "Y")
                {
                    if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Sample Traders", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true; return;
                    }
                }
                if (cboAccId.Text.Tostring() == "")
                {
                    MessageBox.Show(this, "Customer should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    cboAccId.Focus();
                }
            }
        }

        private void frmBranchIssue_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                if (BaseClass.FindRelatedData(((IssueMst)bindingSource.Current).IssueId.ToInt32(), "IssueMST", Entry, Code))
                {
                    e.Cancel = true;
                }
            }
        }

        private void frmBranchIssue_DeleteBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                if (BaseClass.FindRelatedData(((IssueMst)bindingSource.Current).IssueId.ToInt32(), "IssueMST", Entry, Code))
                {
                    e.Cancel = true;
                }
            }
        }

        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            if (cboBookId.Focused)
            {
                if (cboBookId.Text.Tostring() == "")
                {
                    MessageBox.Show(this, "Sales Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    cboBookId.Focus();
                }
            }
            if (cboBookId.Focused)
            {
                if (txtSerialChr.Text.Tostring().Trim() == "" || nAddEditMode == 1)
                {
                    DataRowView drv = (DataRowView)cboBookId.SelectedItem;
                    if (drv != null)
                    {
                        txtSerialChr.Text = drv["BookChr"].Tostring().Trim().ToUpper();
                        ((IssueMst)bindingSource.Current).SerialChr = drv["BookChr"].Tostring().Trim().ToUpper();
                    }
                }
            }
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void cboDAccId_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

        }
    }
}
