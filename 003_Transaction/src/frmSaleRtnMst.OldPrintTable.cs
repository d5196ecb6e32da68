/*
 * Builds the print table for a range of sale returns and handles three entry events on the
 * sale-return form. GetPrintTableOld first groups SaleRtnDet by return and tax rate and turns each
 * group into zero-valued placeholder columns in one large header-and-detail query. It then writes
 * the real amounts into those columns row by row through a DataView filter. Party validation
 * copies book or party defaults into the combos and into the SaleRtnMst held in
 * bindingSource.Current. Serial validation blocks a number already used by another record, and the
 * adjusted-bill grid handler moves bindingSourceSubDet to each new row before showing its unbound
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models;
using Liabrary;
using Microsoft.Win32;
using System.IO;
namespace Transaction
{
    public partial class frmSaleRtnMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Turns any value into a quoted SQL text literal by doubling each single quote, so company
        /// details can be spliced into the print query as constant columns; for example it's
        /// becomes 'it''s'.
        /// </summary>
        private static string SqlTextLiteral(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Returns one row per detail line of every return whose SerialNo lies between nFInvNo and
        /// nTInvNo, both inclusive because SQL between is used, for the form's Entry and Code. Each
        /// row carries company, party, agent, transport, item and total columns, plus one column
        /// per tax rate group.
        /// </summary>
        private System.Data.DataTable GetPrintTableOld(int nFInvNo, int nTInvNo, string cInvChr)
        {
            // Collects the VAT and cess column definitions; each piece ends with a comma because
            // it is spliced between two fixed columns of the main select.
            string cAddQry1 = "";
            // Pairs each generated column name with the SaleRtnId and the value to write there
            // once the main query has run.
            List<Tuple<string, int, double>> xSaleRtnSetVal = new List<Tuple<string, int, double>>();

            using (DataTable dtSaleRtn = new DataTable())
            {
                // Groups every row of SaleRtnDet by return and VAT/cess rate, summing the amounts.
                // There is no serial range here, so the columns cover rates from all returns, and
                // tuples for returns outside the printed range later match no rows.
                string cSaleRtnCaptSql = "Select isnull(SaleRtnDet.SaleRtnId,0) SaleRtnId," +
                    "isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, " +
                    "isnull(CessPer,0) AVatPer,isnull(sum(CessAmt),0) AVatAmt " +
                    "From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet group by isnull(SaleRtnDet.SaleRtnId,0),isnull(VatPer,0),isnull(CessPer,0)";

                BaseClass.FillTable(dtSaleRtn, cSaleRtnCaptSql);

                if (dtSaleRtn.Rows.Count > 0)
                {
                    foreach (DataRow drItem in dtSaleRtn.Rows)
                    {
                        // Column names carry the rate's text as a suffix, so the percent and
                        // amount columns for one rate share the same suffix.
                        string cFieldName = "VatPer_" + drItem["VatPer"].ToDouble().Tostring();
                        string cFieldName1 = "VatAmt_" + drItem["VatPer"].ToDouble().Tostring();
                        string cFieldName2 = "AVatPer_" + drItem["AVatPer"].ToDouble().Tostring();
                        string cFieldName3 = "AVatAmt_" + drItem["AVatPer"].ToDouble().Tostring();

                        // Each column is selected as the constant 0.00 so that it exists in every
                        // row of the result; the real values are filled in after the fill.
                        if (!cAddQry1.Contains("[" + cFieldName + "]")) cAddQry1 += "0.00 as [" + cFieldName + "],";
                        if (!cAddQry1.Contains("[" + cFieldName1 + "]")) cAddQry1 += "0.00 as [" + cFieldName1 + "],";
                        if (!cAddQry1.Contains("[" + cFieldName2 + "]")) cAddQry1 += "0.00 as [" + cFieldName2 + "],";
                        if (!cAddQry1.Contains("[" + cFieldName3 + "]")) cAddQry1 += "0.00 as [" + cFieldName3 + "],";

                        // One tuple per column: its name, the return it belongs to, and the
                        // percent or summed amount to write into that return's rows.
                        xSaleRtnSetVal.Add(Tuple.Create(cFieldName, drItem["SaleRtnId"].ToInt32(), drItem["VatPer"].ToDouble()));
                        xSaleRtnSetVal.Add(Tuple.Create(cFieldName1, drItem["SaleRtnId"].ToInt32(), drItem["VatAmt"].ToDouble()));
                        xSaleRtnSetVal.Add(Tuple.Create(cFieldName2, drItem["SaleRtnId"].ToInt32(), drItem["AVatPer"].ToDouble()));
                        xSaleRtnSetVal.Add(Tuple.Create(cFieldName3, drItem["SaleRtnId"].ToInt32(), drItem["AVatAmt"].ToDouble()));
                    }
                }
            }

            string cAddQry2 = "";
            List<Tuple<string, int, double>> xSaleRtnSetVal1 = new List<Tuple<string, int, double>>();
            using (DataTable dtSaleRtn = new DataTable())
            {
                // Follows the same pattern for SGST, CGST and IGST, grouped by return and all
                // three rates and limited to the serial range and the form's Entry and Code.
                string cSaleRtnCaptSql = "Select isnull(SaleRtnDet.SaleRtnId,0) SaleRtnId,isnull(SGstPer,0) SGstPer,isnull(sum(SGstAmt),0) SGstAmt, " +
                    "isnull(CGstPer,0) CGstPer,isnull(sum(CGstAmt),0) CGstAmt, isnull(IGstPer,0) IGstPer,isnull(sum(IGstAmt),0) IGstAmt " +
                    "From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst on SaleRtnMst.SaleRtnId = SaleRtnDet.SaleRtnId " +
                    "where isnull(SaleRtnMst.SerialNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() + " And " +
                    "isnull(SaleRtnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleRtnMst.Code,'') = " + BaseClass.v2c(Code, "C") + " " +
                    "group by isnull(SaleRtnDet.SaleRtnId,0),isnull(SGstPer,0),isnull(CGstPer,0),isnull(IGstPer,0)";


                BaseClass.FillTable(dtSaleRtn, cSaleRtnCaptSql);

                if (dtSaleRtn.Rows.Count > 0)
                {
                    foreach (DataRow drItem in dtSaleRtn.Rows)
                    {
                        string cFieldName = "SGstPer_" + drItem["SGstPer"].ToDouble().Tostring();
                        string cFieldName1 = "SGstAmt_" + drItem["SGstPer"].ToDouble().Tostring();
                        string cFieldName2 = "CGstPer_" + drItem["CGstPer"].ToDouble().Tostring();
                        string cFieldName3 = "CGstAmt_" + drItem["CGstPer"].ToDouble().Tostring();
                        string cFieldName4 = "IGstPer_" + drItem["IGstPer"].ToDouble().Tostring();
                        string cFieldName5 = "IGstAmt_" + drItem["IGstPer"].ToDouble().Tostring();

                        // Six columns per GST group; as above, the text ends with a comma so it
                        // sits in front of the fixed TotFCase column.
                        cAddQry2 += "0.00 as [" + cFieldName + "]," +
                            "0.00 as [" + cFieldName1 + "]," +
                            "0.00 as [" + cFieldName2 + "]," +
                            "0.00 as [" + cFieldName3 + "]," +
                            "0.00 as [" + cFieldName4 + "]," +
                            "0.00 as [" + cFieldName5 + "],";

                        xSaleRtnSetVal1.Add(Tuple.Create(cFieldName, drItem["SaleRtnId"].ToInt32(), drItem["SGstPer"].ToDouble()));
                        xSaleRtnSetVal1.Add(Tuple.Create(cFieldName1, drItem["SaleRtnId"].ToInt32(), drItem["SGstAmt"].ToDouble()));
                        xSaleRtnSetVal1.Add(Tuple.Create(cFieldName2, drItem["SaleRtnId"].ToInt32(), drItem["CGstPer"].ToDouble()));
                        xSaleRtnSetVal1.Add(Tuple.Create(cFieldName3, drItem["SaleRtnId"].ToInt32(), drItem["CGstAmt"].ToDouble()));
                        xSaleRtnSetVal1.Add(Tuple.Create(cFieldName4, drItem["SaleRtnId"].ToInt32(), drItem["IGstPer"].ToDouble()));
                        xSaleRtnSetVal1.Add(Tuple.Create(cFieldName5, drItem["SaleRtnId"].ToInt32(), drItem["IGstAmt"].ToDouble()));
                    }
                }
            }

            string cQry = "";

            // Adds four columns per visible grdAdLs row, named from the Left(8) text of its
            // ColAmount Tag. For example, a prefix P gives PCaption, PSign, PPerc and PAmt read
            // from SaleRtnMst. Hidden rows add nothing, and each piece starts with a comma because
            // it follows the last fixed column.
            foreach (DataGridViewRow item in grdAdLs.Rows)
            {
                if (item.Visible == true)
                {
                    string cCaption = item.Cells["ColAmount"].Tag.Tostring().Trim().Left(8);
                    cQry += ",isnull(SaleRtnMst." + cCaption + "Caption,'') as " + cCaption + "Caption," +
                        "isnull(SaleRtnMst." + cCaption + "Sign,'') as " + cCaption + "Sign,isnull(SaleRtnMst." + cCaption + "Perc,0) as " + cCaption + "Perc," +
                        "isnull(SaleRtnMst." + cCaption + "Amt,0) as " + cCaption + "Amt";
                }
            }

            System.Data.DataTable dt00 = new System.Data.DataTable();
            // Company fields are constants repeated on every row, while CompLogo, CompStamp and
            // CIN come from CompMst in the common database for gnCompId. SaleRtnDet is
            // left-joined, so a return with no lines still yields one row with null item fields.
            // SumDet supplies per-return quantity and amount totals repeated on each line, TVatAmt
            // includes cess, and dates use style 105.
            string cSql = "Select isnull(SaleRtnMst.SaleRtnId,0) SaleRtnId, " +
            SqlTextLiteral(GlobalVars.gcCompName) + " as CompanyName," + SqlTextLiteral(GlobalVars.gcCompAdd1) + " as CompAdd1," + SqlTextLiteral(GlobalVars.gcCompAdd2) + " as CompAdd2," +
            SqlTextLiteral(GlobalVars.gcCompAdd3) + " as CompAdd3," + SqlTextLiteral(GlobalVars.gcCompCity) + " as CompCity," + SqlTextLiteral(GlobalVars.gcCompState) + " as CompState," + SqlTextLiteral(GlobalVars.gcCompRemarks) + " as CompRemarks, " +
            SqlTextLiteral(GlobalVars.gcCompCaption) + " as CompCaption," + SqlTextLiteral(GlobalVars.gcCompCountry) + " as CompCountry," + SqlTextLiteral(GlobalVars.gcCompBankName) + " as CompBankName," +
            SqlTextLiteral(GlobalVars.gcCompBankBranch) + " as CompBankBranch," + SqlTextLiteral(GlobalVars.gcCompBankAcNo) + " as CompBankAcNo," + SqlTextLiteral(GlobalVars.gcCompBankIFSC) + " as CompBankIFSC," +
            SqlTextLiteral(GlobalVars.gcCompPhoneNo) + " as CompPhone," + SqlTextLiteral(GlobalVars.gcCompCstNo) + " as CompCstNo, convert(varchar(10)," + SqlTextLiteral(GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString()) + ",105) as CompCstDt, " +
            SqlTextLiteral(GlobalVars.gcCompGstNo) + " as CompGstNo, convert(varchar(10)," + SqlTextLiteral(GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString()) + ",105) as CompGstDt, " +
            SqlTextLiteral(GlobalVars.gcCompNewGstNo) + " as NewCompGstNo, convert(varchar(10)," + SqlTextLiteral(GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString()) + ",105) as NewCompGstDt, " +
            SqlTextLiteral(GlobalVars.gcCompPAN) + " as CompPAN,isnull(UserMst.UserName,'') UserName,  " +
            "( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, " +
            "( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompStamp, " +
            "( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN, " +
            "isnull(SaleRtnMst.SerialNo,0) SerialNo,convert(varchar(10),SaleRtnMst.SerialDt,105) SerialDt, isnull(BookMst.AccName,'') BookName,isnull(AccMst.BlockNo,'') Add1, " +
            "isnull(AccMst.Street,'') Add2, isnull(AccMst.CategoryType,'') CategoryType,isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName, " +
            "isnull(AccMst.AccName,'') AccName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.TinNo,'') TinNo, " +
            "isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.PhoneNo,'') AccPhoneNo, isnull(AccMst.MobNo,'') AccMobNo,  " +
            "isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,105) NewGstDate, isnull(AccMst.Pan,'') AccPan, " +
            "isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,  " +
            "isnull(SaleRtnMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName,isnull(SaleRtnMst.LocalOgs,'') LocalOgs,  " +
            "isnull(SaleRtnMst.TAmt,0) TAmt, isnull(SaleRtnMst.LrNo,'') LrNo,convert(varchar(10),SaleRtnMst.LrDt,105) LrDt, " +
            "isnull(SaleRtnMst.TDiscAmt,0) TDiscAmt, isnull(SaleRtnMst.TDisc1Amt,0) TDisc1Amt, isnull(SaleRtnMst.TDisc2Amt,0) TDisc2Amt,  " +
            " (isnull(SaleRtnMst.TVatAmt,0) + isnull(SaleRtnMst.TCessAmt,0)) TVatAmt,isnull(SaleRtnMst.TGAmt,0) TGAmt, " +
            "isnull(SaleRtnMst.gAmt0,0) GAmt0, isnull(SaleRtnMst.gAmt4,0) GAmt4, isnull(SaleRtnMst.gAmt12,0) GAmt12, " +
            "isnull(SaleRtnMst.Vat0Amt,0) Vat0Amt,  isnull(SaleRtnMst.Vat4Amt,0) Vat4Amt, isnull(SaleRtnMst.Vat12Amt,0) Vat12Amt, isnull(SaleRtnMst.Cess0Amt,0) Cess0Amt,  " +
            "isnull(SaleRtnMst.Cess4Amt,0) Cess4Amt, isnull(SaleRtnMst.Cess12Amt,0) Cess12Amt , isnull(SaleRtnMst.NetAmt,0) NetAmt,isnull(SaleRtnMst.AdjBills,'') AdjBills, " +
            "isnull(SaleRtnMst.CurrencyRate,0) CurrencyRate,isnull(SaleRtnMst.CurrencyAmt,0) CurrencyAmt,isnull(CurrencyMst.CurrencyName,'') Currency, isnull(ItemMst.ItemName,'') ItemName, " +
            "isnull(ItemMst.HsnCode,'') HsnCode, isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ExciseCode,'') ExciseCode,isnull(UnitMst.UnitName,'') UnitName,  " +
            "isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(SaleRtnDet.SrNo,0) SrNo, isnull(SaleRtnDet.PCase,0) PCase,isnull(SaleRtnDet.Box,0) Box,isnull(SaleRtnDet.Pcs,0) Pcs,isnull(SaleRtnDet.NetPcs,0) NetPcs, " +
            "isnull(SaleRtnDet.FCase,0) FCase,isnull(SaleRtnDet.FBox,0) FBox,isnull(SaleRtnDet.FPcs,0) FPcs,isnull(SaleRtnDet.FNetPcs,0) FNetPcs, " +
            "isnull(SaleRtnDet.Rate,0) Rate,isnull(SaleRtnDet.MstRate,0) MstRate,isnull(SaleRtnDet.RatePerUnit,0) RatePerUnit,isnull(SaleRtnDet.VatGAmt,0) VatGAmt, " +
            "isnull(SaleRtnDet.PackPer,0) PackPer, isnull(SaleRtnDet.RateApp,'') RateApp,isnull(SaleRtnDet.Amt,0) Amt,isnull(SaleRtnDet.DiscPer,0) DiscPer, " +
            "isnull(SaleRtnDet.DiscAmt,0) DiscAmt,isnull(SaleRtnDet.Disc1Per,0) Disc1Per,isnull(SaleRtnDet.Disc1Amt,0) Disc1Amt, " +
            "isnull(SaleRtnDet.VatPer,0) VatPer,isnull(SaleRtnDet.VatAmt,0) VatAmt,isnull(SaleRtnDet.CessPer,0) CessPer, isnull(SaleRtnDet.CessAmt,0) CessAmt,isnull(SaleRtnDet.GAmt,0) GAmt,isnull(SaleRtnDet.Remarks,'') GridRemarks, " +
            "isnull(SaleRtnDet.SGstPer,0) SGstPer,isnull(SaleRtnDet.SGstAmt,0) SGstAmt, isnull(SaleRtnDet.CGstPer,0) CGstPer,isnull(SaleRtnDet.CGstAmt,0) CGstAmt, " +
            "isnull(SaleRtnDet.IGstPer,0) IGstPer,isnull(SaleRtnDet.IGstAmt,0) IGstAmt, isnull(SaleRtnDet.GstGAmt,0) GstGAmt, isnull(SaleRtnDet.SGstPer,0) + isnull(SaleRtnDet.CGstPer,0)  TotItmGstPerc, " +
            "isnull(SaleRtnDet.SGstAmt,0) + isnull(SaleRtnDet.CGstAmt,0)  TotItmGstAmt, " +
            "SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs," + cAddQry1 + cAddQry2 + " " +
            "SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs, SumDet.TotAmt, " +
            " isnull(SaleRtnDet.VatPer,0) + isnull(SaleRtnDet.CessPer,0) TotItmVatPerc, isnull(SaleRtnDet.VatAmt,0) + isnull(SaleRtnDet.CessAmt,0) TotItmVatAmt " + cQry + " " +
            "From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst " +
            "left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleRtnMst.CrtBy " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet on SaleRtnDet.SaleRtnId = SaleRtnMst.SaleRtnId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst on CurrencyMst.CurrencyId = SaleRtnMst.CurrencyId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleRtnMst.BookId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleRtnMst.AccId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleRtnMst.AgentId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleRtnDet.ItemId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleRtnMst.TransportId " +
            "left join ( select sumDet.SaleRtnId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs,  " +
            "                  isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amt),0) TotAmt " +
            "                 From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet SumDet  " +
            "                 left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst on SaleRtnMst.SaleRtnId = SumDet.SaleRtnId " +
            "                 where SumDet.SaleRtnId = SaleRtnMst.SaleRtnId group by SumDet.SaleRtnId) " +
            "             SumDet on SumDet.SaleRtnId = SaleRtnMst.SaleRtnId where isnull(SaleRtnMst.SerialNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() + " And " +
            "isnull(SaleRtnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleRtnMst.Code,'') = " + BaseClass.v2c(Code, "C") + " ";

            BaseClass.FillTable(dt00, cSql);
            // Each tuple's value is written into every row of its return; for example, a return
            // with three item lines gets the same VatAmt_ value on all three.
            foreach (Tuple<string, int, double> xItem in xSaleRtnSetVal)
            {
                string cFieldName = xItem.Item1.Tostring().Trim();
                int SaleRtnId = xItem.Item2.ToInt32();
                double cVal = xItem.Item3.ToDouble();
                // The RowFilter narrows DefaultView to one SaleRtnId, so the inner loop touches
                // only that return's rows.
                dt00.DefaultView.RowFilter = "SaleRtnId = " + SaleRtnId.ToString();
                foreach (System.Data.DataRowView view in dt00.DefaultView)
                {
                    // Writing through the DataRowView changes the underlying row in dt00, which is
                    // what the caller receives.
                    view[cFieldName] = cVal;
                }
            }

            // The GST values are applied the same way, after the VAT and cess values.
            foreach (Tuple<string, int, double> xItem in xSaleRtnSetVal1)
            {
                string cFieldName = xItem.Item1.Tostring().Trim();
                int SaleRtnId = xItem.Item2.ToInt32();
                double cVal = xItem.Item3.ToDouble();
                dt00.DefaultView.RowFilter = "SaleRtnId = " + SaleRtnId.ToString();
                foreach (System.Data.DataRowView view in dt00.DefaultView)
                {
                    view[cFieldName] = cVal;
                }
            }
            return dt00;
        }

        /// <summary>
        /// Runs after the party combo validates. It fills tax type, agent, transport and payment
        /// mode from the chosen party and book, rebinds the agent and transport lists while keeping
        /// their selection, and warns when the party has no state while the company has a NewGstNo.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {
            // Does nothing while btnSave or btnCancel is checked on the navigator.
            if (((((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked == true) || (((ToolStripButton)(bindingNavigator.Items["btnCancel"])).Checked == true)))
            {
                return;
            }

            System.Data.DataRowView drv = (System.Data.DataRowView)cboAccId.SelectedItem;
            if (drv != null)
            {
                // Defaults are applied only while cboAccId still holds focus, so validation raised
                // without the user on this control leaves the record as it is.
                if (cboAccId.Focused)
                {
                    string cGstNo = "";

                    // The book's TaxType, when it is non-blank, takes precedence over anything
                    // derived from the party.
                    System.Data.DataRowView drBook = cboBookId.SelectedItem as System.Data.DataRowView;
                    if (drBook != null && drBook["TaxType"].Tostring().Trim() != "")
                    {
                        cboTaxType.Text = drBook["TaxType"].Tostring().Trim();
                    }
                    else
                    {
                        // Without a book tax type, TaxWise_InvNo decides which GST number is read.
                        // Y together with PartyTaxType Y reads GstNo, N with Y reads NewGstNo, and
                        // any other combination leaves it blank.
                        if (TaxWise_InvNo.ToString().Trim() == "Y" && PartyTaxType == "Y")
                        {

                            cGstNo = drv["GstNo"].Tostring().Trim();
                        }
                        else if (TaxWise_InvNo.ToString().Trim() == "N" && PartyTaxType == "Y")
                        {
                            cGstNo = drv["NewGstNo"].Tostring().Trim();
                        }

                        if (cGstNo != "")
                        {
                            cboTaxType.Text = "TAX INVOICE";
                        }
                        else
                        {
                            cboTaxType.Text = "TAX INVOICE";
                        }
                    }

                    ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).TaxType = cboTaxType.Text.Trim();

                    // Copies the party's agent only when it is positive and differs from the
                    // current one. The model's AgentId is set only if the combo's SelectedValue is
                    // non-null after the assignment.
                    if (cboAgentId.SelectedValue.ToInt32() != drv["AgentId"].ToInt32() && drv["AgentId"].ToInt32() > 0)
                    {
                        cboAgentId.SelectedValue = drv["AgentId"].ToInt32();
                        if (cboAgentId.SelectedValue != null)
                        {
                            ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).AgentId = drv["AgentId"].ToInt32();
                        }
                    }

                    // Transport is copied on the same terms, but written to the model without the
                    // null check.
                    if (cboTransportId.SelectedValue.ToInt32() != drv["TransportId"].ToInt32() && drv["TransportId"].ToInt32() > 0)
                    {
                        cboTransportId.SelectedValue = drv["TransportId"].ToInt32();
                        ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).TransportId = drv["TransportId"].ToInt32();
                    }

                    // Mode becomes Cash when the book text contains CASH in any case or the
                    // party's AccType is CASH; for example, a book named Cash Return gives Cash,
                    // and every other case gives Credit.
                    if (cboBookId.Text.ToString().Trim().ToUpper().Contains("CASH") || drv["AccType"].ToString().Trim().ToUpper() == "CASH")
                    {
                        cboMode.Text = "Cash";
                        ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).Mode = "Cash";
                    }
                    else
                    {
                        cboMode.Text = "Credit";
                        ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).Mode = "Credit";
                    }
                }

                if (cboAccId.Focused)
                {
                    // Setting DataSource resets the selection, so the current agent id is saved
                    // first and restored afterwards; the list holds AccMst rows with AccType
                    // AGENT.
                    int sSelAgentId = cboAgentId.SelectedValue.ToInt32();
                    System.Data.DataTable dt = new System.Data.DataTable();
                    string cSql = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";

                    BaseClass.FillTable(dt, cSql);
                    cboAgentId.DataSource = dt;
                    cboAgentId.DisplayMember = "AgentName";
                    cboAgentId.ValueMember = "AgentId";

                    // With no prior agent, whatever the fresh binding selected is kept if
                    // positive. For example, a saved id of 12 is reselected, while a saved 0 keeps
                    // the first listed agent.
                    if (sSelAgentId == 0 && cboAgentId.SelectedValue.ToInt32() > 0)
                    {
                        sSelAgentId = cboAgentId.SelectedValue.ToInt32();
                    }

                    if (sSelAgentId > 0)
                    {
                        cboAgentId.SelectedValue = sSelAgentId;
                    }
                }

                if (cboAccId.Focused)
                {
                    // Applies the same save, rebind and restore sequence to the transport list
                    // from TransportMst.
                    int sSelPartyTransId = cboTransportId.SelectedValue.ToInt32();
                    System.Data.DataTable dt = new System.Data.DataTable();
                    string cSql = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";

                    BaseClass.FillTable(dt, cSql);
                    cboTransportId.DataSource = dt;
                    cboTransportId.DisplayMember = "TransportName";
                    cboTransportId.ValueMember = "TransportId";

                    if (sSelPartyTransId == 0 && cboTransportId.SelectedValue.ToInt32() > 0)
                    {
                        sSelPartyTransId = cboTransportId.SelectedValue.ToInt32();
                    }

                    if (sSelPartyTransId > 0)
                    {
                        cboTransportId.SelectedValue = sSelPartyTransId;
                    }
                }
            }

            // This check runs whether or not the combo has focus, so the warning appears on every
            // validation with such a party; it cancels nothing.
            if (drv != null)
            {
                if (drv["StateName"].Tostring() == "" && GlobalVars.gcCompNewGstNo.Tostring() != "")
                {
                    MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Cancels leaving the box when another SaleRtnMst row with the same Entry and Code already
        /// uses the typed serial number.
        /// </summary>
        private void txtSerialNo_Validating(object sender, CancelEventArgs e)
        {
            if (((((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked == true) || (((ToolStripButton)(bindingNavigator.Items["btnCancel"])).Checked == true)))
            {
                return;
            }

            // A number of 0 or less skips the duplicate check entirely.
            int sId = ((Liabrary.ZalverioTextBox)sender).Text.ToInt32();

            if (txtSerialNo.Focused && sId > 0)
            {
                // Excludes the record being edited by its SaleRtnId, so a return keeping its own
                // number is not a clash. For example, serial 15 on return 40 clashes only with a
                // different id that also holds 15.
                string cCondt = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(SerialNo,0) = " + sId.ToString() + " And isnull(SaleRtnId,0) <> " + ((Transaction.Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).SaleRtnId.ToInt32().ToString();

                // With BookWise_InvNo set to Y, numbering is per book, so the same serial may
                // repeat across different books.
                if (BookWise_InvNo == "Y")
                {
                    cCondt += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }

                // A non-null result means a matching row exists; setting Cancel keeps focus in the
                // box until the number is changed.
                object obj = BaseClass.FindByPrimKey("SaleRtnMst", "SerialNo", txtSerialNo.Text.ToInt32(), GlobalVars.gCurDatabase, cCondt);
                if (obj != null)
                {
                    MessageBox.Show("This number alreay Exists", "Contoso : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// For each newly added grid row, points bindingSourceSubDet at it, passes the
        /// SaleRtnAdjDet there to SaleRtnmstService.Reference and then shows that row's unbound
        /// columns.
        /// </summary>
        private void grdAdjBill_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            // Skipped only while btnSave is checked; unlike the other handlers, btnCancel is not
            // tested here.
            if (((((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked == true)))
            {
                return;
            }

            // Visits RowIndex through RowIndex + RowCount - 1; for example, RowIndex 3 with
            // RowCount 2 visits rows 3 and 4.
            for (int rowIndex = e.RowIndex; rowIndex <= e.RowIndex + e.RowCount - 1; rowIndex++)
            {
                // Moving Position makes Current that row's SaleRtnAdjDet, and it also changes the
                // binding source's current item for the rest of the form.
                bindingSourceSubDet.Position = rowIndex;
                if (bindingSourceSubDet.Position > -1 && ((Transaction.Models.SaleRtnMst.SaleRtnAdjDet)bindingSourceSubDet.Current != null))
                {
                    // The grid's new-row placeholder is skipped.
                    if (!grdAdjBill.Rows[rowIndex].IsNewRow)
                    {
                        SaleRtnmstService.Reference((Transaction.Models.SaleRtnMst.SaleRtnAdjDet)bindingSourceSubDet.Current);

                        // Runs after Reference so the unbound cells of rowIndex are filled from
                        // the referenced record.
                        DisplayUnBindFieldsAdj(rowIndex);
                    }
                }
            }
        }
    }
}
