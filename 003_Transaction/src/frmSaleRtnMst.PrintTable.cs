/*
 * Builds the DataTable that prints sales-return invoices, with one row per detail line for every
 * invoice whose serial number falls in a range and that matches the form's Entry, Code and a book.
 * GetPrintTable first gets GST column fragments from BaseClass and turns each visible add/less
 * grid row into four extra columns. It then builds a single SQL text, fills the table through
 * BaseClass.FillTable and reworks the rows in memory. SqlText quotes the company values that are
 * embedded in that text. The add/less grid, Entry and Code must be set
 * before printing, because the query reads all of them.
 */
#region Namespace

using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Liabrary;
using System.Linq;
using Transaction.Models.SaleRtnMst;

#endregion

namespace Transaction
{
    /// <summary>
    /// Sales-return form built on frmNavigation; the members here only assemble the data a printed
    /// invoice is bound to.
    /// </summary>
    public partial class frmSaleRtnMst : Liabrary.frmNavigation
    {
        #region Print   
        /// <summary>
        /// Doubles every apostrophe so the text can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil; a null value becomes an empty literal because Convert.ToString
        /// returns an empty string for null.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns the print rows for invoices whose SerialNo lies between nFInvNo and nTInvNo,
        /// both ends included, ordered by SerialNo and then line SrNo. Master, company and total
        /// columns repeat on every detail line. With the default nBookId of 0, only invoices whose
        /// BookId is null or 0 match.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, int nBookId=0)
        {
            // GetGSTString fills isRsp and isNotRsp with select-list fragments and gstList with
            // column names for SaleRtnDet. The fragments are spliced in just before the SumDet
            // columns, so a non-empty fragment has to end with a comma. For each name in gstList,
            // a matching Sum-prefixed column is later written to on every row.
            string isRsp = "";
            string isNotRsp = "";
            List<string> gstList = new List<string> { };
            BaseClass.GetGSTString(ref isRsp, ref isNotRsp, ref gstList, "SaleRtnDet");
            string cAdLsCols = "";
            // Hidden rows add no columns, so the printed layout only carries charges shown in the
            // grid.
            foreach (DataGridViewRow r in grdAdLs.Rows)
            {
                if (r.Visible == true)
                {
                    // The trimmed Tag, cut by Left(8), is the prefix shared by the four SaleRtnMst
                    // charge columns.
                    string calColName = r.Cells["ColAmount"].Tag.Tostring().Trim().Left(8);
                    // Each fragment starts with a comma because it is appended after TotItmVatAmt.
                    // For example, a tag of Freight gives FreightCaption, FreightSign, FreightPerc
                    // and FreightAmt, with null text turned to '' and null numbers to 0.
                    cAdLsCols += ",isnull(SaleRtnMst." + calColName + "Caption,'') as " + calColName + "Caption,isnull(SaleRtnMst." + calColName + "Sign,'') as " + calColName + "Sign,isnull(SaleRtnMst." + calColName + "Perc,0) as " + calColName + "Perc,isnull(SaleRtnMst." + calColName + "Amt,0) as " + calColName + "Amt";
                }
            }
            DataTable oDT = new DataTable();
            // Company details from GlobalVars are embedded as literals, and logo, stamp and CIN
            // come from subqueries on CompMst by gnCompId. eInvoiceImg is read for each row's own
            // SaleRtnId, so every row gets its own invoice's image. NewGstNo is filled only when the invoice date is
            // on or after the customer's NewGstDate; a null NewGstDate makes the test unknown and
            // gives ''. The SumDet derived table totals quantities, Amt and GstGAmt per SaleRtnId
            // and is joined back so each line carries its invoice's totals. Dates use style 105.
            string cSql = "Select isnull(SaleRtnMst.SaleRtnId,0) SaleRtnId, '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3,'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState," +
                "'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption,'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo,'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC," +
                "'" + SqlText(GlobalVars.gcCompEmail) + "' as CompeMail,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone,'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',105) as CompCstDt," +
                "'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',105) as CompGstDt,'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo, '" + SqlText(GlobalVars.gcCompPinCode) + "' as CompPinCode," + GlobalVars.FinYear + "as FinYear, '" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear," +
                "'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart, '" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart,  convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',105) as NewCompGstDt," +
                "'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN,isnull(UserMst.UserName,'') UserName, ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompLogo, ( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompStamp, ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompCIN, ( select ImgMst.eInvoiceImg from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst ImgMst where ImgMst.SaleRtnId = SaleRtnMst.SaleRtnId) as eInvoiceImg," +
                "isnull(SaleRtnMst.eInvoiceAckNo,'') eInvoiceAckNo,convert(varchar(10),SaleRtnMst.eInvoiceAckDt,105) eInvoiceAckDt,isnull(SaleRtnMst.eInvoiceIrn,'') eInvoiceIrn, " +
                "isnull(SaleRtnMst.SerialNo,0) SerialNo,convert(varchar(10),SaleRtnMst.SerialDt,105) SerialDt," +
                "isnull(SaleRtnMst.DocNo,'') DocNo,convert(varchar(10),SaleRtnMst.DocDt,105) DocDt," +
                "isnull(BranchMst.BranchName, '') BranchName, isnull(BranchMst.BranchCode,'') BranchCode,isnull(BranchMst.BlockNo,'') BranchBlockNo, isnull(BranchMst.Street,'') BranchStreet,isnull(BranchCityMst.CityName,'') BranchCity, isnull(BranchStateMst.StateName,'') BranchState,isnull(BranchMst.MobNo,'') BranchMobNo, " +
                "isnull(BranchMst.PhoneNo,'') BranchPhone,isnull(BranchMst.PinCode,'') BranchPinCode,isnull(BranchMst.eMail,'') BrancheMail, isnull(BranchMst.GstNo,'') BranchGstin,isnull(BranchMst.PAN,'') BranchPAN, isnull(BookMst.AccName,'') BookName," +
                "isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.CategoryType,'') CategoryType,isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName," +
                "isnull(AccMst.AccName,'') AccName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.AccId,0) AccId,isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.PhoneNo,'') AccPhoneNo, isnull(AccMst.MobNo,'') AccMobNo, " +
                "case when convert(date,SaleRtnMst.SerialDt,106) >= convert(date,AccMst.NewGstDate,106) then isnull(AccMst.NewGstNo,'') else '' end NewGstNo, convert(varchar(10),AccMst.NewGstDate,105) NewGstDate, isnull(AccMst.Pan,'') AccPan," +
                "isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,  isnull(AccMst.eMail,'') eMail,  isnull(AccMst.ECCNo,'') EccNo,isnull(AccMst.RegNo,'') RegNo, isnull(SaleRtnMst.eBillNo,'') eBillNo,convert(varchar(10),SaleRtnMst.eBillDt,105) eBillDt, isnull(SaleRtnMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName,isnull(SaleRtnMst.LocalOgs,'') LocalOgs, " +
                "isnull(SaleRtnMst.TAmt,0) TAmt, isnull(SaleRtnMst.LrNo,'') LrNo,convert(varchar(10),SaleRtnMst.LrDt,105) LrDt, isnull(SaleRtnMst.TDiscAmt,0) TDiscAmt, isnull(SaleRtnMst.TDisc1Amt,0) TDisc1Amt," +
                "isnull(SaleRtnMst.TDisc2Amt,0) TDisc2Amt,  " +
                "(isnull(SaleRtnMst.TVatAmt,0) + isnull(SaleRtnMst.TCessAmt,0)) TVatAmt,isnull(SaleRtnMst.TGAmt,0) TGAmt, isnull(SaleRtnMst.gAmt0,0) GAmt0, isnull(SaleRtnMst.gAmt4,0) GAmt4, isnull(SaleRtnMst.gAmt12,0) GAmt12," +
                "isnull(SaleRtnMst.Vat0Amt,0) Vat0Amt,  isnull(SaleRtnMst.Vat4Amt,0) Vat4Amt, isnull(SaleRtnMst.Vat12Amt,0) Vat12Amt, isnull(SaleRtnMst.Cess0Amt,0) Cess0Amt,  isnull(SaleRtnMst.Cess4Amt,0) Cess4Amt, " +
                "isnull(SaleRtnMst.Cess12Amt,0) Cess12Amt , isnull(SaleRtnMst.TCSPer, 0) TCSPer,isnull(SaleRtnMst.TCSAmt, 0) TCSAmt,isnull(SaleRtnMst.FinalAmt, 0) FinalAmt, " +
                "isnull(SaleRtnMst.NetAmt,0) NetAmt, isnull(SaleRtnMst.RndOffAmt,0) RndOffAmt, isnull(SaleRtnMst.AdjBills,'') AdjBills, isnull(SaleRtnMst.CurrencyRate,0) CurrencyRate," +
                "isnull(SaleRtnMst.CurrencyAmt,0) CurrencyAmt,isnull(CurrencyMst.CurrencyName,'') Currency, isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.HsnCode,'') HsnCode, isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ExciseCode,'') ExciseCode,isnull(UnitMst.UnitName,'') UnitName, " +
                " isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(SaleRtnDet.SrNo,0) SrNo, isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(LotMst.LotNo,'') BatchNo, isnull(SaleRtnDet.IsRSP,'') IsRSP, isnull(SaleRtnDet.ExpDt,'') ExpDt, isnull(SaleRtnDet.PkgDt,'') PkgDt, " +
                "isnull(SaleRtnDet.PCase,0) PCase,isnull(SaleRtnDet.Box,0) Box,isnull(SaleRtnDet.Pcs,0) Pcs,isnull(SaleRtnDet.NetPcs,0) NetPcs, isnull(SaleRtnDet.SubString,'') SubString, isnull(SaleRtnDet.FCase,0) FCase,isnull(SaleRtnDet.FBox,0) FBox,isnull(SaleRtnDet.FPcs,0) FPcs,isnull(SaleRtnDet.FNetPcs,0) FNetPcs, " +
                "isnull(SaleRtnDet.Rate,0) Rate,isnull(SaleRtnDet.MstRate,0) MstRate,isnull(SaleRtnDet.RatePerUnit,0) RatePerUnit,isnull(SaleRtnDet.VatGAmt,0) VatGAmt, isnull(SaleRtnDet.Mrp,0) Mrp,isnull(SaleRtnDet.NMrpPer,0) NMrpPer,isnull(SaleRtnDet.NMrp,0) NMrp,  isnull(SaleRtnDet.PackPer,0) PackPer, isnull(SaleRtnDet.RateApp,'') RateApp, " +
                "isnull(SaleRtnDet.Amt,0) Amt, isnull(SaleRtnDet.AddPer,0) AddPer,isnull(SaleRtnDet.AddAmt,0) TAddAmt, isnull(SaleRtnDet.DiscPer,0) DiscPer, " +
                "isnull(SaleRtnDet.DiscAmt,0) DiscAmt,isnull(SaleRtnDet.Disc1Per,0) Disc1Per,isnull(SaleRtnDet.Disc1Amt,0) Disc1Amt, isnull(SaleRtnDet.VatPer,0) VatPer,isnull(SaleRtnDet.VatAmt,0) VatAmt,isnull(SaleRtnDet.CessPer,0) CessPer, " +
                "isnull(SaleRtnDet.CessAmt,0) CessAmt,isnull(SaleRtnDet.GAmt,0) GAmt,isnull(SaleRtnDet.Remarks,'') GridRemarks, isnull(SaleRtnDet.SGstPer,0) SGstPer,isnull(SaleRtnDet.SGstAmt,0) SGstAmt, isnull(SaleRtnDet.CGstPer,0) CGstPer,isnull(SaleRtnDet.CGstAmt,0) CGstAmt, isnull(SaleRtnDet.IGstPer,0) IGstPer,isnull(SaleRtnDet.IGstAmt,0) IGstAmt, " +
                "isnull(SaleRtnDet.GstGAmt,0) GstGAmt, isnull(SaleRtnDet.SGstPer,0) + isnull(SaleRtnDet.CGstPer,0)  TotItmGstPerc, isnull(SaleRtnDet.SGstAmt,0) + isnull(SaleRtnDet.CGstAmt,0)  TotItmGstAmt," +
                isRsp + isNotRsp +
                " SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs, SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs, SumDet.TotAmt,SumDet.TotGstGAmt, " +
                " isnull(SaleRtnDet.VatPer,0) + isnull(SaleRtnDet.CessPer,0) TotItmVatPerc, isnull(SaleRtnDet.VatAmt,0) + isnull(SaleRtnDet.CessAmt,0) TotItmVatAmt " +
                cAdLsCols +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst left join " + GlobalVars.gComDatabase + ".dbo.BranchMst on BranchMst.BranchId = SaleRtnMst.BranchId left join " + GlobalVars.gComDatabase + ".dbo.CityMst BranchCityMst on BranchCityMst.CityId = BranchMst.CityId left join " + GlobalVars.gComDatabase + ".dbo.StateMst BranchStateMst on BranchStateMst.StateId = BranchMst.StateId left join " +
                GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleRtnMst.CrtBy left " +
                " join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet on SaleRtnDet.SaleRtnId = SaleRtnMst.SaleRtnId left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst on CurrencyMst.CurrencyId = SaleRtnMst.CurrencyId left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = SaleRtnMst.BookId left join " +
                GlobalVars.gCurDatabase + @".dbo.AccMst AccMst  on AccMst.AccId = SaleRtnMst.AccId left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AgentMst on AgentMst.AccId = SaleRtnMst.AgentId left join " +
                GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleRtnDet.ItemId left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId left join " +
                GlobalVars.gCurDatabase + ".dbo.LotMst LotMst on LotMst.LotId = SaleRtnDet.LotId left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId left join " +
                GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId left join " +
                GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId left join " +
                GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId left join " +
                GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId left join " +
                GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId left join " +
                GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleRtnMst.TransportId left join " +
                //Query to SUM fields start
                "( select sumDet.SaleRtnId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, " +
                "                  isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amt),0) TotAmt,isnull(Sum(SumDet.GstGAmt),0) TotGstGAmt " +
                "             From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet SumDet " +
                "             left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst on SaleRtnMst.SaleRtnId = SumDet.SaleRtnId " +
                "             where SumDet.SaleRtnId = SaleRtnMst.SaleRtnId group by SumDet.SaleRtnId)" +
                //Query to SUM fields end
                " SumDet on SumDet.SaleRtnId = SaleRtnMst.SaleRtnId where isnull(SaleRtnMst.SerialNo,0) between " + nFInvNo + " And " + nTInvNo +
                " And isnull(SaleRtnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleRtnMst.Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(SaleRtnMst.BookId,0) = " + nBookId + " order by isnull(SaleRtnMst.SerialNo,0),isnull(SaleRtnDet.SrNo,0)";
            // Runs the query and loads its rows into oDT; every later step edits these rows in
            // memory.
            BaseClass.FillTable(oDT, cSql);
            foreach (DataRow dr in oDT.Rows)
            {
                // Blanks the company's new GST number on lines whose invoice date, read back from
                // the SerialDt text through ToDateTime, is before gcCompNewGstDate, so older
                // invoices show only the earlier number.
                if (dr["SerialDt"].ToDateTime() < GlobalVars.gcCompNewGstDate.ToDateTime())
                {
                    dr["NewCompGstNo"] = "";
                }
            }
            // Collects each distinct SaleRtnId once. Field<int> works here because the query wraps
            // SaleRtnId in isnull, so the column is never null.
            var groupedInvoices
            = from b in oDT.AsEnumerable()
              group b by b.Field<int>("SaleRtnId") into g
              select new
              {
                  IdFldValue = g.Key,
              };
            
            foreach (var groupedInv in groupedInvoices)
            {
                // For every invoice and every GST name, the view is narrowed to that invoice's
                // lines so the total can be written onto each of them.
                int nSaleRtnId = groupedInv.IdFldValue.ToInt32();
                foreach (var aItems in gstList)
                {
                    string fldName = aItems.Tostring().Trim();
                    oDT.DefaultView.RowFilter = "SaleRtnId = " + nSaleRtnId;

                    foreach (DataRowView dr in oDT.DefaultView)
                    {
                        // GST names with no matching column in the result are skipped rather than
                        // summed.
                        if (oDT.Columns[fldName] != null)
                        {
                            // Sums the column over the invoice's lines and stores the result in
                            // the Sum-prefixed column of every line. For example, lines with
                            // SGstAmt 10 and 15 on one invoice both get 25. The sum is recomputed
                            // for each line but is the same each time, and writing to the Sum
                            // column leaves the filter unaffected.
                            var idDbVal = oDT.Compute("Sum([" + fldName + "])", "SaleRtnId = " + nSaleRtnId).ToDouble();
                            dr["Sum" + fldName] = idDbVal;
                        }
                    }
                }
            }            

            // Clears the filter; otherwise the returned table's DefaultView would still show only
            // the last invoice processed.
            oDT.DefaultView.RowFilter = null;
            return oDT;
        }
        #endregion Print
    }
}
