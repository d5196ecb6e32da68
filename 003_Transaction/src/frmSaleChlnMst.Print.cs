/*
 * Builds the table behind printing, previewing, PDF export and mailing of sale challans, and
 * checks and defaults the challan date on this form. CallPrint gets the print templates for the
 * form from BaseClass and shows frmPrintOption for each one. It passes the chosen challan range,
 * prefix and tax type to GetPrintTable and hands the result to either frmeMailStatus or
 * PrintExcelFile. GetPrintTable first reads the VAT and cess rate pairs in the detail table to add
 * one column per rate to a flattened master-detail query, then writes per-challan totals into the
 * Sum columns. The date handlers compare the entered date with the financial-year bounds in
 * GlobalVars, depending on Code.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Linq;

using System.Data.SqlClient;
using System.Collections.Generic;

using System.Windows.Forms.Design;
using System.Drawing.Design;


using Liabrary;

using Transaction.Models.SaleChlnMst;


namespace Transaction
{
    public partial class frmSaleChlnMst : frmNavigation
    {
        #region Print

        /// <summary>
        /// Returns one row per challan detail line for challans numbered nFInvNo to nTInvNo
        /// (inclusive) with the given prefix, tax type, Entry and Code. Header, party, company and
        /// total fields repeat on each row. If nFInvNo is greater than nTInvNo, the between filter
        /// matches nothing and the table comes back empty.
        /// </summary>
        private System.Data.DataTable GetPrintTable(int nFInvNo,int nTInvNo, string cInvChr, string cTaxType)
        {
            // BillAmt collects the per-rate select columns and PrintField the matching zero
            // placeholders; both are spliced into the main query text as is, so each piece ends
            // with a comma.
            string BillAmt = ""; string PrintField = "";

            // VatList holds each per-rate amount column name once, so the totals loop further down
            // sums every column a single time.
            List<string> VatList = new List<string>();

            // VatTable is only needed to discover the rate pairs, so it is disposed as soon as the
            // column text is built.
            using (System.Data.DataTable VatTable = new System.Data.DataTable())
            {
                // Groups every detail row in the current database by its VAT and cess rate, not
                // just the rows of the challans being printed. Every rate pair found gets a
                // column, so templates can refer to columns for rates that the chosen challans
                // don't use; those columns hold zero.
                string SumVatStr = "Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet group by isnull(VatPer,0),isnull(CessPer,0)";
                BaseClass.FillTable(VatTable, SumVatStr);
                // Each row is one distinct VatPer/CessPer pair, with nulls counted as 0.
                foreach (DataRow RVat in VatTable.Rows)
                {
                    // Column names carry the rate as text from Extension.Tostring, so a template
                    // must use the same text for a rate to find its column.
                    string VatPerFld = "VatPer_" + Extension.Tostring(Extension.ToDouble(RVat["VatPer"]));
                    string VatAmtFld = "VatAmt_" + Extension.Tostring(Extension.ToDouble(RVat["VatPer"]));

                    // Cess columns use the AVat prefix and are named by the cess rate, while the
                    // VAT and gross columns are named by the VAT rate.
                    string CessPerFld = "AVatPer_" + Extension.Tostring(Extension.ToDouble(RVat["CessPer"]));
                    string CessAmtFld = "AVatAmt_" + Extension.Tostring(Extension.ToDouble(RVat["CessPer"]));

                    // VatGAmt_ holds the line's gross amount when its VAT rate matches, which
                    // gives a taxable-value column per VAT rate.
                    string TotAmtFld = "VatGAmt_" + Extension.Tostring(Extension.ToDouble(RVat["VatPer"]));

                    // These three names are "Sum" plus the VatAmt_, AVatAmt_ and VatGAmt_ names,
                    // which is how the totals loop finds the placeholder to fill for each listed
                    // field.
                    string SumVatFld = "SumVatAmt_" + Extension.Tostring(Extension.ToDouble(RVat["VatPer"]));
                    string SumCessFld = "SumAVatAmt_" + Extension.Tostring(Extension.ToDouble(RVat["CessPer"]));
                    string SumTotFld = "SumVatGAmt_" + Extension.Tostring(Extension.ToDouble(RVat["VatPer"]));

                    // Each CASE puts a line's amount only under its own rate and zero under every
                    // other rate. For example, a line at VatPer 5 with VatAmt 10 shows 10 in the
                    // 5% column and 0 in the 12% column. The literal rate columns repeat the rate
                    // on every row.
                    BillAmt = BillAmt + " " + Extension.ToDouble(RVat["VatPer"]) + " as [" + VatPerFld + "], case when isnull(SaleChlnDet.VatPer,0) = " + Extension.ToDouble(RVat["VatPer"]) + " then isnull(SaleChlnDet.VatAmt,0) else 0 end as [" + VatAmtFld + "]," + " " + Extension.ToDouble(RVat["CessPer"]) + " as [" + CessPerFld + "], case when isnull(SaleChlnDet.CessPer,0) = " + Extension.ToDouble(RVat["CessPer"]) + " then isnull(SaleChlnDet.CessAmt,0) else 0 end as [" + CessAmtFld + "], case when isnull(SaleChlnDet.VatPer,0) = " + Extension.ToDouble(RVat["VatPer"]) + " then isnull(SaleChlnDet.GAmt,0) else 0 end as [" + TotAmtFld + "],";

                    // The 0.00 placeholders only create the Sum columns in the result. Their real
                    // values, the per-challan totals, are written after the query runs.
                    PrintField = PrintField + "0.00 as [" + SumVatFld + "],0.00 as [" + SumCessFld + "],0.00 as [" + SumTotFld + "],";

                    // The same VAT or cess rate can appear in several rate pairs, so names are
                    // added only when they are not already in the list.
                    if (BaseClass.FindInList(VatList, VatAmtFld) == false) { VatList.Add(VatAmtFld); }
                    if (BaseClass.FindInList(VatList, CessAmtFld) == false) { VatList.Add(CessAmtFld); }
                    if (BaseClass.FindInList(VatList, TotAmtFld) == false) { VatList.Add(TotAmtFld); }
                }
            }
            
            // GetGSTString fills SGst and CGst with extra select text and GstList with field
            // names. The GST totals loop writes to "Sum" plus each of those names, so the select
            // text must produce those Sum columns.
            string SGst = ""; string CGst = ""; List<string> GstList = new List<string>();
            BaseClass.GetGSTString(ref SGst, ref CGst, ref GstList, "SaleChlnDet");
            
            // Dt is not disposed here because it is returned to CallPrint, which passes it to the
            // print or mail routine.
            System.Data.DataTable Dt = new System.Data.DataTable();

            // The query left joins the master to its detail lines, so a challan with no lines
            // still gives one row with empty item fields. Company fields are inserted as quoted
            // literals after SqlText doubles any quotes. The SumDet derived table totals the case,
            // box, piece and amount fields per challan, and takes the highest BillNoStr of the
            // sale bills linked through SaleDet. Rows are sorted by challan number, prefix and
            // detail SrNo, so each challan's lines come out together and in entry order.
            string Str =
                " Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId, '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + 
                "' as CompAdd1,'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3,'" + SqlText(GlobalVars.gcCompCity) +
                "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState,'" + SqlText(GlobalVars.gcCompRemarks) +  "' as CompRemarks,'" + 
                SqlText(GlobalVars.gcCompCaption) +  "' as CompCaption,'" + SqlText(GlobalVars.gcCompCountry) +  "' as CompCountry," + 
                "'" + SqlText(GlobalVars.gcCompBankName) +  "' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) +  "' as CompBankBranch," + 
                "'" + SqlText(GlobalVars.gcCompBankAcNo) +  "' as CompBankAcNo,'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC," + 
                "'" + SqlText(GlobalVars.gcCompPhoneNo) +  "' as CompPhone,'" + SqlText(GlobalVars.gcCompCstNo) +  "' as CompCstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompCstDate).ToShortDateString() + "',3) as CompCstDt," + 
                "'" + SqlText(GlobalVars.gcCompGstNo) +  "' as CompGstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompGstDate).ToShortDateString() + "',3) as CompGstDt," + 
                "'" + SqlText(GlobalVars.gcCompNewGstNo) +  "' as NewCompGstNo, '" + SqlText(GlobalVars.gcCompPinCode) + "' as CompPinCode," + GlobalVars.FinYear + "as FinYear, " +
                "'" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear," + 
                "'" + GlobalVars.FyStartDate.Date.ToString("yy")  + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy")  + "' as EinStart, " +
                "'" + GlobalVars.FyStartDate.Date.ToString("yy")  + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy")  + "' as EStart, " + 

                " convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompNewGstDate).ToShortDateString() + 
                "',3) as NewCompGstDt,'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN,'" + SqlText(GlobalVars.gcCompEmail) + 
                "' as CompeMail,'" + SqlText(GlobalVars.gcCompMobNo) + "' as CompMobNo, ( select CompLogo from " + 
                GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, " +
                " ( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompStamp, " + 
                " ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN," + 
                 " isnull(UserMst.UserName,'') UserName," +
                " isnull(SaleChlnMst.ChlNo,0) ChlNo,isnull(SaleChlnMst.ChlChr,'') ChlChr,"+
                " convert(varchar(10),SaleChlnMst.ChlDt,105) ChlDt,"+
                " convert(char(5),SaleChlnMst.ChlTime,108) ChlTime,"+
                " isnull(SaleChlnmst.Dimension,'') ChlNoStr," +
                " isnull(SumDet.BillNoStr,'') BillNoStr,"+
                " isnull(SaleChlnMst.OrderNo,'') OrderNo,"+
                
                 " isnull(SaleChlnMst.TaxType,'') TaxType," +
                
                " isnull(BookMst.AccName,'') BookName,"+
                " isnull(AccMst.AccName,'') AccName,"+
                
                " isnull(AccMst.CategoryType,'') CategoryType,"+
                " isnull(AccMst.BlockNo,'') Add1,"+
                " isnull(AccMst.Street,'') Add2,"+
                " isnull(AccMst.LandMark,'') Add3,"+
                " isnull(AreaMst.AreaName,'') AreaName," +
                " isnull(CityMst.CityName,'') CityName,"+
                " isnull(StateMst.StateName,'') StateName,"+
                " isnull(CountryMst.CountryName,'') CountryName," +
                 " isnull(AccMst.PhoneNo,'') AccPhoneNo,"+
                " isnull(AccMst.MobNo,'') AccMobNo," +
                
                 " isnull(DAccMst.AccName,'') DAccName,"+
                " isnull(DAccMst.BlockNo,'') DAdd1,"+
                " isnull(DAccMst.Street,'') DAdd2,"+
                " isnull(DAccMst.LandMark,'') DAdd3,"+
                " isnull(DAreaMst.AreaName,'') DAreaName," +
                " isnull(DCityMst.CityName,'') DCityName,"+
                " isnull(DStateMst.StateName,'') DStateName,"+
                " isnull(DCountryMst.CountryName,'') DCountryName," +
                 " isnull(DAccMst.PhoneNo,'') DAccPhoneNo,"+
                " isnull(DAccMst.MobNo,'') DAccMobNo," +
                
                " isnull(DAccMst.PinCode,'') DPinCode,"+
                " isnull(DAccMst.AccCode,'') DAccCode,"+
                " isnull(DAccMst.AdharNo,'') DAdharNo,"+
                " isnull(DAccMst.NewGstNo,'') DNewGstNo,"+
                " convert(varchar(10),DAccMst.NewGstDate,105) DNewGstDate," +
                " isnull(FCityMst.CityName,'') FromStation,"+
                " isnull(TCityMst.CityName,'') ToStation,"+
                " isnull(HasteMst.HasteName,'') HasteName," +
                " isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo,"+
                " isnull(AccMst.NewGstNo,'') NewGstNo,"+
                " convert(varchar(10),AccMst.NewGstDate,105) NewGstDate,"+
                " isnull(AccMst.ContactPerson,'') ContactPerson,isnull(AccMst.PinCode,'') PinCode,"+
                " isnull(AccMst.AccCode,'') AccCode,isnull(AccMst.AdharNo,'') AdharNo,"+
                " isnull(AgentMst.PhoneNo,'') AgntPhoneNo,"+
                " isnull(AgentMst.MobNo,'') AgntMobNo,"+
                " isnull(AgentMst.AccName,'') AgentName," +
                " isnull(SaleChlnMst.Remarks,'') Remarks,"+
                " isnull(TransportMst.TransportName,'') TransportName,"+
                " isnull(SaleChlnMst.eBillNo,'') eBillNo,"+
                " convert(varchar(10),SaleChlnMst.eBillDt,105) eBillDt,"+
                " isnull(SaleChlnMst.ContainerNo,'') ContainerNo,"+
                " isnull(SaleChlnMst.ContainerSealNo,'') ContainerSealNo,"+
                " isnull(SaleChlnMst.LocalOgs,'') LocalOgs,"+
                " isnull(SaleChlnMst.LrNo,'') LrNo,"+
                " convert(varchar(10),SaleChlnMst.LrDt,105) LrDt," +
                " isnull(SaleChlnMst.TAmt,0) TAmt,"+
                " isnull(SaleChlnMst.TDiscAmt,0) TDiscAmt,"+
                " isnull(SaleChlnMst.TDisc1Amt,0) TDisc1Amt,"+
                " isnull(SaleChlnMst.TDisc2Amt,0) TDisc2Amt,"+
                " (isnull(SaleChlnMst.TVatAmt,0) + isnull(SaleChlnMst.TCessAmt,0)) TVatAmt,"+
                " isnull(SaleChlnMst.TGAmt,0) TGAmt,"+
                " isnull(SaleChlnMst.CstPer,0) CstPer,isnull(SaleChlnMst.CstAmt,0) CstAmt,"+
                " isnull(SaleChlnMst.LessPer,0) LessPer,isnull(SaleChlnMst.LessAmt,0) LessAmt," +
                " isnull(SaleChlnMst.AddPer,0) AddPer,"+
                " isnull(SaleChlnMst.AddAmt,0) AddAmt,isnull(SaleChlnMst.NetAmt,0) NetAmt," +
                
                " isnull(VehicleMst.VehicleNumber,'') VehicleNumber,"+
                " isnull(VehicleMst.Owner,'') VehicleOwner,"+
                " isnull(VehicleMst.Address,'') VehicleAddress,"+
                " isnull(VehicleMst.RTO,'') VehicleRTO,isnull(VehicleMst.MobNo,'') VehicleMobNo,"+
                " isnull(VehicleMst.EngineNo,'') VehicleEngineNo,"+
                " isnull(VehicleMst.ChasisNo,'') VehicleChasisNo," +
                " isnull(DriverMst.DriverName,'') DriverName,"+
                " isnull(DriverMst.LicNo,'') DriverLicense,"+
                " isnull(DriverMst.MobNo,'') DriverMobNo," +
                
                " isnull(CurrencyMst.CurrencyName,'') CurrencyName,"+
                " isnull(SaleChlnMst.CurrencyAmt,0) CurrencyAmt,"+
                " isnull(SaleChlnMst.CurrencyRate,0) CurrencyRate," +
                " isnull(ItemMst.ItemName,'') ItemName,"+
                " isnull(ItemMst.ItemCode,'') ItemCode,"+
                " isnull(ItemGrpName,'') ItemGrpName,"+
                " isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,"+
                " isnull(LotMst.LotNo,'') BatchNo, isnull(SaleChlnDet.ExpDt,'') ExpDt, isnull(SaleChlnDet.PkgDt,'') PkgDt, "+
                " isnull(ItemMst.HsnCode,'') HsnCode,"+
                " isnull(ItemMst.Remarks,'') ItmRemarks,"+
                " isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo,"+
                " isnull(UnitMst.UnitName,'') UnitName,"+
                " isnull(ScreenMst.ScreenName,'') ScreenName," +
                " isnull(SaleChlnDet.SrNo,0) SrNo," +
                " isnull(SaleChlnDet.PCase,0) PCase,isnull(SaleChlnDet.Box,0) Box,isnull(SaleChlnDet.Pcs,0) Pcs,isnull(SaleChlnDet.NetPcs,0) NetPcs," +
                " isnull(SaleChlnDet.FCase,0) FCase,isnull(SaleChlnDet.FBox,0) FBox,isnull(SaleChlnDet.FPcs,0) FPcs,isnull(SaleChlnDet.FNetPcs,0) FNetPcs," +
                " isnull(SaleChlnDet.Rate,0) Rate,isnull(SaleChlnDet.MstRate,0) MstRate,isnull(SaleChlnDet.RatePerUnit,0) RatePerUnit," +
                " isnull(SaleChlnDet.VatGAmt,0) VatGAmt," +

                " isnull(SaleChlnDet.PackPer,0) PackPer," +
                " isnull(SaleChlnDet.Mrp,0) Mrp,isnull(SaleChlnDet.NMrpPer,0) NMrpPer,isnull(SaleChlnDet.NMrp,0) NMrp," +
                
                " isnull(SaleChlnDet.Remarks,'') GridRemarks," +
                " isnull(SaleChlnDet.RateApp,'') RateApp," +
                " isnull(SaleChlnDet.Amt,0) Amt,isnull(SaleChlnDet.DiscPer,0) DiscPer," +
                " isnull(SaleChlnDet.DiscAmt,0) DiscAmt,isnull(SaleChlnDet.Disc1Per,0) Disc1Per," +
                " isnull(SaleChlnDet.Disc1Amt,0) Disc1Amt,isnull(SaleChlnDet.Disc2Per,0) Disc2Per,isnull(SaleChlnDet.Disc2Amt,0) Disc2Amt," +
                " isnull(SaleChlnDet.VatPer,0) VatPer,isnull(SaleChlnDet.VatAmt,0) VatAmt,isnull(SaleChlnDet.CessPer,0) CessPer," +
                " isnull(SaleChlnDet.CessAmt,0) CessAmt," +
                
                " isnull(SaleChlnDet.SGstPer,0) SGstPer,isnull(SaleChlnDet.SGstAmt,0) SGstAmt," +
                " isnull(SaleChlnDet.CGstPer,0) CGstPer,isnull(SaleChlnDet.CGstAmt,0) CGstAmt," +
                " isnull(SaleChlnDet.IGstPer,0) IGstPer,isnull(SaleChlnDet.IGstAmt,0) IGstAmt," +
                " isnull(SaleChlnDet.GstGAmt,0) GstGAmt," +

                " isnull(SaleChlnDet.FSGstAmt,0) FSGstAmt,isnull(SaleChlnDet.FCGstAmt,0) FCGstAmt,isnull(SaleChlnDet.FIGstAmt,0) FIGstAmt," +
                " isnull(SaleChlnDet.FGstGAmt,0) FGstGAmt," +

                " isnull(SaleChlnDet.SGstPer,0) + isnull(SaleChlnDet.CGstPer,0)  TotItmGstPerc," +
                " isnull(SaleChlnDet.SGstAmt,0) + isnull(SaleChlnDet.CGstAmt,0)  TotItmGstAmt," + 
                " isnull(SaleChlnDet.FSGstAmt,0) + isnull(SaleChlnDet.FCGstAmt,0)  TotItmFGstAmt," + 

                " isnull(SaleChlnDet.GAmt,0) GAmt,isnull(SaleChlnDet.SubString,'') SubString,"+
                BillAmt + PrintField + SGst + CGst + " SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs,"+
                " SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs, SumDet.TotAmt " +

                " From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst" + 
                " left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleChlnMst.CrtBy" + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet on SaleChlnDet.SaleChlnId = SaleChlnMst.SaleChlnId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleChlnMst.BookId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleChlnMst.AccId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId" + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId" + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId" + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId" +   
                 " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleChlnMst.AgentId" +


                " left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = SaleChlnMst.CurrencyId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleChlnDet.ItemId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = SaleChlnDet.ScreenId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = SaleChlnDet.LotId" +
                
                
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleChlnMst.DAccId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst DAreaMst on DAreaMst.AreaId = DAccMst.AreaId" + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = DAccMst.CityId" + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst DStateMst on DStateMst.StateId = DAccMst.StateId" + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst DCountryMst on DCountryMst.CountryId = DAccMst.CountryId" +   
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst FCityMst on FCityMst.CityId = SaleChlnMst.StationId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst TCityMst on TCityMst.CityId = SaleChlnMst.TStationId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = SaleChlnMst.HasteId" +

                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleChlnMst.VehicleId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst DriverMst on DriverMst.DriverId = SaleChlnMst.DriverId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId" +

                " left join (" +
                " select max(isnull(SaleMst.BillNoStr,'')) BillNoStr,"+
                "sumDet.SaleChlnId,"+

                " isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, " +
                " isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amt),0) TotAmt "+
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet SumDet " + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SumDet.SaleChlnId" + 
                " left join (select SaleChlnDetId, max(SaleId) SaleId From " + GlobalVars.gCurDatabase + ".dbo.SaleDet group by SaleChlnDetId) SaleDet on SaleDet.SaleChlnDetId = SumDet.SaleChlnDetId" + 
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId" + 
                " where SumDet.SaleChlnId = SaleChlnMst.SaleChlnId" + 
                " group by SumDet.SaleChlnId)" + 
                " SumDet on SumDet.SaleChlnId = SaleChlnMst.SaleChlnId" +
                " where isnull(SaleChlnMst.ChlNo,0) between " + nFInvNo + " And " + nTInvNo + 
                " And isnull(SaleChlnMst.ChlChr,'') = " + BaseClass.v2c(cInvChr,"C") + 
                " And isnull(SaleChlnMst.Entry,'') = " + BaseClass.v2c(Entry,"C") + 
                " And isnull(SaleChlnMst.Code,'') = " + BaseClass.v2c(Code,"C") + 
                " And isnull(SaleChlnMst.TaxType,'') = " + BaseClass.v2c(cTaxType,"C") + 
                " order by isnull(SaleChlnMst.ChlNo,0),isnull(SaleChlnMst.ChlChr,''),isnull(SaleChlnDet.SrNo,0) ";

            // SaleChlnId is selected through isnull(...,0), so no value is DBNull and Field<int>
            // can read every row.
            BaseClass.FillTable(Dt, Str);
            // Lists each challan in the result once, so its totals are computed once per challan
            // rather than once per detail row.
            var grp = from b in Dt.AsEnumerable()
                      group b by b.Field<int>("SaleChlnId")
								into g
                      select new { IdFldValue = g.Key };

             // For each challan, every per-rate and GST field is summed across that challan's
             // rows, and the sum is written on each of those rows.
             foreach(var Item in grp)
             {
                int nInvId = Extension.ToInt32(Item.IdFldValue);
                
                // For example, if challan 7 has two lines with VatAmt_5 of 10 and 15, both rows
                // get SumVatAmt_5 = 25.
                foreach (string VatFld in VatList)
                {
                    string FldName = Extension.Tostring(VatFld).Trim();
                    // The filter limits the view to this challan's rows. The loop only writes Sum
                    // columns and never SaleChlnId, so the filter keeps the same rows while they
                    // are updated.
                    Dt.DefaultView.RowFilter = "SaleChlnId = " + nInvId;
                    foreach (DataRowView Row in Dt.DefaultView)
                    {
                        // Compute takes its own filter expression and reads the whole table, so
                        // the sum does not depend on the view filter. The same total is recomputed
                        // for each row.
                        double Amount = Extension.ToDouble(Dt.Compute("Sum([" + FldName + "])", "SaleChlnId = " + nInvId));
                        Row["Sum" + FldName] = Amount;
                    }
                }

                // The GST fields go through the same per-challan summing, writing into the Sum
                // columns that the GST select text provides.
                foreach (string GstFld in GstList)
                {
                    string FldName = Extension.Tostring(GstFld).Trim();
                    Dt.DefaultView.RowFilter = "SaleChlnId = " + nInvId;
                    foreach (DataRowView Row in Dt.DefaultView)
                    {
                        double Amount = Extension.ToDouble(Dt.Compute("Sum([" + FldName + "])", "SaleChlnId = " + nInvId));
                        Row["Sum" + FldName] = Amount;
                    }
                }
            }

            // Clears the last challan filter so that callers reading DefaultView see every row.
            Dt.DefaultView.RowFilter = null;
            
            // The caller owns the returned table.
            return Dt;
        }

        /// <summary>
        /// Turns a value into text that can be placed inside a single-quoted SQL literal in the
        /// print query.
        /// </summary>
        private static string SqlText(string Value)
        {
            // A null value becomes an empty string, and each single quote is doubled, so "A'B"
            // becomes "A''B" and does not end the literal early.
            return (Value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// For each template returned for this form and menu, shows the print options dialog,
        /// builds the data for the range chosen there, and mails, previews, prints or exports it.
        /// </summary>
        private void CallPrint(object sender)
        {
            // The sender is passed along, so the template list can depend on which button or menu
            // item started the print.
            List<string> TmpFile = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName); 
            foreach (string FileName in TmpFile)
            {
                // Reads the saved settings for this template. The default copy count and printer
                // are used only when the row exists and DefCopy is above zero; otherwise the job
                // uses one copy and an empty printer name.
                DataRow RowDr = BaseClass.GetFormExcelRow(this.Name, this.MenuName, FileName);
                string PrintName = ""; int nCopy = 1;
                if (RowDr != null && Extension.ToInt32(RowDr["DefCopy"]) > 0)
                {
                    nCopy = Extension.ToInt32(RowDr["DefCopy"]);
                    PrintName = Extension.Tostring(RowDr["DefPrinter"]).Trim();
                }

                // An empty template name ends the whole method, so any templates after it are not
                // printed.
                if (FileName == "") { return; }

                // Casts the current bound record to the challan model, so there must be a current
                // record of that type when printing starts.
                int nBookId = Extension.ToInt32(((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).BookId);
                string cTaxType = Extension.Tostring(cboTaxType.Text).Trim();
                string cInvChr = Extension.Tostring(txtChlChr.Text).Trim();

                // Passed to the dialog as a condition that limits AccMst rows to the 'SALES BOOK'
                // account type.
                string cCondStr = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";

                // The dialog opens with the current challan number as both the start and the end
                // of the range, with the form's prefix, tax type and copy count. The user can
                // change these, and the changed values are read back from Box.
                var Box = new frmPrintOption(sender, Extension.ToInt32(txtChlNo.Text), Extension.ToInt32(txtChlNo.Text), cInvChr, cTaxType, nCopy, nBookId, cCondStr,0,0);

                Box.ShowDialog();
                
                // An empty or "Cancel" Tag means the dialog was closed without choosing an action.
                // The method disposes the dialog and returns, which also skips any remaining
                // templates.
                if (Extension.Tostring(Box.Tag).Trim() == "" || Extension.Tostring(Box.Tag).Trim() == "Cancel") { Box.Dispose(); return; }

                bool nPreview = false;
                if (Extension.Tostring(Box.Tag).Trim() == "Preview") { nPreview = true; }
                
                // The copy count is taken from the dialog, so a change there overrides the DefCopy
                // value from the template settings.
                int disPrintCnt = Box.nCopy;
                int nFInvNo = Box.nFInvNo;

                // Builds the data for the range, prefix and tax type chosen in the dialog, not for
                // the values on the form.
                System.Data.DataTable Dt = GetPrintTable(Box.nFInvNo, Box.nTInvNo, Box.cInvChr, Box.cTaxType);

                // The "Mail" action passes the table to the mail status form, with SaleChlnId as
                // the column that separates one challan from the next.
                if (Extension.Tostring(Box.Tag).Trim() == "Mail")
                {
                    using (var MBox = new frmeMailStatus(Dt, FileName, "SaleChlnId"))
                    {
                        MBox.ShowDialog();
                    }
                }
                else
                {
                    // The "PDF" action sets the PDF flag, and "Preview" has already set the
                    // preview flag. Any other Tag value prints directly using the copy count and
                    // printer chosen.
                    bool nPdf = false; if (Extension.Tostring(Box.Tag).Trim() == "PDF") { nPdf = true; }

                    // The table, template path, key column, preview and PDF flags, copy count and
                    // printer name all go to the shared Excel print routine. The key column is
                    // again SaleChlnId.
                    PrintExcelFile.OpenExcelPrint(Dt, FileName, "SaleChlnId", nPreview, disPrintCnt, false,@FileName, PrintName,true,nPdf );
                }
                // The dialog was shown modally and is disposed by hand after each template,
                // because a closed modal dialog is not disposed for you.
                Box.Dispose();
            }
        }
        #endregion

        #region Validating

        /// <summary>
        /// Setting e.Cancel keeps focus in the date box until the date meets the rule for the
        /// current entry type.
        /// </summary>
        private void txtChlDt_Validating(object sender, CancelEventArgs e)
        {
            DateTime EnteredDt =  Extension.ToDateTime(((ZalverioMaskTextBox)sender).Text);
            
            // When Code is "OPEN", the date must be before the start of the financial year; a date
            // on or after the start is rejected.
            if (Code == "OPEN")
            {
                if (EnteredDt >= GlobalVars.FyStartDate)
                {
                    MessageBox.Show("Date must be less than financial year");
                    e.Cancel = true;
                }
            }
            else
            {
                // For every other Code, the date must fall between the start and end of the
                // financial year, with both ends allowed.
                if (EnteredDt < GlobalVars.FyStartDate || EnteredDt > GlobalVars.FyEndDate)
                {
                    MessageBox.Show("Date must be within financial year");
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region Enter

        /// <summary>
        /// When the date box gets focus on a record whose date is not a real one, it fills in
        /// today's date.
        /// </summary>
        private void txtChlDt_Enter(object sender, EventArgs e)
        {
            // Does nothing while the Save or Cancel button is checked, so the date is not changed
            // while the record is being saved or cancelled.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (bindingSource.Current != null)
            {
                // A year before 1911 is taken to mean no date has been entered. "OPEN" entries are
                // skipped, because their date must be before the financial year and today's date
                // would fail validation.
                if (Extension.ToDateTime(txtChlDt.Text).Year < 1911 && Code != "OPEN")
                {
                    // Writes both the text box and the bound model, so the model holds the new
                    // date even before the binding updates it.
                    txtChlDt.Text = DateTime.Now.ToShortDateString();
                    ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).ChlDt = Extension.ToDateTime(DateTime.Now);
                }
            }
        }

        #endregion
    }
}
