/*
 * Builds the print data for purchase invoices and sends purchase barcode labels to print or
 * e-mail. GetPrintTable first reads every distinct VAT and cess rate pair in PurcDet and turns
 * each pair into per-rate SQL columns. It then runs one flattened query that returns one row per
 * invoice line for a serial-number range, with company, party, agent, transport, vehicle, item and
 * add/less columns on every row. Last, it writes per-invoice totals of the per-rate amount columns
 * into placeholder Sum columns. BarCodeCallPrint loops over the label layouts tied to the clicked
 * control, asks the user for range, copies and mode, and hands GetBarCodePrintTable's rows to the
 * mail dialog or to PrintExcelFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.PurcMst;
using Microsoft.EntityFrameworkCore;

namespace Transaction
{
    /// <summary>
    /// Purchase Invoice
    /// </summary>
    public partial class frmPurcMst : frmNavigation
    {
        /// <summary>
        /// Returns invoices whose SerialNo lies between nFInvNo and nTInvNo inclusive, whose
        /// SerialChr equals cInvChr exactly, and whose Entry and Code match this form's values. The
        /// rows are ordered by SerialNo and line SrNo, and the view filter is cleared before returning.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType = "")
        {
            // Both strings collect select-list fragments that each end in a comma, so they can be
            // spliced between the fixed item columns and the SumDet totals without extra
            // separators.
            string ccVatPerAmt = "";
            string cGridSummary = "";
            // dtVatGST is the table that is returned; lstVatGst collects the per-rate amount
            // column names that later receive per-invoice totals.
            DataTable dtVatGST = new DataTable();
            List<string> lstVatGst = new List<string>();

            using (DataTable dtVatPerGST = new DataTable())
            {
                // This query has no invoice filter, so the column set spans every rate pair in the
                // whole current PurcDet table. Rates that an invoice does not use still appear on
                // its rows, holding zero.
                string ccQry = "Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, " +
                            "isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt " +
                            "From " + GlobalVars.gCurDatabase + ".dbo.PurcDet group by isnull(VatPer,0),isnull(CessPer,0)";
                BaseClass.FillTable(dtVatPerGST, ccQry);

                // Each rate pair adds a constant rate column and conditional amount columns. For a
                // line with VatPer 5 and VatAmt 10, the VatAmt column named for 5 shows 10, and
                // the VatAmt column of every other rate shows 0 on that line.
                foreach (DataRow drVatGstRow in dtVatPerGST.Rows)
                    {
                        string cGVatPer = "VatPer_" + Extension.Tostring((drVatGstRow["VatPer"]).ToDouble());
                        string cGVatAmt = "VatAmt_" + Extension.Tostring((drVatGstRow["VatPer"]).ToDouble());

                        string cGCessPer = "AVatPer_" + Extension.Tostring((drVatGstRow["CessPer"]).ToDouble());
                        string cGCessAmt = "AVatAmt_" + Extension.Tostring((drVatGstRow["CessPer"]).ToDouble());
                        string cVatGAmt = "VatGAmt_" + Extension.Tostring((drVatGstRow["VatPer"]).ToDouble());

                        // The case expressions copy a line's VatAmt, CessAmt or GAmt only into the
                        // columns of its own rate, so summing one column later gives the tax or
                        // gross amount at that single rate.
                        ccVatPerAmt += "" + (drVatGstRow["VatPer"]).ToDouble() + " as [" + cGVatPer + "], " +
                                    "case when isnull(PurcDet.VatPer,0) = " + (drVatGstRow["VatPer"]).ToDouble() +
                                    " then isnull(PurcDet.VatAmt,0) else 0 end as [" + cGVatAmt + "]," +
                                    "" + (drVatGstRow["CessPer"]).ToDouble() + " as [" + cGCessPer + "], " +
                                    "case when isnull(PurcDet.CessPer,0) = " + (drVatGstRow["CessPer"]).ToDouble() +
                                    " then isnull(PurcDet.CessAmt,0) else 0 end as [" + cGCessAmt + "], " +
                                    "case when isnull(PurcDet.VatPer,0) = " + (drVatGstRow["VatPer"]).ToDouble() +
                                    " then isnull(PurcDet.GAmt,0) else 0 end as [" + cVatGAmt + "],";

                        // These constant 0.00 columns exist only so that the result table already
                        // has SumVatAmt_, SumAVatAmt_ and SumVatGAmt_ columns for the loop at the
                        // end to overwrite. Without them, that assignment would fail on a missing
                        // column.
                        cGridSummary += "0.00 as [SumVatAmt_" + Extension.Tostring((drVatGstRow["VatPer"]).ToDouble()) + "]," +
                        			"0.00 as [SumAVatAmt_" + Extension.Tostring((drVatGstRow["CessPer"]).ToDouble()) + "]," +
                        			"0.00 as [SumVatGAmt_" + Extension.Tostring((drVatGstRow["VatPer"]).ToDouble()) + "],";
                        // The list is kept free of duplicates because several rate pairs can share
                        // one VAT or cess rate, and each amount column must be summed only once.
                        if (!BaseClass.FindInList(lstVatGst, cGVatAmt))
                            lstVatGst.Add(cGVatAmt);

                        if (!BaseClass.FindInList(lstVatGst, cGCessAmt))
                            lstVatGst.Add(cGCessAmt);

                        if (!BaseClass.FindInList(lstVatGst, cVatGAmt))
                            lstVatGst.Add(cVatGAmt);
                    }
            }

            string cItemGST = "";
            string cTotItemGST = "";
            List<string> lstSGST = new List<string>();
            // GetGSTString fills both strings by reference with further select fragments built for
            // the PurcDet alias. They are spliced into the query right after the per-rate columns.
            BaseClass.GetGSTString(ref cItemGST, ref cTotItemGST, ref lstSGST, "PurcDet");

            string cGridLSCaption = "";
            // Each visible row of the add/less grid contributes four PurcMst columns: caption,
            // sign, percentage and amount. Hidden rows add nothing to the result.
            foreach (DataGridViewRow grdRow in grdAdLs.Rows)
            {
                if (grdRow.Visible)
                {
                    // The ColAmount cell's Tag is trimmed and its first eight characters form the
                    // column prefix, so a tag such as AddLess1x yields AddLess1Caption,
                    // AddLess1Sign, AddLess1Perc and AddLess1Amt.
                    string cColBuildName = Extension.Tostring(grdRow.Cells["ColAmount"].Tag).Trim().Left(8);

                    cGridLSCaption += ",isnull(PurcMst." + cColBuildName + "Caption,'') as " + cColBuildName + "Caption" +
                                    ",isnull(PurcMst." + cColBuildName + "Sign,'') as " + cColBuildName + "Sign" +
                                    ",isnull(PurcMst." + cColBuildName + "Perc,0) as " + cColBuildName + "Perc" +
                                    ",isnull(PurcMst." + cColBuildName + "Amt,0) as " + cColBuildName + "Amt";
                }
            }

            // Company details are embedded as literal values, so every row repeats them. Logo,
            // stamp and CIN come from subqueries on the common database. PurcDet and every master
            // table are left joined, so an invoice with no lines still returns one row with empty
            // item fields. The SumDet derived table adds per-invoice totals of Pcs, Box, PCase and
            // Amt to each line.
            string cQry = "Select isnull(PurcMst.PurcId,0) PurcId, " +
                    "'" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1," +
                    "'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3," +
                    "'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState," +
                    "'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption," +
                    "'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName," +
                    "'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" + GlobalVars.gcCompBankAcNo + "' as CompBankAcNo," +
                    "'" + GlobalVars.gcCompBankIFSC + "' as CompBankIFSC," +
                    "'" + GlobalVars.gcCompPhoneNo + "' as CompPhone,'" + GlobalVars.gcCompCstNo + "' as CompCstNo, " +
                    "convert(varchar(10),'" + (GlobalVars.gcCompCstDate).ToDateTime().ToShortDateString() + "',3) as CompCstDt," +
                    "'" + GlobalVars.gcCompGstNo + "' as CompGstNo,  " +
                    "convert(varchar(10),'" + (GlobalVars.gcCompGstDate).ToDateTime().ToShortDateString() + "',3) as CompGstDt," +
                    "'" + GlobalVars.gcCompNewGstNo + "' as NewCompGstNo, " +
                    "'" + GlobalVars.gcCompPinCode + "' as CompPinCode," + GlobalVars.FinYear + "as FinYear, " +
                    "'" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear," +
                    "'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart, " +
                    "'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart,  " +
                    "convert(varchar(10),'" + (GlobalVars.gcCompNewGstDate).ToDateTime().ToShortDateString() + "',3) as NewCompGstDt," +
                    "'" + GlobalVars.gcCompPAN + "' as CompPAN,isnull(UserMst.UserName,'') UserName, " +
                    "( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompLogo, " +
                    "( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompStamp, " +
                    "( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompCIN, " +

                    "isnull(PurcMst.SerialNo,0) SerialNo ,isnull(PurcMst.SerialChr,'') SerialChr, " +
                    "isnull(PurcMst.InvNo,'') InvNo,convert(varchar(10),PurcMst.InvDt,3) InvDt, " +
                    "isnull(PurcMst.ChlNo,0) ChlNo,convert(varchar(10),PurcMst.ChlDt,3) ChlDt, " +
                    "isnull(PurcMst.OrdNo,0) OrdNo,convert(varchar(10),PurcMst.OrdDt,3) OrdDt, " +
                    "isnull(PurcMst.TCSPer, 0) TCSPer," +
                    "isnull(PurcMst.TCSAmt, 0) TCSAmt,isnull(PurcMst.FinalAmt, 0) FinalAmt, " +
                    "isnull(PurcChlnMst.ChlNo, 0) GridChlnNo,convert(varchar(10), PurcChlnMst.ChlDt, 3) GridChlDt, " +
                    "isnull(AccMst.AccId,0) AccId,isnull(BookMst.AccName,'') BookName, " +
                    "isnull(AccMst.AccName,'') AccName,  " +
                    "isnull(AccMst.BlockNo,'') Add1, " +
                    "isnull(AccMst.Street,'') Add2, " +
                    "isnull(AccMst.LandMark,'') LandMark,  " +
                    "isnull(AreaMst.AreaName,'') AreaName, " +
                    "isnull(StateMst.StateName,'') StateName, " +
                    "isnull(CountryMst.CountryName,'') CountryName, " +
                    "isnull(AccMst.eMail,'') eMail, isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, " +
                    "case when convert(date,PurcMst.InvDt,106) >= convert(date,AccMst.NewGstDate,106) then " +
                    "isnull(AccMst.NewGstNo,'') else '' end NewGstNo, convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, " +
                    "isnull(Purcmst.eBillNo,'') eBillNo," +
                    "convert(varchar(10),PurcMst.eBillDt,3) eBillDt, " +
                    "isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo,isnull(AccMst.Pan,'') AccPan, " +
                    "isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, " +
                    "isnull(CityMst.CityName,'') CityName, " +
                    "isnull(AgentMst.AccName,'') AgentName,  " +
                    "isnull(PurcMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName,  " +
                    "isnull(PurcMst.RdUrd,'') RdUrd,isnull(PurcMst.LocalOgs,'') LocalOgs,isnull(PurcMst.LrNo,'') LrNo, " +
                    "isnull(PurcMst.TAmt,0) TAmt, " +
                    "isnull(PurcMst.gAmt0,0) GAmt0, isnull(PurcMst.gAmt4,0) GAmt4, isnull(PurcMst.gAmt12,0) GAmt12, " +
                    "isnull(PurcMst.Vat0Amt,0) Vat0Amt,  isnull(PurcMst.Vat4Amt,0) Vat4Amt, isnull(PurcMst.Vat12Amt,0) Vat12Amt, " +
                    "isnull(PurcMst.Cess0Amt,0) Cess0Amt,  isnull(PurcMst.Cess4Amt,0) Cess4Amt, isnull(PurcMst.Cess12Amt,0) Cess12Amt , " +
                    "isnull(PurcMst.TDiscAmt,0) TDiscAmt,isnull(PurcMst.TVatAmt,0) TVatAmt,isnull(PurcMst.TGAmt,0) TGAmt, " +
                    "isnull(PurcMst.NetAmt,0) NetAmt,isnull(PurcMst.RndOffAmt,0) RndOffAmt, " +
                  "isnull(PurcMst.TDisc1Amt,0) TDisc1Amt,isnull(PurcMst.TDisc2Amt,0) TDisc2Amt, " +
                    "isnull(VehicleMst.VehicleNumber,'') VehicleNumber,isnull(VehicleMst.Owner,'') VehicleOwner,isnull(VehicleMst.Address,'') VehicleAddress, " +
                    "isnull(VehicleMst.RTO,'') VehicleRTO,isnull(VehicleMst.MobNo,'') VehicleMobNo,isnull(VehicleMst.EngineNo,'') VehicleEngineNo, " +
                    "isnull(VehicleMst.ChasisNo,'') VehicleChasisNo,isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') DriverLicense, " +
                    "isnull(DriverMst.MobNo,'') DriverMobNo, " +
                    "isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.HsnCode,'') HsnCode, " +
                    "isnull(ScreenMst.ScreenName,'') ScreenName, " +
                    "isnull(ItemMst.Remarks,'') ItmRemarks,isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo, " +
                    "isnull(PurcDet.SrNo,0) SrNo,isnull(PurcDet.Pcs,0) Pcs, isnull(PurcDet.IsRSP, '') IsRSP, " +
                    "isnull(PurcDet.Box,0) Box,isnull(PurcDet.PCase,0) PCase,isnull(PurcDet.FPcs,0) FPcs,isnull(PurcDet.FBox,0) FBox,isnull(PurcDet.FCase,0) FCase, " +
                    "isnull(PurcDet.Rate,0) Rate,isnull(PurcDet.MstRate,0) MstRate,isnull(PurcDet.RatePerUnit,0) RatePerUnit,isnull(PurcDet.VatGAmt,0) VatGAmt, " +
                    "isnull(PurcDet.PackPer,0) PackPer, isnull(PurcDet.RateApp,'') RateApp,isnull(PurcDet.Amt,0) Amt,isnull(PurcDet.DiscPer,0) DiscPer, " +
                    "isnull(PurcDet.DiscAmt,0) DiscAmt, isnull(PurcDet.Disc1Per,0) Disc1Per,isnull(PurcDet.Disc1Amt,0) Disc1Amt, " +
                    "isnull(PurcDet.Disc2Per,0) Disc2Per,  isnull(PurcDet.Disc2Amt,0) Disc2Amt, isnull(PurcDet.VatPer,0) VatPer,isnull(PurcDet.VatAmt,0) VatAmt," +
                    "isnull(PurcDet.CessPer,0) CessPer, isnull(PurcDet.CessAmt,0) CessAmt,isnull(PurcDet.GAmt,0) GAmt,isnull(PurcDet.Remarks,'') GridRemarks, " +
                    "isnull(PurcDet.SGstPer,0) SGstPer,isnull(PurcDet.SGstAmt,0) SGstAmt, " +
                    "isnull(PurcDet.CGstPer,0) CGstPer,isnull(PurcDet.CGstAmt,0) CGstAmt, isnull(PurcDet.IGstPer,0) IGstPer,isnull(PurcDet.IGstAmt,0) IGstAmt, " +
                    "isnull(PurcDet.GstGAmt,0) GstGAmt, isnull(PurcDet.SGstPer,0) + isnull(PurcDet.CGstPer,0)  TotItmGstPerc, " +
                    "isnull(PurcDet.SGstAmt,0) + isnull(PurcDet.CGstAmt,0)  TotItmGstAmt," +
                    (ccVatPerAmt + cGridSummary + cItemGST + cTotItemGST) + " " +
                    "isnull(SumDet.TotPcs,0) TotPcs, isnull(SumDet.TotBox,0) TotBox,  " +
                    "isnull(SumDet.TotPCase,0) TotPCase, isnull(SumDet.TotAmt,0) TotAmt" + cGridLSCaption + " From " + GlobalVars.gCurDatabase + ".dbo.PurcMst " +
                    "left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = PurcMst.CrtBy " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcId = PurcMst.PurcId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcMst.BookId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = PurcMst.AccId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcMst.AgentId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = PurcDet.ItemId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = PurcDet.ScreenId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = PurcMst.VehicleId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst DriverMst on DriverMst.DriverId = PurcMst.DriverId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet on PurcChlnDet.PurcChlnDetId = PurcDet.PurcChlnDetId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = PurcChlnDet.PurcChlnId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = PurcMst.TransportId " +
                    "left join ( select sumDet.PurcId,isnull(sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.PCase),0) " +
                    "TotPCase,isnull(Sum(SumDet.Box),0) TotBox, isnull(Sum(SumDet.Amt),0) TotAmt              " +
                    "From " + GlobalVars.gCurDatabase + ".dbo.PurcDet SumDet               " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst on PurcMst.PurcId = SumDet.PurcId              " +
                    "where SumDet.PurcId = PurcMst.PurcId group by SumDet.PurcId)              " +
                    "SumDet on SumDet.PurcId = PurcMst.PurcId " +
                   "where isnull(PurcMst.SerialNo,0) between " + nFInvNo + " And " + nTInvNo + " And isnull(PurcMst.SerialChr,'') = " + BaseClass.v2c(cInvChr, "C") + "" +
                   " And isnull(PurcMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcMst.Code,'') = " + BaseClass.v2c(Code, "C") + " order by isnull(PurcMst.SerialNo,0), isnull(PurcDet.SrNo,0)";
           // The filled table keeps the column names from the select, including the dynamic
           // per-rate and Sum placeholder columns.
           BaseClass.FillTable(dtVatGST, cQry);

            // A company's new GST number must not appear on invoices dated before its new GST
            // date, so the value is blanked on those rows.
            foreach (DataRow drGstRow in dtVatGST.Rows)
            {
                if ( drGstRow["InvDt"].ToDateTime() < GlobalVars.gcCompNewGstDate.ToDateTime())
                { drGstRow["NewCompGstNo"] = ""; }
            }

            // Quering the DataTable to get PurcId Values and Looping for 
            // Updating Calculated Value of Total Sum
            var invIds = dtVatGST.AsEnumerable().GroupBy(b => b.Field<int>("PurcId")).Select(g => new { IdFldValue = g.Key })
    ;

            // Each distinct PurcId is handled separately, so the totals never mix lines from
            // different invoices in the same range.
            foreach (var nIvId in invIds)
            {
                var nInvId = nIvId.IdFldValue.ToInt32();
                // Every amount column gathered from the rate pairs gets its own Sum column, named
                // by putting Sum in front of it. For example, VatAmt_5 is totalled into
                // SumVatAmt_5.
                foreach (string cGrdColName in lstVatGst)
                {
                    string cFieldName = Extension.Tostring(cGrdColName).Trim();
                    // The filter limits the enumeration below to the rows of this invoice, so only
                    // those rows are written.
                    dtVatGST.DefaultView.RowFilter = "PurcId = " + nInvId.ToString();

                    foreach (DataRowView drGstRow in dtVatGST.DefaultView)
                    {
                        // Compute adds the column over all rows of the invoice. For two lines
                        // holding 10 and 0 in one rate column, every row of that invoice gets 10,
                        // so a report can print the rate total from any line.
                        var nSumAmt = (dtVatGST.Compute("Sum([" + cFieldName + "])", "PurcId = " + nInvId.ToString())).ToDouble();
                        drGstRow["Sum" + cFieldName] = nSumAmt;
                    }
                }
            }
            // Clearing the filter returns the view to all invoices, so a caller that reads
            // DefaultView sees the whole range.
            dtVatGST.DefaultView.RowFilter = null;
            return dtVatGST;
        }

        /// <summary>
        /// Handles barcode label printing for each layout linked to the sender. The first layout
        /// that is empty or cancelled ends the whole loop, so no later layout is processed.
        /// </summary>
        private void BarCodeCallPrint(object sender)
        {
            // The list of layout file names is looked up from the clicked control, this form's
            // Name and its MenuName.
            List<string> lstFile_Name = BaseClass.GetPrintFileName(sender, Name, MenuName);
            foreach (string Pcs_Name in lstFile_Name)
            {
                // A stored default row supplies the copy count and printer, but only when DefCopy
                // is positive. Otherwise the copy count stays at 1 and the printer stays empty.
                DataRow drDefRow = BaseClass.GetFormExcelRow(Name, MenuName, Pcs_Name);
                // The labels print through the screen's files whose row sets a label layout
                // (PrintRows and PrintCols); the invoice's own print file sets none.
                if (drDefRow == null || drDefRow["PrintRows"].ToInt32() == 0 || drDefRow["PrintCols"].ToInt32() == 0)
                    continue;

                string cPrinter = "";
                int nCopy = 1;

                if (drDefRow != null && (drDefRow["DefCopy"]).ToInt32() > 0)
                {
                    nCopy = (drDefRow["DefCopy"]).ToInt32();
                    cPrinter = (drDefRow["DefPrinter"]).Tostring().Trim();
                }

                // An empty layout name returns from the method instead of skipping to the next
                // layout.
                if (Pcs_Name == "")
                { return; }

                // The dialog opens with the current serial number as both ends of the range and
                // the default copy count. The user may widen the range or change the copies.
                frmPrintOption pOp = new frmPrintOption(sender, (txtSerialNo.Text).ToInt32(), (txtSerialNo.Text).ToInt32(), "", "", nCopy);
                pOp.ShowDialog();

                // The dialog reports its choice through Tag, and an empty Tag is treated the same
                // as Cancel.
                if (pOp.Tag.Tostring().Trim() == "" || pOp.Tag.Tostring().Trim() == "Cancel") { return; }

                bool bPreview = false;

                // Preview is passed to PrintExcelFile as a flag. Mail is handled separately below,
                // and any other Tag prints directly.
                if (pOp.Tag.Tostring().Trim() == "Preview")
                    bPreview = true;

                // The copy count chosen in the dialog replaces the stored default.
                nCopy = pOp.nCopy;

                // The rows are built from the range, serial character and tax type chosen in the
                // dialog, for this layout.
                DataTable dtPurcGridBarCode = GetBarCodePrintTable((pOp.nFInvNo), (pOp.nTInvNo), pOp.cInvChr, pOp.cTaxType, Pcs_Name);

                if (pOp.Tag.Tostring().Trim() == "Mail")
                {
                    // Mail sends the rows to the e-mail status dialog, with PurcSubDetId as the
                    // key column for the rows.
                    frmeMailStatus dlgMail = new frmeMailStatus(dtPurcGridBarCode, Pcs_Name,"PurcSubDetId");
                    dlgMail.ShowDialog();
                }
                else
                {
                    // The stored default printer is used here and stays empty when no positive
                    // DefCopy default exists.
                    PrintExcelFile.OpenExcelPrint(dtPurcGridBarCode, Pcs_Name, "PurcSubDetId", bPreview, nCopy, false, "", cPrinter);
                }
            }
        }
    }
}
