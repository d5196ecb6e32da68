/*
 * Builds the data for printing goods-receipt challans and guards the receipt entry screen's date,
 * party and edit actions. For printing, CallPrint asks the print-options dialog for a challan
 * range and hands it to GetPrintTable. GetPrintTable first reads every tax and cess rate used in
 * RcvdDet and turns each into extra per-rate columns. It then runs one large query that returns a
 * row per detail line with the header, party, delivery, transport and company fields repeated on
 * each row. Finally it fills the per-rate total columns in C#. The validating and enter handlers
 * use the form's Code value to tell opening entries from normal ones.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.RcvdMst;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmBranchRec : frmNavigation
    {
        private static string SqlText(object value)
        {
            return Extension.Tostring(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per receipt detail line for challans from nFInvNo to nTInvNo, limited to
        /// the given serial character, tax type and the form's Entry and Code values. Every row
        /// also carries per-receipt totals for each tax rate, so a report can show a rate-wise tax
        /// summary from any row of a receipt.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType)
        {
            // Holds the SQL select fragment with one rate column and one amount column per VAT
            // rate and cess rate found in the first query.
            string cGSTRPad = "";
            // Holds the zero placeholder columns, named Sum followed by an amount column name.
            // They are filled with per-receipt totals after the main query runs.
            string cGSTPad = "";
            // Lists the names of the per-rate amount columns that must be summed later. Each entry
            // needs a matching Sum-prefixed placeholder column in the result.
            List<string> tAmountFltr = new List<string>();
            using (DataTable tvatAmt = new DataTable())
            {
                // Reads every VAT and cess rate pair used in RcvdDet, with no receipt filter. The
                // set of rate columns therefore depends on all stored detail rows, not on the
                // range being printed.
                string Qry = "Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt From " + GlobalVars.gCurDatabase + ".dbo.RcvdDet group by isnull(VatPer,0),isnull(CessPer,0)";
                BaseClass.FillTable(tvatAmt, Qry);
                foreach (DataRow dr in tvatAmt.Rows)
                {
                    // Column names are built from the rate value. A row with VatPer 5 gives names
                    // such as VatPer_ and VatAmt_ followed by the text of 5. Cess names are built
                    // the same way from CessPer.
                    string tVatPer = "VatPer_" + Extension.Tostring(Extension.ToDouble(dr["VatPer"]));
                    string tVatAmt = "VatAmt_" + Extension.Tostring(Extension.ToDouble(dr["VatPer"]));
                    string tAVatPer = "AVatPer_" + Extension.Tostring(Extension.ToDouble(dr["CessPer"]));
                    string tAVatAmt = "AVatAmt_" + Extension.Tostring(Extension.ToDouble(dr["CessPer"]));
                    string tVatGAmt = "VatGAmt_" + Extension.Tostring(Extension.ToDouble(dr["VatPer"]));
                    string sVatAmt = "SumVatAmt_" + Extension.Tostring(Extension.ToDouble(dr["VatPer"]));
                    string sAVatAmt = "SumAVatAmt_" + Extension.Tostring(Extension.ToDouble(dr["CessPer"]));
                    string sVatGAmt = "SumVatGAmt_" + Extension.Tostring(Extension.ToDouble(dr["VatPer"]));
                    // For each rate, adds a constant column holding the rate and CASE columns that
                    // keep a line's tax, cess or gross amount only when the line has that rate,
                    // and 0 otherwise. Summing such a column over one receipt gives that receipt's
                    // total for that rate. The fragment ends with a comma because it is spliced in
                    // ahead of the SumDet columns.
                    cGSTRPad = cGSTRPad + " " + Extension.ToDouble(dr["VatPer"]) + " as [" + tVatPer + "], case when isnull(RcvdDet.VatPer,0) = " + Extension.ToDouble(dr["VatPer"]) + " then isnull(RcvdDet.VatAmt,0) else 0 end as [" + tVatAmt + "]," + " " + Extension.ToDouble(dr["CessPer"]) + " as [" + tAVatPer + "], case when isnull(RcvdDet.CessPer,0) = " + Extension.ToDouble(dr["CessPer"]) + " then isnull(RcvdDet.CessAmt,0) else 0 end as [" + tAVatAmt + "], case when isnull(RcvdDet.VatPer,0) = " + Extension.ToDouble(dr["VatPer"]) + " then isnull(RcvdDet.GAmt,0) else 0 end as [" + tVatGAmt + "],";
                    // Adds 0.00 placeholders for the Sum columns so the DataTable has writable
                    // columns for the totals computed after the query.
                    cGSTPad = cGSTPad + "0.00 as [" + sVatAmt + "],0.00 as [" + sAVatAmt + "],0.00 as [" + sVatGAmt + "],";
                    // Two groups can share a VatPer but differ in CessPer, which produces the same
                    // VatAmt_ and VatGAmt_ names. The checks keep each name in the list only once,
                    // so it is summed once.
                    if (!BaseClass.FindInList(tAmountFltr, tVatAmt)) tAmountFltr.Add(tVatAmt);
                    if (!BaseClass.FindInList(tAmountFltr, tAVatAmt)) tAmountFltr.Add(tAVatAmt);
                    if (!BaseClass.FindInList(tAmountFltr, tVatGAmt)) tAmountFltr.Add(tVatGAmt);
                }
            }
            string tSGST = "";
            string tCGST = "";
            List<string> tGAmountFltr = new List<string>();
            // GetGSTString fills tSGST and tCGST with extra select text for the RcvdDet table and
            // returns, in tGAmountFltr, further column names to be summed per receipt. Those names
            // are handled the same way as tAmountFltr below.
            BaseClass.GetGSTString(ref tSGST, ref tCGST, ref tGAmountFltr, "RcvdDet");
            using (DataTable Dt = new DataTable())
            {
                // Company details are inlined as literal values from GlobalVars, so every row
                // repeats them. The left joins add book, party, delivery party, area, city, state,
                // country, agent, currency, item, unit, lot, station, vehicle, driver and
                // transport names, each defaulting to an empty string or 0. The SumDet subquery
                // adds per-receipt quantity and amount totals and the linked sale bill number.
                // Rows are ordered by challan number, serial character and detail serial number.
                string Qry = " Select isnull(RcvdMst.RcvdId,0) RcvdId, '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" +
                            SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3,'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState,'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" +
                            SqlText(GlobalVars.gcCompCaption) + "' as CompCaption,'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" +
                            SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo,'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone,'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompCstDate).ToShortDateString() + "',3) as CompCstDt,'" +
                            SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompGstDate).ToShortDateString() + "',3) as CompGstDt,'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompNewGstDate).ToShortDateString() + "',3) as NewCompGstDt,'" +
                            SqlText(GlobalVars.gcCompPAN) + "' as CompPAN,'" + SqlText(GlobalVars.gcCompEmail) + "' as CompeMail,'" + SqlText(GlobalVars.gcCompMobNo) + "' as CompMobNo, ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, ( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " +
                            GlobalVars.gnCompId.ToString() + ") as CompStamp, ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN, isnull(UserMst.UserName,'') UserName, isnull(RcvdMst.ChlNo,0) ChlNo,isnull(RcvdMst.ChlChr,'') ChlChr, convert(varchar(10),RcvdMst.ChlDt,3) ChlDt, convert(char(5),RcvdMst.ChlTime,108) ChlTime, isnull(Rcvdmst.Dimension,'') ChlNoStr,isnull(SumDet.BillNoStr,'') BillNoStr, " +
                            "isnull(RcvdMst.OrderNo,'') OrderNo, isnull(RcvdMst.TaxType,'') TaxType, isnull(BookMst.AccName,'') BookName," +
                            "isnull(AccMst.AccName,'') AccName, isnull(AccMst.CategoryType,'') CategoryType," +
                            "isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.LandMark,'') Add3, isnull(AreaMst.AreaName,'') AreaName, " +
                            "isnull(CityMst.CityName,'') CityName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo," +
                            "isnull(DAccMst.AccName,'') DAccName, isnull(DAccMst.BlockNo,'') DAdd1, isnull(DAccMst.Street,'') DAdd2,isnull(DAccMst.LandMark,'') DAdd3, " +
                            "isnull(DAreaMst.AreaName,'') DAreaName,isnull(DCityMst.CityName,'') DCityName, isnull(DStateMst.StateName,'') DStateName,isnull(DCountryMst.CountryName,'') DCountryName, " +
                            "isnull(DAccMst.PhoneNo,'') DAccPhoneNo,isnull(DAccMst.MobNo,'') DAccMobNo, isnull(DAccMst.PinCode,'') DPinCode,isnull(DAccMst.AccCode,'') DAccCode,isnull(DAccMst.AdharNo,'') DAdharNo, " +
                            "isnull(FCityMst.CityName,'') FromStation,isnull(TCityMst.CityName,'') ToStation, isnull(HasteMst.HasteName,'') HasteName,isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, " +//FCityMst.CityName For From Location,TCityMst.CityName For To Location
                            "isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, isnull(AccMst.ContactPerson,'') ContactPerson,isnull(AccMst.PinCode,'') PinCode,isnull(AccMst.AccCode,'') AccCode,isnull(AccMst.AdharNo,'') AdharNo, " +
                            "isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,isnull(RcvdMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName," +
                            "isnull(RcvdMst.eBillNo,'') eBillNo,convert(varchar(10),RcvdMst.eBillDt,3) eBillDt, isnull(RcvdMst.ContainerNo,'') ContainerNo,isnull(RcvdMst.ContainerSealNo,'') ContainerSealNo, " +
                            "isnull(RcvdMst.LocalOgs,'') LocalOgs,isnull(RcvdMst.LrNo,'') LrNo,convert(varchar(10),RcvdMst.LrDt,3) LrDt, " +
                            "isnull(RcvdMst.TAmt,0) TAmt, isnull(RcvdMst.TDiscAmt,0) TDiscAmt, isnull(RcvdMst.TDisc1Amt,0) TDisc1Amt, isnull(RcvdMst.TDisc2Amt,0) TDisc2Amt, " +
                            "(isnull(RcvdMst.TVatAmt,0) + isnull(RcvdMst.TCessAmt,0)) TVatAmt, isnull(RcvdMst.TGAmt,0) TGAmt, isnull(RcvdMst.CstPer,0) CstPer,isnull(RcvdMst.CstAmt,0) CstAmt, " +
                            "isnull(RcvdMst.LessPer,0) LessPer,isnull(RcvdMst.LessAmt,0) LessAmt,isnull(RcvdMst.AddPer,0) AddPer, isnull(RcvdMst.AddAmt,0) AddAmt,isnull(RcvdMst.NetAmt,0) NetAmt, " +
                            "isnull(VehicleMst.VehicleNumber,'') VehicleNumber,isnull(VehicleMst.Owner,'') VehicleOwner,isnull(VehicleMst.Address,'') VehicleAddress, isnull(VehicleMst.RTO,'') VehicleRTO,isnull(VehicleMst.MobNo,'') VehicleMobNo,isnull(VehicleMst.EngineNo,'') VehicleEngineNo, " +
                            " isnull(VehicleMst.ChasisNo,'') VehicleChasisNo,isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') DriverLicense, " +
                            " isnull(DriverMst.MobNo,'') DriverMobNo, isnull(CurrencyMst.CurrencyName,'') CurrencyName, isnull(RcvdMst.CurrencyAmt,0) CurrencyAmt,isnull(RcvdMst.CurrencyRate,0) CurrencyRate, " +
                            " isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpName,'') ItemGrpName, isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(LotMst.LotNo,'') BatchNo,isnull(RcvdDet.ExpDt,'') ExpDt, isnull(ItemMst.HsnCode,'') HsnCode, isnull(ItemMst.Remarks,'') ItmRemarks," +
                            " isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo, isnull(UnitMst.UnitName,'') UnitName,isnull(ScreenMst.ScreenName,'') ScreenName, " +
                            "isnull(RcvdDet.SrNo,0) SrNo, isnull(RcvdDet.PCase,0) PCase,isnull(RcvdDet.Box,0) Box,isnull(RcvdDet.Pcs,0) Pcs,isnull(RcvdDet.NetPcs,0) NetPcs, " +
                            "isnull(RcvdDet.FCase,0) FCase,isnull(RcvdDet.FBox,0) FBox,isnull(RcvdDet.FPcs,0) FPcs,isnull(RcvdDet.FNetPcs,0) FNetPcs, " +
                            "isnull(RcvdDet.Rate,0) Rate,isnull(RcvdDet.MstRate,0) MstRate,isnull(RcvdDet.RatePerUnit,0) RatePerUnit,isnull(RcvdDet.VatGAmt,0) VatGAmt, " +
                            "isnull(RcvdDet.PackPer,0) PackPer,isnull(RcvdDet.Mrp,0) Mrp,isnull(RcvdDet.Remarks,'') GridRemarks, " +
                            "isnull(RcvdDet.RateApp,'') RateApp,isnull(RcvdDet.Amt,0) Amt,isnull(RcvdDet.DiscPer,0) DiscPer, " +
                            "isnull(RcvdDet.DiscAmt,0) DiscAmt,isnull(RcvdDet.Disc1Per,0) Disc1Per,isnull(RcvdDet.Disc1Amt,0) Disc1Amt, " +
                            "isnull(RcvdDet.Disc2Per,0) Disc2Per,isnull(RcvdDet.Disc2Amt,0) Disc2Amt, " +
                            "isnull(RcvdDet.VatPer,0) VatPer,isnull(RcvdDet.VatAmt,0) VatAmt,isnull(RcvdDet.CessPer,0) CessPer, " +
                            "isnull(RcvdDet.CessAmt,0) CessAmt, isnull(RcvdDet.SGstPer,0) SGstPer,isnull(RcvdDet.SGstAmt,0) SGstAmt, " +
                            "isnull(RcvdDet.CGstPer,0) CGstPer,isnull(RcvdDet.CGstAmt,0) CGstAmt, isnull(RcvdDet.IGstPer,0) IGstPer,isnull(RcvdDet.IGstAmt,0) IGstAmt, " +
                            "isnull(RcvdDet.GstGAmt,0) GstGAmt,isnull(RcvdDet.FSGstAmt,0) FSGstAmt, isnull(RcvdDet.FCGstAmt,0) FCGstAmt,isnull(RcvdDet.FIGstAmt,0) FIGstAmt, " +
                            "isnull(RcvdDet.FGstGAmt,0) FGstGAmt, isnull(RcvdDet.SGstPer,0) + isnull(RcvdDet.CGstPer,0)  TotItmGstPerc, isnull(RcvdDet.SGstAmt,0) + isnull(RcvdDet.CGstAmt,0)  TotItmGstAmt, " +
                            "isnull(RcvdDet.FSGstAmt,0) + isnull(RcvdDet.FCGstAmt,0)  TotItmFGstAmt, isnull(RcvdDet.GAmt,0) GAmt,isnull(RcvdDet.SubString,'') SubString," + cGSTRPad + cGSTPad + tSGST + tCGST + " " +
                            "SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs, SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs, SumDet.TotAmt " +
                            "From " + GlobalVars.gCurDatabase + ".dbo.RcvdMst left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = RcvdMst.CrtBy " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.RcvdDet on RcvdDet.RcvdId = RcvdMst.RcvdId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = RcvdMst.BookId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = RcvdMst.AccId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = RcvdMst.AgentId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = RcvdMst.CurrencyId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = RcvdDet.ItemId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = RcvdDet.ScreenId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = RcvdDet.LotId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = RcvdMst.DAccId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst DAreaMst on DAreaMst.AreaId = DAccMst.AreaId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = DAccMst.CityId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst DStateMst on DStateMst.StateId = DAccMst.StateId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst DCountryMst on DCountryMst.CountryId = DAccMst.CountryId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst FCityMst on FCityMst.CityId = RcvdMst.StationId " +//For From Location
                            "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst TCityMst on TCityMst.CityId = RcvdMst.TStationId " +//For To Location
                            "left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = RcvdMst.HasteId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = RcvdMst.VehicleId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst DriverMst on DriverMst.DriverId = RcvdMst.DriverId " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = RcvdMst.TransportId " +
                            "left join ( select max(isnull(SaleMst.BillNoStr,'')) BillNoStr,sumDet.RcvdId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, " +
                                         "   isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amt),0) TotAmt " +
                                         "  From " + GlobalVars.gCurDatabase + ".dbo.RcvdDet SumDet " +
                                         "  left join " + GlobalVars.gCurDatabase + ".dbo.RcvdMst on RcvdMst.RcvdId = SumDet.RcvdId " +
                                         "  left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.RcvdDetId = SumDet.RcvdDetId " +
                                         "  left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId " +
                                         "  where SumDet.RcvdId = RcvdMst.RcvdId " +
                                         "  group by SumDet.RcvdId)  " +
                                         "  SumDet on SumDet.RcvdId = RcvdMst.RcvdId where isnull(RcvdMst.ChlNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() +
                                         " And isnull(RcvdMst.ChlChr,'') = " + BaseClass.v2c(cInvChr, "C") +
                                         " And isnull(RcvdMst.Entry,'') = " + BaseClass.v2c(Entry, "C") +
                                         " And isnull(RcvdMst.Code,'') = " + BaseClass.v2c(Code, "C") +
                                         " And isnull(RcvdMst.TaxType,'') = " + BaseClass.v2c(cTaxType, "C") + " order by isnull(RcvdMst.ChlNo,0),isnull(RcvdMst.ChlChr,''),isnull(RcvdDet.SrNo,0) ";
                // Runs the assembled query into Dt; after this the Sum columns are still the 0.00
                // placeholders.
                BaseClass.FillTable(Dt, Qry);
                // Collects the distinct RcvdId values so each receipt's totals are computed
                // separately. Field<int> expects RcvdId to come back as an integer column.
                var groupedDetails = from b in Dt.AsEnumerable()
                                     group b by b.Field<int>("RcvdId") into g
                                               select new { IdFldValue = g.Key };
                foreach (var s in groupedDetails)
                {
                    int nIdFldValue = Extension.ToInt32(s.IdFldValue);
                    // For each rate amount column, writes the receipt's total into the matching
                    // Sum column on every row of that receipt. For example, a receipt with one 5
                    // percent line taxed 10 and one 18 percent line taxed 36 has 10 and 0 in the 5
                    // percent amount column, so every row of that receipt gets 10 as the 5 percent
                    // sum and 36 as the 18 percent sum.
                    foreach (string tAmt in tAmountFltr)
                    {
                        string tAmtFldName = Extension.Tostring(tAmt).Trim();
                        // The view filter limits the rows being updated to the current receipt.
                        // Compute applies the same receipt condition on its own, so the sum does
                        // not depend on the view.
                        Dt.DefaultView.RowFilter = "RcvdId = " + nIdFldValue.ToString();
                        foreach (DataRowView dr in Dt.DefaultView)
                        {
                            var tSum = Extension.ToDouble(Dt.Compute("Sum([" + tAmtFldName + "])", "RcvdId = " + nIdFldValue.ToString() + ""));
                            // The write goes through the DataRowView into the underlying row. It
                            // needs a column named Sum plus the amount name, which the
                            // placeholders provide.
                            dr["Sum" + tAmtFldName] = tSum;
                        }
                    }
                    // Does the same per-receipt summing for the GST columns named by GetGSTString.
                    foreach (string tAmt in tGAmountFltr)
                    {
                        string tAmtFldName = Extension.Tostring(tAmt).Trim();
                        Dt.DefaultView.RowFilter = "RcvdId = " + nIdFldValue.ToString();
                        foreach (DataRowView dr in Dt.DefaultView)
                        {
                            var tSum = Extension.ToDouble(Dt.Compute("Sum([" + tAmtFldName + "])", "RcvdId = " + nIdFldValue.ToString() + ""));
                            dr["Sum" + tAmtFldName] = tSum;
                        }
                    }
                }
                // Clears the last receipt filter so the returned table's default view shows all
                // rows again.
                Dt.DefaultView.RowFilter = null;
                return Dt;
            }
        }

        /// <summary>
        /// Runs each print layout configured for this form and menu. For each one it shows the
        /// print-options dialog, builds the data with GetPrintTable and then mails, previews,
        /// prints or exports it, depending on the button the user chose.
        /// </summary>
        private void CallPrint(object sender)
        {
            // Gets the print file names configured for the clicked button, this form and the menu.
            // Each name is processed in turn with its own settings row.
            List<string> oPrn = BaseClass.GetPrintFileName(sender, this.Name, MenuName, 0, 0);
            foreach (string PrintFile in oPrn)
            {
                DataRow oFormExcelRow = BaseClass.GetFormExcelRow(this.Name, MenuName, PrintFile);
                string tPrinterName = "";
                int nPCopy = 1;
                // The copy count and printer name from the settings row are used only when the row
                // exists and its DefCopy is positive. Otherwise one copy is sent to an empty
                // printer name.
                if (oFormExcelRow != null && Extension.ToInt32(oFormExcelRow["DefCopy"]) > 0)
                {
                    nPCopy = Extension.ToInt32(oFormExcelRow["DefCopy"]);
                    tPrinterName = Extension.Tostring(oFormExcelRow["DefPrinter"]).Trim();
                }
                // An empty print file name ends the whole method, skipping any print files after
                // it.
                if (PrintFile == "") return;
                // Casts the current record to RcvdMst, so this needs a current record to be bound.
                // Its BookId is passed to the dialog.
                int nFin = Extension.ToInt32(((RcvdMst)bindingSource.Current).BookId);
                string nCustIdStr = "";
                string tInvChr = Extension.Tostring(txtSerialChr.Text).Trim();
                // The filter string passed to the dialog restricts accounts to those whose AccType
                // is SALES BOOK.
                string cFilterStr = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";
                // The dialog opens with the current challan number as both the start and the end
                // of the range, and with the serial character from the screen. The user can change
                // them before confirming.
                using (frmPrintOption frm = new frmPrintOption(sender, Extension.ToInt32(txtChlNo.Text), Extension.ToInt32(txtChlNo.Text), tInvChr, nCustIdStr, nPCopy, nFin, cFilterStr, 0, 0))
                {
                    frm.ShowDialog();
                    // The dialog reports the user's choice through its Tag. An empty Tag or Cancel
                    // stops all remaining print files too, because this returns instead of moving
                    // to the next one.
                    if (Extension.Tostring(frm.Tag).Trim() == "" || Extension.Tostring(frm.Tag).Trim() == "Cancel") return;
                    bool oPreview = false;
                    if (Extension.Tostring(frm.Tag).Trim() == "Preview") oPreview = true;
                    int nCopy = frm.nCopy;
                    int nFrInvNo = frm.nFInvNo;
                    // Builds the data from the range, serial character and tax type chosen in the
                    // dialog, not from the values it was opened with.
                    DataTable myDataTable = GetPrintTable(frm.nFInvNo, frm.nTInvNo, frm.cInvChr, frm.cTaxType);
                    if (Extension.Tostring(frm.Tag).Trim() == "Mail")
                    {
                        // The mail option passes the whole table and RcvdId as the key column to
                        // the mail status screen.
                        using (frmeMailStatus frm1 = new frmeMailStatus(myDataTable, PrintFile, "RcvdId"))
                        {
                            frm1.ShowDialog();
                        }
                    }
                    else
                    {
                        bool isPDF = false;
                        if (Extension.Tostring(frm.Tag).Trim() == "PDF") isPDF = true;
                        // Any other Tag prints, or previews when the Tag is Preview. A Tag of PDF
                        // sets the PDF flag instead. RcvdId is passed as the key column, along
                        // with the copy count from the dialog and the printer from the settings
                        // row.
                        PrintExcelFile.OpenExcelPrint(myDataTable, PrintFile, "RcvdId", oPreview, nCopy, false, PrintFile, tPrinterName, true, isPDF);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the challan date against the financial year held in GlobalVars. Opening entries,
        /// where Code is OPEN, must be dated strictly before FyStartDate, so a date equal to
        /// FyStartDate is rejected. All other entries must fall between FyStartDate and FyEndDate
        /// inclusive. Setting e.Cancel keeps focus in the box until the date is corrected.
        /// </summary>
        private void txtChlDt_Validating(object sender, CancelEventArgs e)
        {
            DateTime dDt = Extension.ToDateTime(((ZalverioMaskTextBox)sender).Text);
            if (Code == "OPEN")
            {
                if (dDt >= GlobalVars.FyStartDate)
                {
                    MessageBox.Show("Date must be less than financial year");
                    e.Cancel = true;
                    return;
                }
            }
            else if (dDt < GlobalVars.FyStartDate || dDt > GlobalVars.FyEndDate)
            {
                MessageBox.Show("Date must be within financial year");
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// When the date box gets focus on a non-opening entry whose date has a year below 1911,
        /// this sets both the text and the bound record's ChlDt to today.
        /// </summary>
        private void txtChlDt_Enter(object sender, EventArgs e)
        {
            // Skipped while the Save or Cancel navigator button is checked.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                        ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)

                return;

            if (bindingSource.Current != null)
            {
                if (Extension.ToDateTime(txtChlDt.Text).Year < 1911 && Code != "OPEN")
                {
                    // The text box and the bound property are both set, so the screen and the
                    // record agree before validation runs.
                    txtChlDt.Text = DateTime.Now.ToShortDateString();
                    ((RcvdMst)bindingSource.Current).ChlDt = Extension.ToDateTime(DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Validates the selected party, but only when the combo box itself has focus and neither
        /// Save nor Cancel is checked.
        /// </summary>
        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)

                return;

            if (cboAccId.Focused)
            {
                DataRowView dr = (DataRowView)cboAccId.SelectedItem;
                if (dr != null)
                {
                    // The selected row's BlackList field is compared after trimming and
                    // upper-casing, so y and Y both count. Answering No cancels validation and
                    // keeps the user on the combo box. Answering Yes lets the value through.
                    if (Extension.Tostring(dr["BlackList"]).Trim().ToUpper() == "Y")
                    {
                        if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Bright Depot",
                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // The blank check runs after the blacklist check. It shows a message and refocuses
                // the box but does not set e.Cancel, so validation still succeeds.
                if (Extension.Tostring(cboAccId.Text) == "")
                {
                    MessageBox.Show(this, "Customer should not be blank...", "Alert Message!",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    cboAccId.Focus();
                }
            }
        }

        /// <summary>
        /// Before an edit starts, passes the current record's RcvdId, the RcvdMST table name, and
        /// the form's Entry and Code to FindRelatedData. A true result cancels the edit. Nothing is
        /// checked when no record is current.
        /// </summary>
        private void frmBranchRec_EditBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                if (BaseClass.FindRelatedData(Extension.ToInt32(((RcvdMst)bindingSource.Current).RcvdId), "RcvdMST", Entry, Code)) e.Cancel = true;
            }
        }
    }
}
