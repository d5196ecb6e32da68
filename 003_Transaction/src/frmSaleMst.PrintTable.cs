/*
 * Builds one flat table for printing sales invoices by composing a single SQL query and filling a
 * DataTable with it, then adjusting the rows in memory. The query returns one row per invoice
 * line, and each row repeats its invoice header, company details, party, delivery and F account
 * data, item, challan, order, vehicle and driver data. Filters come from the parameters and from
 * the form's Entry, Code and lSummarised members. Per-rate tax columns are created from the tax
 * rates found in SaleDet, and the GST column text comes from BaseClass.GetGSTString. After the
 * fill, each invoice's totals for those columns are written into matching "Sum" columns on all of
 * its rows. Repeated challan headers are cleared so that a report can group by challan.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Returns the filled table with one row per SaleDet line, or an empty table with every
        /// column when nothing matches. The number range always applies. Every other filter applies
        /// only when its string is non-blank, its id is above zero, or both dates pass the year
        /// check. The method reads bindingSource.Current as a Transaction.Models.SaleMst.SaleMst,
        /// so a form with no current record of that type cannot call it.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType = "", int nAccId = 0, string billNoStr = "", string delLoadNo = "", int nBookId = 0, int nAgentId = 0, int nAcGrpId = 0, DateTime? FDate = null, DateTime? TDate = null)
        {
            // The range is inclusive. A null InvNo counts as 0, so such invoices fall inside the
            // range only when nFInvNo is 0 or less. For example, 10 to 20 keeps invoice numbers 10
            // through 20.
            string cWhere = " where isnull(SaleMst.InvNo,0) between " + nFInvNo + " And " + nTInvNo;
            if (!string.IsNullOrWhiteSpace(billNoStr))
            {
                // Trims a comma list and drops every entry that does not parse as a long before
                // the entries become an In list. For example, "12, 15,abc,18" becomes "12,15,18".
                // This narrows the number range further and does not replace it.
                string cBillNos = string.Join(",", billNoStr.Split(',').Select(s => s.Trim()).Where(s => { long n; return long.TryParse(s, out n); }));
                cWhere += " And isnull(SaleMst.InvNo,0) In (" + cBillNos + ")";
            }
            if (!string.IsNullOrWhiteSpace(cInvChr))
            {
                // The series text is passed through v2c with type "C" before it is joined to the
                // condition text.
                cWhere += " And isnull(SaleMst.InvChr,'') = " + Liabrary.BaseClass.v2c(cInvChr, "C");
            }
            if (!string.IsNullOrWhiteSpace(delLoadNo))
            {
                // Works like the invoice number list above, but matches SaleMst.DelvLoadNo. A null
                // load number is compared as 0.
                string cLoadNos = string.Join(",", delLoadNo.Split(',').Select(s => s.Trim()).Where(s => { long n; return long.TryParse(s, out n); }));
                cWhere += " And isnull(SaleMst.DelvLoadNo,0) In (" + cLoadNos + ")";
            }
            if (nAccId > 0)
            {
                // An id of 0 or less means "any party". Book, agent and group below follow the
                // same rule.
                cWhere += " And isnull(SaleMst.AccId,0) = " + nAccId;
            }
            if (nBookId > 0)
            {
                cWhere += " And isnull(SaleMst.BookId,0) = " + nBookId;
            }
            if (nAgentId > 0)
            {
                cWhere += " And isnull(SaleMst.AgentId,0) = " + nAgentId;
            }
            if (nAcGrpId > 0)
            {
                // AcGrpId is read from the AccMst alias, which the query later joins as the billed
                // party. This filter therefore limits invoices by the party's account group, not
                // by the book or the agent.
                cWhere += " And isnull(AccMst.AcGrpId,0) = " + nAcGrpId;
            }

            // The date filter needs both dates. If either end fails the year check, no date
            // condition is added and only the other filters limit the rows.
            if (FDate.ToDateTime().Year > 1911 && TDate.ToDateTime().Year > 1911)
            {
                // Converting InvDt to date drops the time of day, so an invoice stamped late on
                // TDate still falls inside the range.
                cWhere += " And convert(date,SaleMst.InvDt,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D");
            }

            // These four equality conditions are added on every call, whether or not cInvChr and
            // cTaxType are blank. Entry and Code come from the form, so only invoices of this
            // form's entry and code are printed.
            cWhere += " And isnull(SaleMst.InvChr,'') = " + Liabrary.BaseClass.v2c(cInvChr, "C") + " And isnull(SaleMst.Entry,'') = " + Liabrary.BaseClass.v2c(Entry, "C") + " And isnull(SaleMst.Code,'') = " + Liabrary.BaseClass.v2c(Code, "C") + " And isnull(SaleMst.TaxType,'') = " + Liabrary.BaseClass.v2c(cTaxType, "C");

            // These collect comma-ended SELECT fragments with one group per tax rate pair. Each
            // fragment must stay before a fixed column in the query so that its trailing comma is
            // legal.
            string cExtraSelect = "";

            // This holds one set of zero placeholder columns per rate. The loop after the fill
            // overwrites them with per-invoice totals.
            string cExtraSumSelect = "";

            // These are the names of the per-rate amount columns to be summed per invoice. Each
            // summed name X is written into the column "Sum" + X.
            List<string> ExtraFlds = new List<string>();

            using (DataTable _dtTaxPerc = new DataTable())
            {
                // Reads every distinct VatPer and CessPer pair in the current database's SaleDet,
                // not only the pairs on the selected invoices. So the printed table carries a
                // column set for every rate used anywhere in that database.
                string _TaxPerc = "Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt From " + GlobalVars.gCurDatabase + ".dbo.SaleDet group by isnull(VatPer,0),isnull(CessPer,0)";

                Liabrary.BaseClass.FillTable(_dtTaxPerc, _TaxPerc);
                foreach (DataRow drTax in _dtTaxPerc.Rows)
                {
                    // Each name gets a suffix formatted from the rate by
                    // Liabrary.Extension.Tostring. VAT columns use the VatPer suffix, and the AVat
                    // columns use the CessPer suffix.
                    string cVatPer = "VatPer_" + Liabrary.Extension.Tostring(drTax["VatPer"].ToDouble());
                    string cVatAmt = "VatAmt_" + Liabrary.Extension.Tostring(drTax["VatPer"].ToDouble());
                    string cCessPer = "AVatPer_" + Liabrary.Extension.Tostring(drTax["CessPer"].ToDouble());
                    string cCessAmt = "AVatAmt_" + Liabrary.Extension.Tostring(drTax["CessPer"].ToDouble());
                    string cVatGAmt = "VatGAmt_" + Liabrary.Extension.Tostring(drTax["VatPer"].ToDouble());

                    string cSumVatAmt = "SumVatAmt_" + Liabrary.Extension.Tostring(drTax["VatPer"].ToDouble());
                    string cSumCessAmt = "SumAVatAmt_" + Liabrary.Extension.Tostring(drTax["CessPer"].ToDouble());
                    string cSumVatGAmt = "SumVatGAmt_" + Liabrary.Extension.Tostring(drTax["VatPer"].ToDouble());

                    // Each line places its own amount only in the column of its own rate and puts
                    // 0 in every other rate's column. Summing a column over one invoice then gives
                    // that rate's total. For example, a line with VatPer 5 and VatAmt 10 gets 10
                    // in the 5 column and 0 in the 12 column. The VatPer_ and AVatPer_ columns
                    // just repeat the rate as a constant.
                    cExtraSelect += "" + drTax["VatPer"].ToDouble() + " as [" + cVatPer + "], "
                        + "case when isnull(SaleDet.VatPer,0) = " + drTax["VatPer"].ToDouble() + " then isnull(SaleDet.VatAmt,0) else 0 end as [" + cVatAmt + "],"
                        + "" + drTax["CessPer"].ToDouble() + " as [" + cCessPer + "], "
                        + "case when isnull(SaleDet.CessPer,0) = " + drTax["CessPer"].ToDouble() + " then isnull(SaleDet.CessAmt,0) else 0 end as [" + cCessAmt + "], "
                        + "case when isnull(SaleDet.VatPer,0) = " + drTax["VatPer"].ToDouble() + " then isnull(SaleDet.GAmt,0) else 0 end as [" + cVatGAmt + "],";

                    // The names here are "Sum" + the names stored in ExtraFlds. They must match
                    // exactly, because the fill-in loop writes to "Sum" + cTmpFld.
                    cExtraSumSelect += "0.00 as [" + cSumVatAmt + "],"
                        + "0.00 as [" + cSumCessAmt + "],"
                        + "0.00 as [" + cSumVatGAmt + "],";

                    // Different rate pairs can yield the same column name, for example two pairs
                    // with equal VatPer. FindInList keeps each name once so that its total is
                    // computed only once per invoice.
                    if (!BaseClass.FindInList(ExtraFlds, cVatAmt))
                    {
                        ExtraFlds.Add(cVatAmt);
                    }

                    if (!BaseClass.FindInList(ExtraFlds, cCessAmt))
                    {
                        ExtraFlds.Add(cCessAmt);
                    }

                    if (!BaseClass.FindInList(ExtraFlds, cVatGAmt))
                    {
                        ExtraFlds.Add(cVatGAmt);
                    }
                }
            }

            string Extra4Select = "";
            string Extra5Select = "";
            List<string> GstFlds = new List<string>();
            // GetGSTString fills both SELECT fragments and GstFlds by ref, using "SaleDet" as the
            // table name. Extra4Select and Extra5Select are placed in the query just before
            // TotItmVatPerc, and the names in GstFlds are summed per invoice after the fill.
            BaseClass.GetGSTString(ref Extra4Select, ref Extra5Select, ref GstFlds, "SaleDet");

            string cExtrasumFlds = "";
            // Only visible rows of grdAdLs add columns. Each row adds four SaleMst columns,
            // Caption, Sign, Perc and Amt, whose prefix is the ColAmount cell Tag cut by Left(8).
            // For example, a Tag of "AddLess1Amt" gives AddLess1Caption, AddLess1Sign,
            // AddLess1Perc and AddLess1Amt.
            foreach (DataGridViewRow dr in (grdAdLs.Rows.Cast<DataGridViewRow>().Where(_TmpItem => _TmpItem.Visible)))
            {
                string cAmtFld = dr.Cells["ColAmount"].Tag.Tostring().Trim().Left(8);
                // Every piece starts with a comma, so the text can be appended directly after the
                // last fixed column, TotItmVatAmt.
                cExtrasumFlds += ",isnull(SaleMst." + cAmtFld + "Caption,'') as " + cAmtFld + "Caption" + ",isnull(SaleMst." + cAmtFld + "Sign,'') as " + cAmtFld + "Sign" + ",isnull(SaleMst." + cAmtFld + "Perc,0) as " + cAmtFld + "Perc" + ",isnull(SaleMst." + cAmtFld + "Amt,0) as " + cAmtFld + "Amt";
            }

            DataTable dt = new DataTable();
            // Company values are embedded as quoted literals, so every row carries the same
            // company header. The logo, stamp and CIN come from CompMst in the common database. A
            // NewGstNo is shown for the party only when InvDt is on or after the party's
            // NewGstDate. InvNoChr joins the number and series, so 45 with "A" gives "45-A", and
            // 45 with no series gives "45". Any TaxType containing "TAX" collapses to "TAX".
            // TVatAmt adds cess to VAT. The SumDet columns repeat each invoice's quantity and
            // amount totals on every line.
            string strQuery = "Select isnull(SaleMst.SaleId,0) SaleId, '" + GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName,'" + GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1,'" + GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2,'" + GlobalVars.gcCompAdd3.Tostring().Replace("'", "''") + "' as CompAdd3,'" + GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity,'" + GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState,'" + GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks,'" + GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption,'" + GlobalVars.gcCompMobNo + "' as CompMobNo,'" + GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry,'" + GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName,'" + GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch,'" + GlobalVars.gcCompBankAcNo + "' as CompBankAcNo,'" + GlobalVars.gcCompBankIFSC + "' as CompBankIFSC,'" + GlobalVars.gcCompPhoneNo + "' as CompPhone,'" + GlobalVars.gcCompCstNo + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt,'" + GlobalVars.gcCompEmail + "' as CompeMail,'" + GlobalVars.gcCompGstNo + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,'" + GlobalVars.gcCompNewGstNo + "' as NewCompGstNo, '" + GlobalVars.gcCompPinCode + "' as CompPinCode," +
                                    "" + GlobalVars.FinYear + "" + "as FinYear, '" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear,'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart, '" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart,  convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt," +
                                    "'" + GlobalVars.gcCompExFileNo + "' as CompExFileNo,'" + GlobalVars.gcCompExIECNo + "' as CompExIECNo,'" + GlobalVars.gcCompExRCMCNo + "' as CompExRCMCNo,'" + GlobalVars.gcCompPAN + "' as CompPAN,'" + GlobalVars.gcCompPinCode + "' as CompPinCode, " +
                                    "( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompLogo, " +
                                    "( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompStamp, " +
                                    "( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompCIN, " +
                                    "isnull(UserMst.UserName,'') UserName, " +
                                    "isnull(SaleMst.InvNo,0) InvNo,isnull(SaleMst.GrSrNo,'') GrSrNo,isnull(SaleMst.InvChr,'') InvChr, case when isnull(SaleMst.InvChr, '') <> '' then Convert(varchar(10),isnull(SaleMst.InvNo, 0)) + '-' + isnull(SaleMst.InvChr, '') else Convert(varchar(10),isnull(SaleMst.InvNo, 0)) end InvNoChr, " +
                                    "convert(varchar(10),SaleMst.InvDt,105) InvDt, isnull(SaleChlnmst.Dimension,'') ChlNoStr,isnull(SaleMst.BillNoStr,'') BillNoStr, convert(char(5),SaleMst.InvTime,108) InvTime,datename(dw,SaleMst.InvDt) Day, isnull(SaleDet.IsRSP,'') IsRSP, isnull(BookMst.AccName,'') BookName," +
                                    "isnull(AccMst.AccName,'') AccName, isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.ContactPerson,'') ContactPerson, isnull(AccMst.CategoryType,'') CategoryType,isnull(AccMst.LandMark,'') LandMark, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName, isnull(CityMst.Distance,0) CityDistance, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.AccId,0) AccId,isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo,isnull(AccMst.CstNo,'') CstNo, " +
                                    "case when convert(date,SaleMst.InvDt,106) >= convert(date,AccMst.NewGstDate,106) then isnull(AccMst.NewGstNo,'') else '' end NewGstNo, convert(varchar(10),AccMst.NewGstDate,3) NewGstDate,convert(varchar(10),AccMst.GstDate,3) GstDate, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, isnull(AccMst.Pan,'') AccPan,isnull(AccMst.PinCode,'') PinCode,isnull(AccMst.AccCode,'') AccCode,isnull(AccMst.AdharNo,'') AdharNo, isnull(AccMst.IFSC,'') IFSC,isnull(AccMst.ECCNo,'') EccNo,isnull(AccMst.RegNo,'') RegNo,isnull(AccMst.Range,'') Range, isnull(AccMst.CollRate,'') CollRate,isnull(AccMst.CollAdd,'') CollAdd,isnull(AccMst.Division,'') Division, isnull(AccMst.eMail,'') eMail,isnull(AccMst.CurBal,0) CurBal,isnull(AccMst.CurCrDr,'') CurCrDr, " +
                                    "isnull(DAccMst.AccName,'') DAccName, isnull(DAccMst.BlockNo,'') DAdd1, isnull(DAccMst.Street,'') DAdd2, isnull(DAccMst.LandMark,'') DLandMark, isnull(DAreaMst.AreaName,'') DAreaName,isnull(DCityMst.CityName,'') DCityName,isnull(DCityMst.Distance,0) DCityDistance, isnull(DStateMst.StateName,'') DStateName,isnull(DCountryMst.CountryName,'') DCountryName, isnull(DAccMst.TinNo,'') DTinNo,isnull(DAccMst.GstNo,'') DGstNo,isnull(AccMst.CstNo,'') DCstNo, isnull(DAccMst.PhoneNo,'') DAccPhoneNo,isnull(DAccMst.MobNo,'') DAccMobNo,isnull(DAccMst.Pan,'') DAccPan, isnull(DAccMst.PinCode,'') DPinCode,isnull(DAccMst.AccCode,'') DAccCode,isnull(DAccMst.AdharNo,'') DAdharNo, isnull(DAccMst.NewGstNo,'') DNewGstNo,convert(varchar(10),DAccMst.NewGstDate,3) DNewGstDate, " +
                                    "isnull(FAccMst.AccName,'') FAccName, isnull(FAccMst.BlockNo,'') FAdd1, isnull(FAccMst.Street,'') FAdd2, isnull(FAreaMst.AreaName,'') FAreaName,  isnull(FCityMst.CityName,'') FCityName,isnull(FCityMst.Distance,0) FCityDistance,isnull(FAccMst.eMail,'') FeMail,isnull(FAccMst.CstNo,'') FCstNo,isnull(FAccMst.GstNo,'') FGstNo, isnull(FStateMst.StateName,'') FStateName,isnull(FCountryMst.CountryName,'') FCountryName, isnull(FAccMst.PhoneNo,'') FAccPhoneNo,isnull(FAccMst.MobNo,'') FAccMobNo,isnull(FAccMst.Pan,'') FAccPan, isnull(FAccMst.NewGstNo,'') FNewGstNo,convert(varchar(10),FAccMst.NewGstDate,3) FNewGstDate,isnull(FAccMst.landmark,'') FLandMark, isnull(FAccMst.PinCode,'') FPinCode,isnull(FAccMst.AccCode,'') FAccCode,isnull(FAccMst.AdharNo,'') FAdharNo, " +
                                    "isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName, case when isnull(SaleMst.TaxType,'') like '%TAX%' then 'TAX' else isnull(SaleMst.TaxType,'') end TaxType,isnull(SaleMst.DueDays,0) DueDays,convert(varchar(10),SaleMst.DueDate,105) DueDate, convert(varchar(10),SaleMst.SDate,105) SDate,convert(varchar(10),SaleMst.EDate,105) EDate, isnull(SaleMst.eBillNo,'') eBillNo,convert(varchar(10),SaleMst.eBillDt,3) eBillDt, isnull(SaleMst.IsRcm,'') IsRcm, isnull(SaleMst.DelvLoadNo,0) DelvLoadNo, isnull(SaleMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName,isnull(SaleMst.Mode,'') Mode, isnull(SaleMst.CurrencyRate,0) CurrencyRate,isnull(SaleMst.CurrencyAmt,0) CurrencyAmt,isnull(CurrencyMst.CurrencyName,'') Currency, isnull(SaleMst.RdUrd,'') RdUrd,isnull(SaleMst.LocalOgs,'') LocalOgs,isnull(SaleMst.LrNo,'') LrNo, convert(varchar(10),SaleMst.LrDt,105) LrDt,isnull(SaleMst.TAmt,0) TAmt, isnull(SaleMst.ContainerNo,'') ContainerNo,isnull(SaleMst.ContainerSealNo,'') ContainerSealNo, isnull(SaleMst.TDiscAmt,0) TDiscAmt,isnull(SaleMst.TDisc1Amt,0) TDisc1Amt,isnull(SaleMst.TDisc2Amt,0) TDisc2Amt,(isnull(SaleMst.TVatAmt,0) + isnull(SaleMst.TCessAmt,0)) TVatAmt,isnull(SaleMst.TGAmt,0) TGAmt, isnull(SaleMst.CstPer,0) CstPer,isnull(SaleMst.CstAmt,0) CstAmt,isnull(SaleMst.OrdNo,'') OrdNo,isnull(SaleMst.RefName,'') InvoiceNo, convert(varchar(10),SaleMst.OrdDt,105) OrdDt, isnull(SaleMst.ChlNo,'') ChlNo, convert(varchar(10),SaleMst.ChlDt,105) ChlDt, isnull(SaleMst.LessPer,0) LessPer,isnull(SaleMst.LessAmt,0) LessAmt,isnull(SaleMst.AddPer,0) AddPer, isnull(SaleMst.AddAmt,0) TAddAmt,isnull(SaleMst.NetAmt,0) NetAmt,isnull(SaleMst.RndOffAmt,0) RndOffAmt, isnull(SaleMst.TCSPer, 0) TCSPer,isnull(SaleMst.TCSAmt, 0) TCSAmt,isnull(SaleMst.FinalAmt, 0) FinalAmt, isnull(SaleMst.gAmt0,0) gAmt0,isnull(SaleMst.gAmt4,0) gAmt4, isnull(SaleMst.gAmt12,0) gAmt12,isnull(SaleMst.Vat0Amt,0) Vat0Amt,isnull(SaleMst.Vat4Amt,0) Vat4Amt,isnull(SaleMst.Vat12Amt,0) Vat12Amt, isnull(SaleMst.Cess0Amt,0) Cess0Amt,isnull(SaleMst.Cess4Amt,0) Cess4Amt,isnull(SaleMst.Cess12Amt,0) Cess12Amt, " +
                                    "( select ImgMst.eInvoiceImg from " + GlobalVars.gCurDatabase + ".dbo.SaleMst ImgMst where ImgMst.SaleId = SaleMst.SaleId) as eInvoiceImg, " +
                                    "isnull(SaleMst.eInvoiceAckNo,'') eInvoiceAckNo,convert(varchar(10),SaleMst.eInvoiceAckDt,105) eInvoiceAckDt,isnull(SaleMst.eInvoiceIrn,'') eInvoiceIrn, isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(GstMst.GstName,'') GstName, isnull(HasteMst.HasteName,'') HasteName,isnull(HasteMst.MobNo,'') HasteMobNo, isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(LotMst.LotNo,'') BatchNo, isnull(SaleDet.IsRSP,'') IsRSP,isnull(SaleDet.ExpDt,'') ExpDt,isnull(SaleDet.PkgDt,'') PkgDt, isnull(ItemMst.HSNCode,'') HSNCode,isnull(ItemMst.ExciseCode,'') ExciseCode, isnull(ItemMst.Remarks,'') ItmRemarks,isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo, isnull(UnitMst.UnitName,'') UnitName, isnull(ScreenMst.ScreenName,'') ScreenName, isnull(SaleDet.SrNo,0) SrNo, " +
                                    "isnull(SaleChlnMst.ChlNo,0) GridChlnNo,convert(varchar(10),SaleChlnMst.ChlDt,3) GridChlDt, isnull(SaleChlnMst.ChlNo,0) GrpChlNo,convert(varchar(10),SaleChlnMst.ChlDt,105) GrpChlDt, isnull(SaleChlnMst.ChlChr,'') ChlnChr, isnull(SaleOrdMst.OrdNo,0) OrderNo, " +
                                    "isnull(VehicleMst.VehicleNumber,'') VehicleNumber,isnull(VehicleMst.Owner,'') VehicleOwner,isnull(VehicleMst.Address,'') VehicleAddress, isnull(VehicleMst.RTO,'') VehicleRTO,isnull(VehicleMst.MobNo,'') VehicleMobNo,isnull(VehicleMst.EngineNo,'') VehicleEngineNo, isnull(VehicleMst.ChasisNo,'') VehicleChasisNo,isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') DriverLicense, isnull(DriverMst.MobNo,'') DriverMobNo,isnull(DriverMst.RTO,'') DriverRTO, " +
                                    "isnull(SaleOrdMst.OrdChr,'') OrdChr, isnull(SaleDet.PCase,0) PCase,isnull(SaleDet.Box,0) Box,isnull(SaleDet.Pcs,0) Pcs,isnull(SaleDet.NetPcs,0) NetPcs, isnull(SaleDet.FCase,0) FCase,isnull(SaleDet.FBox,0) FBox,isnull(SaleDet.FPcs,0) FPcs,isnull(SaleDet.FNetPcs,0) FNetPcs, isnull(SaleDet.Rate,0) Rate,isnull(SaleDet.MstRate,0) MstRate,isnull(SaleDet.RatePerUnit,0) RatePerUnit, isnull(SaleDet.PRate,0) PRate,isnull(SaleDet.VatGAmt,0) VatGAmt, isnull(SaleDet.PackPer,0) PackPer,isnull(SaleDet.Mrp,0) Mrp, isnull(SaleDet.NMrpPer,0) NMrpPer,isnull(SaleDet.NMrp,0) NMrp,isnull(SaleDet.Remarks,'') GridRemarks, isnull(SaleDet.RateApp,'') RateApp,isnull(SaleDet.Amt,0) Amt,isnull(SaleDet.DiscPer,0) DiscPer, isnull(SaleDet.PTR,0) PTR,isnull(SaleDet.PTS,0) PTS,convert(varchar(10),SaleDet.FDate,3) FDate, " +
                                    "convert(varchar(10),SaleDet.TDate,3) TDate, " +
                                    "isnull(SaleDet.Days,0) FTDays, " +
                                    "isnull(SaleDet.DiscAmt,0) DiscAmt,isnull(SaleDet.Disc1Per,0) Disc1Per,isnull(SaleDet.Disc1Amt,0) Disc1Amt, isnull(SaleDet.Disc2Per,0) Disc2Per,isnull(SaleDet.Disc2Amt,0) Disc2Amt, " +
                                    "isnull(SaleDet.AddPer,0) AddPer,isnull(SaleDet.AddAmt,0) AddAmt, " +
                                    "isnull(SaleDet.VatPer,0) VatPer,isnull(SaleDet.VatAmt,0) VatAmt,isnull(SaleDet.CessPer,0) CessPer, isnull(SaleDet.CessAmt,0) CessAmt,isnull(SaleDet.GAmt,0) GAmt,'-' + isnull(SaleDet.SubString,'') SubString, isnull(SaleDet.SGstPer,0) SGstPer,isnull(SaleDet.SGstAmt,0) SGstAmt, isnull(SaleDet.CGstPer,0) CGstPer,isnull(SaleDet.CGstAmt,0) CGstAmt, isnull(SaleDet.IGstPer,0) IGstPer,isnull(SaleDet.IGstAmt,0) IGstAmt, isnull(SaleDet.GstGAmt,0) GstGAmt, isnull(SaleDet.FSGstAmt,0) FSGstAmt, isnull(SaleDet.FCGstAmt,0) FCGstAmt, isnull(SaleDet.FIGstAmt,0) FIGstAmt, isnull(SaleDet.FGstGAmt,0) FGstGAmt, isnull(SaleDet.SGstPer,0) + isnull(SaleDet.CGstPer,0) + isnull(SaleDet.IGstPer,0)  TotItmGstPerc, isnull(SaleDet.SGstAmt,0) + isnull(SaleDet.CGstAmt,0) + isnull(SaleDet.IGstAmt,0)  TotItmGstAmt, isnull(SaleDet.FSGstAmt,0) + isnull(SaleDet.FCGstAmt,0)  TotItmFGstAmt, isnull(SaleMst.TSGstAmt,0) TSGstAmt,isnull(SaleMst.TCGstAmt,0) TCGstAmt,isnull(SaleMst.TIGstAmt,0) TIGstAmt, isnull(SaleMst.TFSGstAmt,0) TFSGstAmt,isnull(SaleMst.TFCGstAmt,0) TFCGstAmt,isnull(SaleMst.TFIGstAmt,0) TFIGstAmt, " +
                                    "SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs,SumDet.TotAddAmt," +
                                    "SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs," +
                                    "SumDet.TotAmt,SumDet.TotGstGAmt," + cExtraSelect + cExtraSumSelect + Extra4Select + Extra5Select +
                                    "isnull(SaleDet.VatPer,0) + isnull(SaleDet.CessPer,0) TotItmVatPerc, isnull(SaleDet.VatAmt,0) + isnull(SaleDet.CessAmt,0) TotItmVatAmt" +
                                    cExtrasumFlds +
                                    " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                                    "left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleMst.CrtBy " +
                                    "left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleId = SaleMst.SaleId " +
                                    "left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst on ScreenMst.ScreenId = SaleDet.ScreenId " +
                                     "left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst on CurrencyMst.CurrencyId = SaleMst.CurrencyId " +
                                    "left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = SaleMst.HasteId";
            // When lSummarised is set, a sale line links directly to a challan header through
            // SaleChlnId. Otherwise the link goes through the challan line, SaleChlnDet. Both
            // paths expose the alias SaleChlnMst, so the challan columns in the SELECT work either
            // way.
            if (lSummarised)
            {
                strQuery += " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleDet.SaleChlnId";
            }
            else
            {
                strQuery += " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet on SaleChlnDet.SaleChlnDetId = SaleDet.SaleChlnDetId " +
                                     "left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId";
            }
            // AccMst is joined under several aliases: BookMst for the book, AccMst for the billed
            // party, AgentMst for the agent, DAccMst for delivery and FAccMst for SaleMst.FAccId.
            // City rows come from the common database and the other masters from the current one.
            // The SumDet derived table groups SaleDet by SaleId, and cWhere is appended only after
            // all joins so that its aliases resolve.
            strQuery += " left join " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet  on SaleOrdDet.SaleOrdDetId = SaleDet.SaleOrdDetId left join " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst on SaleOrdMst.SaleOrdId = SaleOrdDet.SaleOrdId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleDet.ItemId left join " + GlobalVars.gCurDatabase + ".dbo.GstMst GstMst on GstMst.GstId = ItemMst.GstId left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = SaleDet.ItemSubGrpId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = SaleDet.LotId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId left join " + GlobalVars.gComDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleMst.DAccId left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst DAreaMst on DAreaMst.AreaId = DAccMst.AreaId left join " + GlobalVars.gComDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = DAccMst.CityId left join " + GlobalVars.gCurDatabase + ".dbo.StateMst DStateMst on DStateMst.StateId = DAccMst.StateId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst FAccMst  on FAccMst.AccId = SaleMst.FAccId left join " + GlobalVars.gComDatabase + ".dbo.CityMst FCityMst on FCityMst.CityId = FAccMst.CityId left join " + GlobalVars.gCurDatabase + ".dbo.StateMst FStateMst on FStateMst.StateId = FAccMst.StateId left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst FCountryMst on FCountryMst.CountryId = FAccMst.CountryId left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst FAreaMst on FAreaMst.AreaId = FAccMst.AreaId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst DCountryMst on DCountryMst.CountryId = DAccMst.CountryId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleMst.TransportId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleMst.VehicleId "
                + "left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst DriverMst on DriverMst.DriverId = SaleMst.DriverId "
                + "left join ( select sumDet.SaleId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs,isnull(Sum(SumDet.AddAmt),0) TotAddAmt, " +
                            "isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amt),0) TotAmt, " +
                            "isnull(Sum(SumDet.GstGAmt),0) TotGstGAmt " +
                            "From " + GlobalVars.gCurDatabase + ".dbo.SaleDet SumDet " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SumDet.SaleId " +
                            "where SumDet.SaleId = SaleMst.SaleId group by SumDet.SaleId) " +
                          "SumDet on SumDet.SaleId = SaleMst.SaleId" + cWhere + " order by isnull(SaleMst.InvNo,0),isnull(SaleMst.InvChr,''),isnull(SaleDet.SrNo,0) ";
            // FillTable runs the composed text and loads the result into dt.
            BaseClass.FillTable(dt, strQuery);

            string lastChln = "";
            foreach (DataRow dr in dt.Rows)
            {
                // InvDt was returned as dd-mm-yyyy text (style 105), so it is converted back
                // before the comparison. Invoices dated before the company's new GST date print an
                // empty NewCompGstNo.
                if (dr["InvDt"].ToDateTime() < GlobalVars.gcCompNewGstDate.ToDateTime())
                {
                    dr["NewCompGstNo"] = "";
                }

                // Keeps GrpChlNo and GrpChlDt only on the first row of each run of rows with the
                // same challan. Later rows in the run get DBNull, so the header prints once per
                // run. For example, challans 7, 7, 8 give GrpChlNo values of 7, null and 8.
                // GridChlnNo and GridChlDt stay on every row.
                string curChln = dr["GridChlnNo"].Tostring().Trim();
                if (!string.IsNullOrWhiteSpace(curChln))
                {
                    if (lastChln.Tostring().Trim() == curChln.Tostring().Trim())
                    {
                        dr["GrpChlNo"] = DBNull.Value;
                        dr["GrpChlDt"] = DBNull.Value;
                    }
                    else
                    {
                        lastChln = dr["GridChlnNo"].Tostring().Trim();
                    }
                }
            }

            // Collects the distinct SaleId values, one per invoice. Field<int> expects SaleId to
            // be an int column, and it comes from SaleMst.SaleId through isnull.
            var group = from b in dt.AsEnumerable()
                        group b by b.Field<int>("SaleId")
                    into g
                        select new { IdFldValue = g.Key };

            foreach (var grpRow in group)
            {
                var nIdfldVal = grpRow.IdFldValue.ToInt32();

                // Writes the invoice's total for each per-rate amount column into the matching Sum
                // column on every row of that invoice. For example, VatAmt_5 values of 10, 0 and
                // 15 on three lines give a SumVatAmt_5 of 25 on all three.
                foreach (string cFldValue in ExtraFlds)
                {
                    string cTmpFld = cFldValue.Tostring().Trim();
                    // The RowFilter limits the DefaultView to this invoice's rows for writing.
                    // Compute applies its own SaleId filter to the whole table, so the total does
                    // not depend on the view.
                    dt.DefaultView.RowFilter = "SaleId = " + nIdfldVal;
                    foreach (DataRowView drTmp in dt.DefaultView)
                    {
                        double gSumTot = dt.Compute("Sum([" + cTmpFld + "])", "SaleId = " + nIdfldVal).ToDouble();
                        drTmp["Sum" + cTmpFld] = gSumTot;
                    }
                }

                // GST columns are handled the same way as the per-rate columns above, but only
                // when dt contains the named column. Names from GstFlds that are missing from the
                // result are skipped, and the matching "Sum" column must exist in dt for the write
                // to succeed.
                foreach (string cGstFld in GstFlds)
                {
                    string cTmpFld = cGstFld.Tostring().Trim();
                    dt.DefaultView.RowFilter = "SaleId = " + nIdfldVal;
                    foreach (DataRowView drTmp in dt.DefaultView)
                    {
                        if (dt.Columns[cTmpFld] != null)
                        {
                            double gSumTot = dt.Compute("Sum([" + cTmpFld + "])", "SaleId = " + nIdfldVal).ToDouble();
                            drTmp["Sum" + cTmpFld] = gSumTot;
                        }
                    }
                }
            }
            // Clears the view filter; otherwise the returned table's DefaultView would still show
            // only the last invoice processed.
            dt.DefaultView.RowFilter = null;

            // The rows are per invoice line, not per invoice. Invoice-level values such as NetAmt
            // and the Sum columns repeat on each line of the same SaleId.
            return dt;
        }
    }
}
