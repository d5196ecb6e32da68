/*
 * Builds one flat table for printing sale invoices in a range of invoice numbers. Each row is one
 * item line joined to its invoice header, the party and delivery addresses, transport, order and
 * challan references, and quantity totals, with the seller's details added as literal columns.
 * GetPrintTable first reads the VAT/cess rate pairs in SaleDet to generate one amount column per
 * rate plus zero "Sum" placeholders, then adds GST columns from BaseClass.GetGSTString and
 * extra-charge columns from the visible rows of grdAdLs. After the fill it blanks the seller's new
 * GST number on early invoices and copies each invoice's column totals onto every one of its rows.
 * The query depends on form state set beforehand: Entry, Code, lSummarised and the selected book
 * in cboBookId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleBrcdMst : Liabrary.frmNavigation
    {
        #region  Function GetPrintTable...
        /// <summary>
        /// Returns one row per SaleDet line of every invoice whose InvNo lies between nFInvNo and
        /// nTInvNo inclusive, ordered by InvNo, InvChr and SrNo. InvChr and TaxType must match
        /// exactly after nulls become '', so the default cTaxType of "" selects only invoices with
        /// an empty or null TaxType. An invoice with no lines still gives one row, because SaleDet
        /// is left-joined.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr,string cTaxType = "")
        {
            // Each fragment appended here ends with a comma, because SumTaxFields and the GST text
            // are concatenated straight after it in the select list.
            string TaxFields = "";
            string SumTaxFields = "";
            // Names of the per-rate amount columns to be totalled per invoice once the table is
            // filled.
            List<string> TaxPerColList = new List<string>();
            // Used only to discover rate pairs. The real result goes into Dt2.
            using (DataTable Dt = new DataTable())
            {
                // Groups the whole SaleDet table, not just the requested range, so the generated
                // columns cover every rate pair stored; null rates count as 0. For example, lines
                // at VAT 5/cess 0 and VAT 12/cess 1 give two rows and two sets of columns.
                string cSqlStr1 = "Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt From " + GlobalVars.gCurDatabase + ".dbo.SaleDet group by isnull(VatPer,0),isnull(CessPer,0)";
                BaseClass.FillTable(Dt, cSqlStr1);

                foreach (DataRow Row1 in Dt.Rows)
                {
                    // Column names carry the rate's text as a suffix, so VatPer 5 gives VatPer_5
                    // and VatAmt_5. Cess columns use the AVat prefix and the CessPer suffix.
                    var TaxPerCol = "VatPer_" + Row1["VatPer"].ToDouble().Tostring();
                    var TaxAmtCol = "VatAmt_" + Row1["VatPer"].ToDouble().Tostring();
                    var ATaxPerCol = "AVatPer_" + Row1["CessPer"].ToDouble().Tostring();
                    var ATaxAmtCol = "AVatAmt_" + Row1["CessPer"].ToDouble().Tostring();
                    var TaxGAmtCol = "VatGAmt_" + Row1["VatPer"].ToDouble().Tostring();

                    // These names must equal "Sum" plus the matching amount column, because the
                    // totals loop writes into "Sum" + the name stored in TaxPerColList.
                    var SumTaxAmtCol = "SumVatAmt_" + Row1["VatPer"].ToDouble().Tostring();
                    var SumATaxAmtCol = "SumAVatAmt_" + Row1["CessPer"].ToDouble().Tostring();
                    var SumTaxGAmtCol = "SumVatGAmt_" + Row1["VatPer"].ToDouble().Tostring();

                    // For each pair, emits a constant rate column and CASE columns that keep a
                    // line's VAT, cess or gross amount only when its rate equals this pair's rate,
                    // and 0 otherwise. Example: a line with VatPer 5 and VatAmt 10 gets VatAmt_5 =
                    // 10 and VatAmt_12 = 0, so summing VatAmt_5 over an invoice gives its 5% tax.
                    TaxFields = TaxFields + " " + Row1["VatPer"].ToDouble() + " as [" + TaxPerCol + "], case when isnull(SaleDet.VatPer,0) = " + Row1["VatPer"].ToDouble() + " then isnull(SaleDet.VatAmt,0) else 0 end as [" + TaxAmtCol + "]," +
                                              " " + Row1["CessPer"].ToDouble() + " as [" + ATaxPerCol + "], case when isnull(SaleDet.CessPer,0) = " + Row1["CessPer"].ToDouble() + " then isnull (SaleDet.CessAmt,0) else 0 end as [" + ATaxAmtCol + "], case when isnull(SaleDet.VatPer,0) = " + Row1["VatPer"].ToDouble() + " then isnull (SaleDet.GAmt,0) else 0 end as [" + TaxGAmtCol + "],";
                    // Placeholder columns start at 0.00 and are overwritten with per-invoice
                    // totals after the fill.
                    SumTaxFields = SumTaxFields + "0.00 as [" + SumTaxAmtCol + "],0.00 as [" + SumATaxAmtCol + "],0.00 as [" + SumTaxGAmtCol + "],";
                    // A name is added only when FindInList does not report it already present. A
                    // VAT rate paired with several cess rates, or the reverse, is therefore
                    // totalled once.
                    if (!BaseClass.FindInList(TaxPerColList, TaxAmtCol)) { TaxPerColList.Add(TaxAmtCol); }
                    if (!BaseClass.FindInList(TaxPerColList, ATaxAmtCol)) { TaxPerColList.Add(ATaxAmtCol); }
                    if (!BaseClass.FindInList(TaxPerColList, TaxGAmtCol)) { TaxPerColList.Add(TaxGAmtCol); }
                }
            }

            string cConStr = "";
            string cCalcStr = "";
            List<string> TaxCaptnColList = new List<string>();
            // GetGSTString fills cConStr and cCalcStr with select-list text for the alias SaleDet,
            // and TaxCaptnColList with the column names to total later. Both strings are placed
            // right after SumTaxFields and before the fixed TotItmVatPerc column.
            BaseClass.GetGSTString(ref cConStr, ref cCalcStr, ref TaxCaptnColList, "SaleDet");

            string Extrafields = "";
            // Only visible rows of grdAdLs add columns. The prefix is the ColAmount cell's Tag,
            // trimmed and passed through Left(8). For example, a prefix Freight selects
            // FreightCaption, FreightSign, FreightPerc and FreightAmt from SaleMst.
            foreach (DataGridViewRow Row in grdAdLs.Rows)
            {
                if (Row.Visible == true)
                {
                    var cFldName = Row.Cells["ColAmount"].Tag.Tostring().Trim().Left(8);
                    // Each fragment starts with a comma because Extrafields follows TotItmVatAmt,
                    // the last fixed column, and comes directly before " From".
                    Extrafields = Extrafields + "," + "isnull(SaleMst." + cFldName + "Caption,'')" + " as " + cFldName + "Caption" + ",isnull(SaleMst." + cFldName + "Sign,'')" + " as " + cFldName + "Sign" + ",isnull(SaleMst." + cFldName + "Perc,0)" + " as " + cFldName + "Perc" + ",isnull(SaleMst." + cFldName + "Amt,0)" + " as " + cFldName + "Amt";
                }
            }

            // Not wrapped in using, because the table is returned and the caller owns it.
            DataTable Dt2 = new DataTable();
            // Seller fields are embedded as quoted literals through SqlText, so they repeat on
            // every row. Logo and CIN come from CompMst in gComDatabase by gnCompId; sale data
            // comes from gCurDatabase. Dates are formatted as dd-mm-yyyy text (style 105). The
            // customer's NewGstNo is shown only when the invoice date is on or after the
            // customer's NewGstDate. A null NewGstDate makes the comparison unknown, so the CASE
            // yields ''. TVatAmt combines VAT and cess.
            string cSqlStr = "Select isnull(SaleMst.SaleId,0) SaleId, '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3,'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState,'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption,'" + SqlText(GlobalVars.gcCompMobNo) + "' as CompMobNo,'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo,'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone,'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt,'" + SqlText(GlobalVars.gcCompEmail) + "' as CompeMail,'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,'" + SqlText(GlobalVars.gcCompNewGstNo.Tostring()) + "' as NewCompGstNo, convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt,'" + SqlText(GlobalVars.gcCompExFileNo) + "' as CompExFileNo,'" + SqlText(GlobalVars.gcCompExIECNo) + "' as CompExIECNo,'" + SqlText(GlobalVars.gcCompExRCMCNo) + "' as CompExRCMCNo,'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN, ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompLogo, ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompCIN, isnull(UserMst.UserName,'') UserName, isnull(SaleMst.InvNo,0) InvNo,isnull(SaleMst.InvChr,'') InvChr,convert(varchar(10),SaleMst.InvDt,105) InvDt,"+ 
                                    " isnull(SaleChlnmst.Dimension,'') ChlNoStr,isnull(SaleMst.BillNoStr,'') BillNoStr," + 
                                    " convert(char(5),SaleMst.InvTime,108) InvTime,datename(dw,SaleMst.InvDt) Day, isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName, isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.ContactPerson,'') ContactPerson, isnull(AccMst.CategoryType,'') CategoryType,isnull(AccMst.LandMark,'') LandMark, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo,isnull(AccMst.CstNo,'') CstNo, case when convert(date,SaleMst.InvDt,106) >= convert(date,AccMst.NewGstDate,106) then isnull(AccMst.NewGstNo,'') else '' end NewGstNo, convert(varchar(10),AccMst.NewGstDate,105) NewGstDate, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, isnull(AccMst.Pan,'') AccPan,isnull(AccMst.PinCode,'') PinCode,isnull(AccMst.AccCode,'') AccCode,isnull(AccMst.AdharNo,'') AdharNo, isnull(AccMst.IFSC,'') IFSC,isnull(AccMst.ECCNo,'') EccNo,isnull(AccMst.RegNo,'') RegNo,isnull(AccMst.Range,'') Range, isnull(AccMst.CollRate,'') CollRate,isnull(AccMst.CollAdd,'') CollAdd,isnull(AccMst.Division,'') Division, isnull(AccMst.eMail,'') eMail,"+
                                    " isnull(DAccMst.AccName,'') DAccName, isnull(DAccMst.BlockNo,'') DAdd1, isnull(DAccMst.Street,'') DAdd2, isnull(DAccMst.LandMark,'') DLandMark, isnull(DAreaMst.AreaName,'') DAreaName,isnull(DCityMst.CityName,'') DCityName, isnull(DStateMst.StateName,'') DStateName,isnull(DCountryMst.CountryName,'') DCountryName, isnull(DAccMst.PhoneNo,'') DAccPhoneNo,isnull(DAccMst.MobNo,'') DAccMobNo,isnull(DAccMst.Pan,'') DAccPan, isnull(DAccMst.PinCode,'') DPinCode,isnull(DAccMst.AccCode,'') DAccCode,isnull(DAccMst.AdharNo,'') DAdharNo, isnull(DAccMst.NewGstNo,'') DNewGstNo,convert(varchar(10),DAccMst.NewGstDate,105) DNewGstDate, isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(SaleMst.MobNo,'') CustomerMobNo,isnull(SaleMst.RefName,'') CustomerName, isnull(AgentMst.AccName,'') AgentName,isnull(SaleMst.TaxType,'') TaxType,isnull(SaleMst.DueDays,0) DueDays,convert(varchar(10),SaleMst.DueDate,105) DueDate, "+
                                    " isnull(HasteMst.HasteName,'') HasteName,isnull(HasteMst.MobNo,'') HasteMobNo, convert(varchar(10),SaleMst.SDate,105) SDate,convert(varchar(10),SaleMst.EDate,105) EDate, isnull(SaleMst.eBillNo,'') eBillNo,convert(varchar(10),SaleMst.eBillDt,105) eBillDt, "+
                                    " isnull(SaleMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName,isnull(SaleMst.Mode,'') Mode, isnull(SaleMst.CurrencyRate,0) CurrencyRate,isnull(SaleMst.CurrencyAmt,0) CurrencyAmt,isnull(CurrencyMst.CurrencyName,'') Currency, isnull(SaleMst.RdUrd,'') RdUrd,isnull(SaleMst.LocalOgs,'') LocalOgs,isnull(SaleMst.LrNo,'') LrNo,convert(varchar(10),SaleMst.LrDt,105) LrDt,isnull(SaleMst.TAmt,0) TAmt, isnull(SaleMst.ContainerNo,'') ContainerNo,isnull(SaleMst.ContainerSealNo,'') ContainerSealNo, isnull(SaleMst.TDiscAmt,0) TDiscAmt,isnull(SaleMst.TDisc1Amt,0) TDisc1Amt,isnull(SaleMst.TDisc2Amt,0) TDisc2Amt,(isnull(SaleMst.TVatAmt,0) + isnull(SaleMst.TCessAmt,0)) TVatAmt,isnull(SaleMst.TGAmt,0) TGAmt, isnull(SaleMst.CstPer,0) CstPer,isnull(SaleMst.CstAmt,0) CstAmt,isnull(SaleMst.OrdNo,'') OrdNo, convert(varchar(10),SaleMst.OrdDt,105) OrdDt,isnull(SaleMst.ChlNo,'') ChlNo,convert(varchar(10),SaleMst.ChlDt,105) ChlDt, isnull(SaleMst.LessPer,0) LessPer,isnull(SaleMst.LessAmt,0) LessAmt,isnull(SaleMst.AddPer,0) AddPer, isnull(SaleMst.AddAmt,0) TAddAmt,isnull(SaleMst.NetAmt,0) NetAmt,isnull(SaleMst.RndOffAmt,0) RndOffAmt, isnull(SaleMst.gAmt0,0) gAmt0,isnull(SaleMst.gAmt4,0) gAmt4, isnull(SaleMst.gAmt12,0) gAmt12,isnull(SaleMst.Vat0Amt,0) Vat0Amt,isnull(SaleMst.Vat4Amt,0) Vat4Amt,isnull(SaleMst.Vat12Amt,0) Vat12Amt, isnull(SaleMst.Cess0Amt,0) Cess0Amt,isnull(SaleMst.Cess4Amt,0) Cess4Amt,isnull(SaleMst.Cess12Amt,0) Cess12Amt, "+
                                    " isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(GstMst.GstName,'') GstName, isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(LotMst.LotNo,'') BatchNo,isnull(SaleDet.ExpDt,'') ExpDt, isnull(ItemMst.HSNCode,'') HSNCode,isnull(ItemMst.ExciseCode,'') ExciseCode, isnull(ItemMst.Remarks,'') ItmRemarks,isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo, isnull(UnitMst.UnitName,'') UnitName, isnull(ScreenMst.ScreenName,'') ScreenName, isnull(SaleDet.SrNo,0) SrNo, isnull(SaleChlnMst.ChlNo,0) ChlnNo, isnull(SaleChlnMst.ChlChr,'') ChlnChr, isnull(SaleOrdMst.OrdNo,0) OrderNo, "+
                                    " isnull(VehicleMst.VehicleNumber,'') VehicleNumber,isnull(VehicleMst.Owner,'') VehicleOwner,isnull(VehicleMst.Address,'') VehicleAddress, isnull(VehicleMst.RTO,'') VehicleRTO,isnull(VehicleMst.MobNo,'') VehicleMobNo,isnull(VehicleMst.EngineNo,'') VehicleEngineNo, isnull(VehicleMst.ChasisNo,'') VehicleChasisNo,isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') DriverLicense, isnull(DriverMst.MobNo,'') DriverMobNo,isnull(DriverMst.RTO,'') DriverRTO, isnull(SaleOrdMst.OrdChr,'') OrdChr, "+
                                    " isnull(SaleDet.PCase,0) PCase,isnull(SaleDet.Box,0) Box,isnull(SaleDet.Pcs,0) Pcs,isnull(SaleDet.NetPcs,0) NetPcs, isnull(SaleDet.FCase,0) FCase,isnull(SaleDet.FBox,0) FBox,isnull(SaleDet.FPcs,0) FPcs,isnull(SaleDet.FNetPcs,0) FNetPcs, isnull(SaleDet.Rate,0) Rate,isnull(SaleDet.MstRate,0) MstRate,isnull(SaleDet.RatePerUnit,0) RatePerUnit,isnull(SaleDet.VatGAmt,0) VatGAmt, isnull(SaleDet.PackPer,0) PackPer,isnull(SaleDet.Mrp,0) Mrp,isnull(SaleDet.Remarks,'') GridRemarks, isnull(SaleDet.RateApp,'') RateApp,isnull(SaleDet.Amt,0) Amt,isnull(SaleDet.DiscPer,0) DiscPer, "+
                                    " isnull(SaleDet.PTR,0) PTR,isnull(SaleDet.PTS,0) PTS, isnull(SaleDet.DiscAmt,0) DiscAmt,isnull(SaleDet.Disc1Per,0) Disc1Per,isnull(SaleDet.Disc1Amt,0) Disc1Amt, isnull(SaleDet.Disc2Per,0) Disc2Per,isnull(SaleDet.Disc2Amt,0) Disc2Amt,  isnull(SaleDet.AddPer,0) AddPer,isnull(SaleDet.AddAmt,0) AddAmt,  isnull(SaleDet.VatPer,0) VatPer,isnull(SaleDet.VatAmt,0) VatAmt,isnull(SaleDet.CessPer,0) CessPer, isnull(SaleDet.CessAmt,0) CessAmt,isnull(SaleDet.GAmt,0) GAmt,'-' + isnull(SaleDet.SubString,'') SubString, isnull(SaleDet.SGstPer,0) SGstPer,isnull(SaleDet.SGstAmt,0) SGstAmt, isnull(SaleDet.CGstPer,0) CGstPer,isnull(SaleDet.CGstAmt,0) CGstAmt, isnull(SaleDet.IGstPer,0) IGstPer,isnull(SaleDet.IGstAmt,0) IGstAmt, isnull(SaleDet.GstGAmt,0) GstGAmt, isnull(SaleDet.FSGstAmt,0) FSGstAmt, isnull(SaleDet.FCGstAmt,0) FCGstAmt, isnull(SaleDet.FIGstAmt,0) FIGstAmt, isnull(SaleDet.FGstGAmt,0) FGstGAmt, isnull(SaleDet.SGstPer,0) + isnull(SaleDet.CGstPer,0)  TotItmGstPerc, isnull(SaleDet.SGstAmt,0) + isnull(SaleDet.CGstAmt,0)  TotItmGstAmt, isnull(SaleDet.FSGstAmt,0) + isnull(SaleDet.FCGstAmt,0)  TotItmFGstAmt, isnull(SaleMst.TSGstAmt,0) TSGstAmt,isnull(SaleMst.TCGstAmt,0) TCGstAmt,isnull(SaleMst.TIGstAmt,0) TIGstAmt, isnull(SaleMst.TFSGstAmt,0) TFSGstAmt,isnull(SaleMst.TFCGstAmt,0) TFCGstAmt,isnull(SaleMst.TFIGstAmt,0) TFIGstAmt, " +
                                    " SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs,SumDet.TotAddAmt, SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs, SumDet.TotAmt," +
                                    TaxFields + SumTaxFields + cConStr + cCalcStr + " isnull(SaleDet.VatPer,0) + isnull(SaleDet.CessPer,0) TotItmVatPerc, isnull(SaleDet.PurcSubDetId,0) PurcSubDetId, isnull(SaleDet.VatAmt,0) + isnull(SaleDet.CessAmt,0) TotItmVatAmt" +
                                    Extrafields +
                                    " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleMst.CrtBy "+
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleId = SaleMst.SaleId "+
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst on ScreenMst.ScreenId = SaleDet.ScreenId "+
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst on CurrencyMst.CurrencyId = SaleMst.CurrencyId "+
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = SaleMst.HasteId";
            // lSummarised picks the challan link. It goes directly through SaleDet.SaleChlnId, or
            // through the per-line SaleChlnDet row. Both branches define the SaleChlnMst alias
            // that ChlNoStr, ChlnNo and ChlnChr in the select read.
            if (lSummarised)
                cSqlStr = cSqlStr + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleDet.SaleChlnId";
            else
                cSqlStr = cSqlStr + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet on SaleChlnDet.SaleChlnDetId = SaleDet.SaleChlnDetId "+
                                    " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId";
            // Every join is a left join, so a missing master record leaves defaults from isnull
            // instead of dropping the line. AccMst appears under four aliases: book, customer,
            // agent and delivery party. The SumDet derived table totals quantities and amounts per
            // SaleId, and those totals repeat on each line of the invoice. The final filter
            // narrows the rows to the invoice range, the series character, the form's Entry and
            // Code, the tax type and the selected book.
            cSqlStr = cSqlStr + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet  on SaleOrdDet.SaleOrdDetId = SaleDet.SaleOrdDetId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst on SaleOrdMst.SaleOrdId = SaleOrdDet.SaleOrdId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleMst.AccId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleDet.ItemId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.GstMst GstMst on GstMst.GstId = ItemMst.GstId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = SaleDet.ItemSubGrpId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = SaleDet.LotId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleMst.DAccId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst DAreaMst on DAreaMst.AreaId = DAccMst.AreaId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = DAccMst.CityId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst DStateMst on DStateMst.StateId = DAccMst.StateId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst DCountryMst on DCountryMst.CountryId = DAccMst.CountryId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleMst.TransportId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleMst.VehicleId "+
                                " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst DriverMst on DriverMst.DriverId = SaleMst.DriverId "+
                                " left join ( select sumDet.SaleId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs,isnull(Sum(SumDet.AddAmt),0) TotAddAmt, "+
                                "            isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amt),0) TotAmt " +
                                "            From " + GlobalVars.gCurDatabase + ".dbo.SaleDet SumDet "+
                                "            left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SumDet.SaleId " +
                                "            where SumDet.SaleId = SaleMst.SaleId group by SumDet.SaleId) " +
                                "            SumDet on SumDet.SaleId = SaleMst.SaleId where isnull(SaleMst.InvNo,0) between " + nFInvNo + " And " + nTInvNo +
                                " And isnull(SaleMst.InvChr,'') = " + BaseClass.v2c(cInvChr, "C") +
                                " And isnull(SaleMst.Entry,'') = " + BaseClass.v2c(this.Entry, "C") +
                                " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(this.Code, "C") +
                                " And isnull(SaleMst.TaxType,'') = " + BaseClass.v2c(cTaxType, "C") +
                                " And isnull(SaleMst.BookId,0) = " + cboBookId.SelectedValue.ToInt32() +
                                " order by isnull(SaleMst.InvNo,0),isnull(SaleMst.InvChr,''),isnull(SaleDet.SrNo,0) ";

            // Runs the assembled query into Dt2. The Sum placeholder columns exist from here on,
            // all holding 0.00.
            BaseClass.FillTable(Dt2, cSqlStr);

            //GST No Blank When Invoice Date < NewGstDate..
            foreach (DataRow Row in Dt2.Rows)
            {
                // The seller's new GST number was embedded on every row regardless of date. It is
                // cleared for invoices dated before gcCompNewGstDate, so an invoice dated a day
                // earlier prints no new number.
                if (Row["InvDt"].ToDateTime() < GlobalVars.gcCompNewGstDate.ToDateTime())
                    Row["NewCompGstNo"] = "";
            }

            // Distinct SaleId values of the result, read as int, one per invoice in the range.
            var Id = Dt2.AsEnumerable()
                .GroupBy((b) => b.Field<int>("SaleId"))
                .Select(g => new { IdFldValue = g.Key });

            foreach (var Row in Id)
            {
                int IdValue = Row.IdFldValue.ToInt32();
                // For each invoice and each per-rate amount column, the total over that invoice's
                // rows is written into the matching Sum column of every row. Example: two lines
                // with VatAmt_5 of 10 and 6 both get SumVatAmt_5 = 16.
                foreach (var Col in TaxPerColList)
                {
                    var Col1 = Col.Tostring().Trim();
                    // Only the Sum columns are written, never SaleId, so the filtered view keeps
                    // the same rows while the loop runs.
                    Dt2.DefaultView.RowFilter = "SaleId = " + IdValue;
                    foreach (DataRowView Row1 in Dt2.DefaultView)
                    {
                        // Compute applies its own SaleId filter, so the total does not depend on
                        // the view's RowFilter.
                        double SumValue = Dt2.Compute("Sum([" + Col1 + "])", "SaleId = " + IdValue).ToDouble();
                        Row1["Sum" + Col1] = SumValue;
                    }
                }

                // The GST columns named by GetGSTString are totalled the same way into their own
                // "Sum" + name columns.
                foreach (var Col in TaxCaptnColList)
                {
                    var Col1 = Col.Tostring().Trim();
                    Dt2.DefaultView.RowFilter = "SaleId = " + IdValue;
                    foreach (DataRowView Row1 in Dt2.DefaultView)
                    {
                        // A listed name may have no column in Dt2. Such names are skipped rather
                        // than passed to Compute.
                        if (Dt2.Columns[Col1] != null)
                        {
                            double SumValue = Dt2.Compute("Sum([" + Col1 + "])", "SaleId = " + IdValue).ToDouble();
                            Row1["Sum" + Col1] = SumValue;
                        }
                    }
                }
            }

            // Clears the filter, so the caller's DefaultView shows all invoices instead of only
            // the last one processed.
            Dt2.DefaultView.RowFilter = null;

            return Dt2;

        }
        #endregion

        #region  Function SqlText...
        /// <summary>
        /// Converts a value to text and doubles each apostrophe so it can sit inside a quoted SQL
        /// literal. For example, Shop's Corner becomes Shop''s Corner. Convert.ToString turns null
        /// into an empty string.
        /// </summary>
        private static string SqlText(object Value)
        {
            return Convert.ToString(Value).Replace("'", "''");
        }
        #endregion
    }
}
