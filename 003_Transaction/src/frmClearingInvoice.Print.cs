/*
 * Loads the rows that the invoice print templates read, and sends them to the output the user
 * picks. CallPrint goes through each template set up for the form. For each one it shows a
 * print-option dialog, then passes the chosen invoice range or list, series, mode and bill list to
 * GetPrintTable. GetPrintTable runs one SQL select that returns one row per invoice line, with
 * per-rate tax columns made from the rates found in SaleDet. It then writes per-invoice totals and
 * the package text into every row of each invoice. The table goes to preview, print, PDF or
 * e-mail, keyed by SaleId.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

using Liabrary;

namespace Transaction
{
    public partial class frmClearingInvoice : Liabrary.frmNavigation
    {

        /// <summary>
        /// Returns one row per SaleDet line of each matching invoice, in invoice number then line
        /// order. Left joins keep an invoice with no lines as a single row. When billNoStr is not
        /// blank, its comma-separated numbers replace the nFInvNo..nTInvNo range.
        /// </summary>
        private System.Data.DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType, string billNoStr = "")
        {
            // The range is inclusive, and an invoice with a null InvNo is matched as 0.
            string whereCndt = " where isnull(SaleMst.InvNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString();

            // A bill list replaces the range filter entirely; it is not added on top of it.
            if (billNoStr.Trim() != "")
            {
                List<string> billNos = new List<string>();
                // Entries that do not parse as a long are dropped, and each kept entry is
                // re-emitted from the parsed value. For example "12, 15,abc" becomes "In (12,15)".
                foreach (string cBillNo in billNoStr.Split(','))
                {
                    long nBillNoVal;
                    // TryParse trims nothing itself, so the explicit Trim lets spaces after commas
                    // still parse.
                    if (long.TryParse(cBillNo.Trim(), out nBillNoVal))
                        billNos.Add(nBillNoVal.ToString());
                }
                // If no entry parsed, the list becomes "In (NULL)", which matches no invoice, so
                // the caller gets an empty table.
                whereCndt = " where isnull(SaleMst.InvNo,0) In (" + (billNos.Count > 0 ? string.Join(",", billNos) : "NULL") + ")";
            }
            // The remaining filters are the same in range and list mode. They narrow by series
            // character, by this form's Entry and Code values and by the chosen mode, each passed
            // through v2c with "C".
            whereCndt = whereCndt + " And isnull(SaleMst.InvChr,'') = " + Liabrary.BaseClass.v2c(cInvChr, "C");
            whereCndt = whereCndt + " And isnull(SaleMst.Entry,'') = " + Liabrary.BaseClass.v2c(Entry, "C");
            whereCndt = whereCndt + " And isnull(SaleMst.Code,'') = " + Liabrary.BaseClass.v2c(Code, "C");
            whereCndt = whereCndt + " And isnull(SaleMst.Mode,'') = " + Liabrary.BaseClass.v2c(cTaxType, "C");

            // VatColumn holds per-line split columns and VatTotColumn holds zero placeholders for
            // their totals. VatTotColumnNewList names the split columns whose totals are filled in
            // after loading.
            string VatColumn = "";
            string VatTotColumn = "";
            // The names are kept once each, so a rate shared by several rate pairs is summed only
            // once later.
            List<string> VatTotColumnNewList = new List<string>();
            //For Vat Per Colomn
            using (DataTable dtVatPer = new DataTable())
            {
                // Reads every distinct VatPer/CessPer pair in the whole SaleDet table, not only
                // the selected invoices. The printed table therefore has a column set for every
                // pair in use, and columns for rates an invoice lacks hold 0.
                string strVatTotSqry = "Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet group by isnull(VatPer,0),isnull(CessPer,0)";
                Liabrary.BaseClass.FillTable(dtVatPer, strVatTotSqry);
                foreach (DataRow drV in dtVatPer.Rows)
                {
                    // Column names carry the rate as text. For a pair whose VatPer text is 5, this
                    // gives VatPer_5, VatAmt_5 and VatGAmt_5, and the Sum-prefixed total names
                    // follow the same pattern.
                    string strVatPerVal = "VatPer_" + Liabrary.Extension.Tostring(drV["VatPer"].ToDouble());
                    string strVatAmtVal = "VatAmt_" + Liabrary.Extension.Tostring(drV["VatPer"].ToDouble());
                    string strAVatPerVal = "AVatPer_" + Liabrary.Extension.Tostring(drV["CessPer"].ToDouble());
                    string strAVatAmtVal = "AVatAmt_" + Liabrary.Extension.Tostring(drV["CessPer"].ToDouble());
                    string strVatGAmtVal = "VatGAmt_" + Liabrary.Extension.Tostring(drV["VatPer"].ToDouble());

                    string strVatPerSumVal = "SumVatAmt_" + Liabrary.Extension.Tostring(drV["VatPer"].ToDouble());
                    string strAVatPerSumVal = "SumAVatAmt_" + Liabrary.Extension.Tostring(drV["CessPer"].ToDouble());
                    string strVatGAmtSumVal = "SumVatGAmt_" + Liabrary.Extension.Tostring(drV["VatPer"].ToDouble());

                    // For each pair, a line's VatAmt, CessAmt and GAmt land only in the column
                    // whose rate equals the line's own rate; all other rate columns get 0. A line
                    // at VatPer 5 with VatAmt 10 shows 10 in VatAmt_5 and 0 in every other VatAmt_
                    // column.
                    VatColumn = VatColumn + " " + drV["VatPer"].ToDouble() + " as [" + strVatPerVal + "], case when isnull(SaleDet.VatPer,0) = " + drV["VatPer"].ToDouble() + " then isnull(SaleDet.VatAmt,0) else 0 end as [" + strVatAmtVal + "]," +
                                                    " " + drV["CessPer"].ToDouble() + " as [" + strAVatPerVal + "], case when isnull(SaleDet.CessPer,0) = " + drV["CessPer"].ToDouble() + " then isnull(SaleDet.CessAmt,0) else 0 end as [" + strAVatAmtVal + "], " +
                                                    " case when isnull(SaleDet.VatPer,0) = " + drV["VatPer"].ToDouble() + " then isnull(SaleDet.GAmt,0) else 0 end as [" + strVatGAmtVal + "]," ;

                    // The totals come back from SQL as 0.00 only to create the columns. Their real
                    // values are computed per invoice after the table is loaded.
                    VatTotColumn = VatTotColumn + "0.00 as [" + strVatPerSumVal + "],0.00 as [" + strAVatPerSumVal + "],0.00 as [" + strVatGAmtSumVal + "],";

                    // Each Sum-prefixed placeholder must exist for these names, because the total
                    // loop writes to "Sum" plus the name.
                    if (!Liabrary.BaseClass.FindInList(VatTotColumnNewList, strVatAmtVal))
                        VatTotColumnNewList.Add(strVatAmtVal);
                    if (!Liabrary.BaseClass.FindInList(VatTotColumnNewList, strAVatAmtVal))
                        VatTotColumnNewList.Add(strAVatAmtVal);
                    if (!Liabrary.BaseClass.FindInList(VatTotColumnNewList, strVatGAmtVal))
                        VatTotColumnNewList.Add(strVatGAmtVal);
                }
            }

            //GST Calculation
            string strGSTCol = ""; string strGSTSumCol = "";

            // strGstTotList plays the same role for the GST columns as VatTotColumnNewList does
            // for the VAT columns.
            List<string> strGstTotList = new List<string>();
            // The three outputs are filled by reference. The two column strings are spliced into
            // the select, and the name list drives the second total loop.
            Liabrary.BaseClass.GetGSTString(ref strGSTCol, ref strGSTSumCol, ref strGstTotList, Database: "SaleDet");


            DataTable dtPrint = new DataTable();
            
            string strSQry = "";
            // Company fields come from GlobalVars and are written into the SQL as literals. Logo,
            // stamp and CIN are read from CompMst for gnCompId. The column aliases are the names
            // the print table carries: for example ContainerNo becomes MAWBNo, DoorDelivery
            // becomes Package and TCessAmt becomes ReEmburseAmt. TVatAmt is VAT plus cess.
            // PackageStr starts empty and is filled after loading. The D-prefixed fields describe
            // the account linked by DAccId; DAdd1-3, DAreaName and DCityName are taken from
            // SaleMst itself. TotItmGstPerc adds SGST and CGST, so 9 and 9 give 18.
            strSQry = " Select isnull(SaleMst.SaleId,0) SaleId, " +
                        " '" + Liabrary.GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName,'" + Liabrary.GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1,'" + Liabrary.GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2,'" + Liabrary.GlobalVars.gcCompAdd3.Tostring().Replace("'", "''") + "' as CompAdd3," +
                        " '" + Liabrary.GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity,'" + Liabrary.GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState,'" + Liabrary.GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks,'" + Liabrary.GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption," +
                        " '" + Liabrary.GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry,'" + Liabrary.GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName,'" + Liabrary.GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch," +
                        " '" + Liabrary.GlobalVars.gcCompBankAcNo.Tostring().Replace("'", "''") + "' as CompBankAcNo,'" + Liabrary.GlobalVars.gcCompBankIFSC.Tostring().Replace("'", "''") + "' as CompBankIFSC,'" + Liabrary.GlobalVars.gcCompPhoneNo.Tostring().Replace("'", "''") + "' as CompPhone,'" + Liabrary.GlobalVars.gcCompCstNo.Tostring().Replace("'", "''") + "' as CompCstNo," +
                        " convert(varchar(10),'" + Liabrary.GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt,'" + Liabrary.GlobalVars.gcCompGstNo + "' as CompGstNo," +
                        " convert(varchar(10),'" + Liabrary.GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,'" + (Liabrary.GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo," +
                        " convert(varchar(10),'" + Liabrary.GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt,'" + (Liabrary.GlobalVars.gcCompPAN) + "' as CompPAN," +
                        " ( select CompLogo from " + Liabrary.GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + Liabrary.GlobalVars.gnCompId + ") as CompLogo," +
                        " ( select CompStamp from " + Liabrary.GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + Liabrary.GlobalVars.gnCompId + ") as CompStamp, " +
                        " ( select isnull(CIN,'') From  " + Liabrary.GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + Liabrary.GlobalVars.gnCompId + ") as CompCIN, " +
                        " isnull(UserMst.UserName,'') UserName,isnull(BranchMst.BranchName,'') BranchName, isnull(BranchMst.BranchCode,'') BranchCode," +
                        " isnull(BranchMst.BlockNo,'') BranchBlockNo, isnull(BranchMst.Street,'') BranchStreet,isnull(BranchCityMst.CityName,'') BranchCity, isnull(BranchStateMst.StateName,'') BranchState,isnull(BranchMst.MobNo,'') BranchMobNo," +
                        " isnull(BranchMst.PhoneNo,'') BranchPhone,isnull(BranchMst.PinCode,'') BranchPinCode,isnull(BranchMst.eMail,'') BrancheMail, isnull(BranchMst.GstNo,'') BranchGstin,isnull(BranchMst.PAN,'') BranchPAN," +
                        " isnull(SaleChlnMst.InvNo,'') JobNo,SaleMst.ChlDt,isnull(SaleMst.InvChr,'') BillChr, isnull(SaleMst.InvNo,0) BillNo,convert(varchar(10),SaleMst.InvDt,3) BillDt," +
                        " isnull(Salemst.Mode,'') TranType,isnull(SaleMst.TaxType,'') InvoiceType, isnull(AccMst.AccName,'') AccName,isnull(AccMst.FullName,'') FullName,isnull(StateMst.StateName,'') StateName," +
                        " isnull(HasteMst.HasteName,'') ImpExpPlace, isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.LandMark,'') Add3, isnull(AreaMst.AreaName,'') AreaName,  " +
                        " isnull(CityMst.CityName,'') CityName, isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, isnull(AccMst.TinNo,'') TinNo," +
                        " isnull(AccMst.NewGstNo,'') GstNo, convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, isnull(AccMst.ContactPerson,'') ContactPerson,isnull(AccMst.PinCode,'') PinCode, " +
                        " isnull(AccMst.AccCode,'') AccCode,isnull(AccMst.AdharNo,'') AdharNo, isnull(DAccMst.AccName,'') DAccName,isnull(DAccMst.FullName,'') DFullName,isnull(DStateMst.StateName,'') DStateName," +
                        " isnull(SaleMst.BlockNo,'') DAdd1, isnull(SaleMst.Street,'') DAdd2, isnull(SaleMst.LandMark,'') DAdd3, isnull(DAreaMst.AreaName,'') DAreaName,  isnull(DCityMst.CityName,'') DCityName, " +
                        " isnull(DCountryMst.CountryName,'') DCountryName, isnull(DAccMst.PhoneNo,'') DAccPhoneNo,isnull(DAccMst.MobNo,'') AccMobNo, isnull(DAccMst.TinNo,'') DTinNo,isnull(DAccMst.NewGstNo,'') DGstNo," +
                        " convert(varchar(10),DAccMst.NewGstDate,3) DNewGstDate, isnull(DAccMst.ContactPerson,'') DContactPerson,isnull(DAccMst.PinCode,'') DPinCode, isnull(DAccMst.AccCode,'') DAccCode," +
                        " isnull(DAccMst.AdharNo,'') DAdharNo, isnull(SaleMst.Remarks,'') Remarks,isnull(PrefixMst.PrefixName,'') PackageUnit, isnull(UnitMst.UnitName,'') Unit, isnull(SaleMst.ContainerNo,'') MAWBNo,isnull(SaleMst.ContainerSealNo,'') HAWBNo, " +
                        " isnull(TransportMst.TransportName,'') Courier,isnull(SaleMst.DoorDelivery,0) Package, '' PackageStr,isnull(SaleMst.Wt,0) TotalQty,isnull(SaleMst.OrdNo,'') GoodsDescription, " +
                        " isnull(SaleMst.LrNo,'') BESBNo,convert(varchar(10),SaleMst.LrDt,3) BESBDt, isnull(SaleMst.RefName,'') InvoiceNo, isnull(CurrencyMst.CurrencyName,'') Currency, isnull(SaleMst.CurrencyAmt,0) InvoiceValueUSD, isnull(SaleMst.TVatAmt,0) InvoiceValueINR," +
                        " isnull(BillNoStr,'') Narration, isnull(SaleMst.TGAmt,0) TAgencyHeadAmt,isnull(SaleMst.TAmt,0) TAmt, isnull(SaleMst.TCGstAmt,0) TCGstAmt, isnull(SaleMst.TSGstAmt,0) TSGstAmt, isnull(SaleMst.TIGstAmt,0) TIGstAmt, (isnull(SaleMst.TVatAmt,0) + isnull(SaleMst.TCessAmt,0)) TVatAmt, isnull(SaleMst.TCessAmt,0) ReEmburseAmt, isnull(SaleMst.NetAmt,0) NetAmt," +
                        " isnull(ItemMst.HsnCode,'') SAC,isnull(ItemMst.ItemName,'') AgencyHead, isnull(GstMst.GstName,'') TaxName, isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpName,'') ItemGrpName," +
                        " isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName, isnull(SaleDet.SrNo,0) SrNo, isnull(SaleDet.Amt,0) Amount, isnull(SaleDet.SGstPer,0) SGstPer,isnull(SaleDet.SGstAmt,0) SGstAmt," +
                        " isnull(SaleDet.CGstPer,0) CGstPer,isnull(SaleDet.CGstAmt,0) CGstAmt, isnull(SaleDet.IGstPer,0) IGstPer,isnull(SaleDet.IGstAmt,0) IGstAmt,isnull(SaleDet.GstGAmt,0) GstGAmt,isnull(SaleDet.DeliveryAt,'') DeliveryAt," +
                        " isnull(SaleDet.SGstPer,0) + isnull(SaleDet.CGstPer,0)  TotItmGstPerc, isnull(SaleDet.SGstAmt,0) + isnull(SaleDet.CGstAmt,0)  TotItmGstAmt," + VatColumn + " " + VatTotColumn + " " + strGSTCol + " " + strGSTSumCol + " isnull(SaleDet.GAmt,0) GAmt,isnull(SaleDet.SubString,'') SubString " +
                        " From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleMst left join " + Liabrary.GlobalVars.gComDatabase + ".dbo.BranchMst on BranchMst.BranchId = SaleMst.BranchId" +
                        " left join " + Liabrary.GlobalVars.gComDatabase + ".dbo.CityMst BranchCityMst on BranchCityMst.CityId = BranchMst.CityId" +
                        " left join " + Liabrary.GlobalVars.gComDatabase + ".dbo.StateMst BranchStateMst on BranchStateMst.StateId = BranchMst.StateId" +
                        " left join " + Liabrary.GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleMst.CrtBy" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleMst.SaleChlnId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleId = SaleMst.SaleId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleMst.AccId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleMst.DAccId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AreaMst DAreaMst on DAreaMst.AreaId = SaleMst.AreaId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = SaleMst.CityId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.StateMst DStateMst on DStateMst.StateId = DAccMst.StateId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.CountryMst DCountryMst on DCountryMst.CountryId = DAccMst.CountryId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = SaleChlnMst.CurrencyId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleDet.ItemId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = SaleChlnMst.UnitId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.PrefixMst on PrefixMst.PrefixId = SaleChlnMst.PrefixId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = SaleDet.ScreenId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = SaleDet.LotId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = SaleMst.HasteId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleMst.VehicleId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.DriverMst DriverMst on DriverMst.DriverId = SaleMst.DriverId" +
                        " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleMst.TransportId" +
                        whereCndt + " order by isnull(SaleMst.InvNo,0),isnull(SaleDet.SrNo,0) ";


            // Runs the assembled select into dtPrint.
            Liabrary.BaseClass.FillTable(dtPrint, strSQry);

            // The total loops run only when rows came back. An empty table still goes through the
            // reset and the package loop and is returned empty.
            if (dtPrint.Rows.Count > 0)
            {
                // Collects the distinct SaleId values so totals are computed one invoice at a
                // time. Field<int> expects SaleId to arrive as an int column.
                var result =
                    from b in dtPrint.AsEnumerable()
                    group b by b.Field<int>("SaleId")
                        into g
                        select
                        new
                        {
                            IdFldValue = g.Key
                        };
                foreach (var rowId in result)
                {
                    int Idfld = Liabrary.Extension.ToInt32(rowId.IdFldValue);
                    // Writes each invoice's total for a column into every row of that invoice. Two
                    // lines with VatAmt_5 of 10 and 15 both end up with SumVatAmt_5 = 25.
                    foreach (var str in VatTotColumnNewList)
                    {
                        string strColName = Liabrary.Extension.Tostring(str).Trim();
                        // The filter limits the loop to the rows of this invoice. Compute takes
                        // its own filter, so the sum does not depend on the view.
                        dtPrint.DefaultView.RowFilter = "SaleId = " + Idfld;
                        foreach (DataRowView drow in dtPrint.DefaultView)
                        {
                            double dVal = Liabrary.Extension.ToDouble(dtPrint.Compute("Sum([" + strColName + "])", "SaleId = " + Idfld));
                            drow["Sum" + strColName] = dVal;
                        }
                    };

                    // Same per-invoice summing for the GST columns. Each name here needs a
                    // matching Sum-prefixed column from strGSTSumCol.
                    foreach (var str in strGstTotList)
                    {
                        string strColName = Liabrary.Extension.Tostring(str).Trim();
                        dtPrint.DefaultView.RowFilter = "SaleId = " + Idfld;
                        foreach (DataRowView drow in dtPrint.DefaultView)
                        {
                            double dVal = Liabrary.Extension.ToDouble(dtPrint.Compute("Sum([" + strColName + "])", "SaleId = " + Idfld));
                            drow["Sum" + strColName] = dVal;
                        }
                    };
                }
            }
            // Clears the last invoice's filter so the table's default view shows every row again.
            dtPrint.DefaultView.RowFilter = null;

            // Turns each row's package count into words for PackageStr.
            foreach (DataRow dRp in dtPrint.Rows)
            {
                double nPackage = Liabrary.Extension.ToDouble(dRp["Package"]);
                string strPackage = Liabrary.BaseClass.Inword(nPackage);
                // Only text containing "Only" is trimmed.
                if (strPackage.Contains("Only"))
                {
                    // Drops the last five characters whatever they are. For example, text "Ten
                    // Only" (8 characters) becomes "Ten".
                    strPackage = strPackage.Remove(strPackage.Length - 5);
                }
                dRp["PackageStr"] = strPackage;
            }

            return dtPrint;
        }

        /// <summary>
        /// Processes each print template in turn. One dialog choice of Cancel, or an empty template
        /// name, ends the whole call rather than just skipping that template.
        /// </summary>
        private void CallPrint(Object sender)
        {
            // Gets the template names set up for this sender, form and menu.
            List<string> PrintFileName = Liabrary.BaseClass.GetPrintFileName(sender, Name, MenuName);


            foreach (string cPrintFileName in PrintFileName)
            {
                DataRow dRow;
                // Reads the template's settings row. The default copies and printer are used only
                // when DefCopy is above 0; otherwise 1 copy and a blank printer are kept.
                dRow = Liabrary.BaseClass.GetFormExcelRow(Name, MenuName, cPrintFileName);
                string DefPrinter = "";
                int DefCopy = 1;
                if (dRow != null && dRow["DefCopy"].ToInt32() > 0)
                {
                    DefCopy = dRow["DefCopy"].ToInt32();
                    DefPrinter = dRow["DefPrinter"].Tostring().Trim();
                }

                // An empty template name stops all remaining templates.
                if (cPrintFileName == "") return;

                // Needs a current SaleMst record in bindingSource, because its BookId is passed to
                // the dialog.
                int BookId = ((Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32();
                string InvChr = txtInvChr.Text.Tostring().Trim();
                string cMode = cboMode.Text.Tostring().Trim();
                // Limits the books the dialog offers to accounts of type SALES BOOK.
                string sCondt = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";
                // Opens the dialog with the current invoice number as both ends of the range, plus
                // the form's series and mode.
                Liabrary.frmPrintOption f = new Liabrary.frmPrintOption(sender, txtInvNo.Text.ToInt32(), txtInvNo.Text.ToInt32(), InvChr, cMode, DefCopy, BookId, sCondt);
                f.ShowDialog();
                // The dialog reports the chosen action through Tag. A blank Tag or Cancel aborts.
                if (f.Tag.Tostring().Trim() == "" || f.Tag.Tostring().Trim() == "Cancel") return;

                bool PrintView = false;
                // Preview shows the output instead of sending it straight to the printer.
                if (f.Tag.Tostring().Trim() == "Preview")
                {
                    PrintView = true;
                }
                int nCopy = f.nCopy;
                int nBillNo = f.nFInvNo;
                // Uses the dialog's final range, series, mode and bill list, which may differ from
                // the form's current invoice.
                DataTable dtPrint = GetPrintTable(f.nFInvNo, f.nTInvNo, f.cInvChr, f.cTaxType,f.BillNoStr);


                if (dtPrint.Rows.Count > 0)
                {
                    // Mail hands the whole table to the e-mail status form. SaleId is the key, so
                    // invoices can be sent one by one.
                    if (f.Tag.Tostring().Trim() == "Mail")
                    {
                        Liabrary.frmeMailStatus fm = new Liabrary.frmeMailStatus(dtPrint, cPrintFileName, "SaleId");
                        fm.ShowDialog();
                    }
                    else
                    {
                        bool bPrintAsPdf = false;
                        // PDF and plain print share the same call, and only the bPrintAsPdf flag
                        // differs.
                        if (f.Tag.Tostring().Trim() == "PDF") bPrintAsPdf = true;
                        Liabrary.PrintExcelFile.OpenExcelPrint(dtPrint, cPrintFileName, "SaleId", PrintView, nCopy, false, cPrintFileName, DefPrinter, true, bPrintAsPdf: bPrintAsPdf);

                    }
                }
                else
                {
                    // Shown when the chosen selection matched no rows; the loop then continues
                    // with the next template.
                    MessageBox.Show("Record Not found for BillNo : " + f.nFInvNo + " And " + f.nTInvNo + " Chr : " + f.cInvChr);
                }
            }


        }
    }
}
