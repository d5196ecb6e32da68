/*
 * Builds the data table that purchase challan printouts are made from, and handles the print
 * command and a few edits on the challan form. CallPrint asks frmPrintOption for a challan number
 * range, series and copy count. It then passes that choice to GetPrintTable and sends the table to
 * preview, print or email. GetPrintTable first reads every distinct VAT and cess rate pair in the
 * detail table and turns each pair into extra per-rate columns. It then runs one joined query that
 * returns a row per detail line and fills in the per-challan rate totals itself. The event
 * handlers check the challan date against the financial year start and react to the order or
 * challan source combo.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.PurcChlnMst;
using System.Transactions;
using System.ComponentModel;

namespace Transaction
{
    public partial class frmPurcChlnMst : frmNavigation
    {
        #region User Define Methods
        /// <summary>
        /// Returns one row per challan detail line, with master, party, transport, vehicle, item
        /// and company fields repeated on each row, for challans numbered nFInvNo through nTInvNo
        /// in series cInvChr.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr)
        {
            // cAddFld01 collects the per-rate select expressions and cAddFld02 the zero
            // placeholders for their per-challan sums. Both stay empty when the detail table has
            // no rows, and the main select still works because the text around them already ends
            // and restarts cleanly.
            string cAddFld01, cAddFld02;
            cAddFld01 = "";
            cAddFld02 = "";
            // Names of per-rate amount columns whose totals must be computed per challan after the
            // query runs.
            List<string> SumVatPerList = new List<string>();

            using (DataTable dTab = new DataTable())
            {
                // Groups the whole detail table, not just the challans being printed, so the
                // column set is the same for every print no matter which challans are chosen.
                string cSql = "Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet group by isnull(VatPer,0),isnull(CessPer,0)";
                BaseClass.FillTable(dTab, cSql);
                foreach (DataRow dr in dTab.Rows)
                {
                    string fldVatPer, fldVatAmt, fldCessPer, fldCessAmt, fldVatGAmt, fldSumVatAmt, fldSumCessAmt, fldSumGAmt;
                    // Column names carry the rate as a suffix. For a pair with VatPer 5 and
                    // CessPer 1 this gives VatPer_5, VatAmt_5, AVatPer_1, AVatAmt_1 and VatGAmt_5,
                    // plus SumVatAmt_5, SumAVatAmt_1 and SumVatGAmt_5 below.
                    fldVatPer = "VatPer_" + dr["VatPer"].ToDouble().Tostring();
                    fldVatAmt = "VatAmt_" + dr["VatPer"].ToDouble().Tostring();
                    fldCessPer = "AVatPer_" + dr["CessPer"].ToDouble().Tostring();
                    fldCessAmt = "AVatAmt_" + dr["CessPer"].ToDouble().Tostring();
                    fldVatGAmt = "VatGAmt_" + dr["VatPer"].ToDouble().Tostring();
                    fldSumVatAmt = "SumVatAmt_" + dr["VatPer"].ToDouble().Tostring();
                    fldSumCessAmt = "SumAVatAmt_" + dr["CessPer"].ToDouble().Tostring();
                    fldSumGAmt = "SumVatGAmt_" + dr["VatPer"].ToDouble().Tostring();
                    // For each detail row, the rate columns hold the rate as a constant. Each
                    // amount column holds the line's VAT amount, cess amount or gross amount only
                    // when the line has that rate, and 0 otherwise. This lets a report add up a
                    // separate column per rate. Each fragment ends with a comma because more
                    // select items follow.
                    cAddFld01 = cAddFld01 + dr["VatPer"].ToDouble() + " as [" + fldVatPer + "], case when isnull(PurcChlnDet.VatPer,0) = " + dr["VatPer"].ToDouble() + " then isnull(PurcChlnDet.VatAmt,0) else 0 end as [" + fldVatAmt + "]," + dr["CessPer"].ToDouble() + " as [" + fldCessPer + "], case when isnull(PurcChlnDet.CessPer,0) = " + dr["CessPer"].ToDouble() + " then isnull(PurcChlnDet.CessAmt,0) else 0 end as [" + fldCessAmt + "], case when isnull(PurcChlnDet.VatPer,0) = " + dr["VatPer"].ToDouble() + " then isnull(PurcChlnDet.GAmt,0) else 0 end as [" + fldVatGAmt + "],";

                    // Adds placeholder columns set to 0.00 so the returned table already has a
                    // slot for each per-challan total. The loop after the query fills these in.
                    cAddFld02 = cAddFld02 + "0.00 as [" + fldSumVatAmt + "],0.00 as [" + fldSumCessAmt + "],0.00 as [" + fldSumGAmt + "],";
                    // The same VAT rate can occur with several cess rates, and the reverse. Each
                    // amount column name is therefore stored once, so its total is computed once
                    // per challan.
                    if (!BaseClass.FindInList(SumVatPerList, fldVatAmt))
                    {
                        SumVatPerList.Add(fldVatAmt);
                    }
                    if (!BaseClass.FindInList(SumVatPerList, fldCessAmt))
                    {
                        SumVatPerList.Add(fldCessAmt);
                    }
                    if (!BaseClass.FindInList(SumVatPerList, fldVatGAmt))
                    {
                        SumVatPerList.Add(fldVatGAmt);
                    }
                }
            }
            DataTable dTable = new DataTable();
            // Master values come first, then detail line values. GST totals per line add SGST and
            // CGST only. TVatAmt is the sum of master VAT and cess totals. The TotPCase through
            // TotAmt columns come from the SumDet subquery, so every line of a challan shows the
            // same challan totals.
            string cPostFld = "isnull(PurcChlnMst.SerialNo,0) SerialNo,isnull(PurcChlnMst.SerialChr,'') SerialChr, isnull(PurcChlnMst.ChlNo,0) ChlNo,isnull(PurcChlnMst.ChlChr,'') ChlChr,convert(varchar(10),PurcChlnMst.ChlDt,3) ChlDt, isnull(BookMst.AccName,'') BookName,isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName,isnull(AccMst.AccName,'') AccName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,isnull(PurcChlnMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName, isnull(PurcChlnMst.eBillNo,'') eBillNo,convert(varchar(10),PurcChlnMst.eBillDt,3) eBillDt, isnull(PurcChlnMst.LocalOgs,'') LocalOgs,isnull(PurcChlnMst.LrNo,'') LrNo,isnull(PurcChlnMst.TAmt,0) TAmt, isnull(PurcChlnMst.OrdNo,'') OrdNo, isnull(PurcChlnMst.TDiscAmt,0) TDiscAmt,isnull(PurcChlnMst.TDisc1Amt,0) TDisc1Amt, isnull(PurcChlnMst.TDisc2Amt,0) TDisc2Amt,(isnull(PurcChlnMst.TVatAmt,0) + isnull(PurcChlnMst.TCessAmt,0)) TVatAmt, isnull(PurcChlnMst.TGAmt,0) TGAmt, isnull(PurcChlnMst.CstPer,0) CstPer,isnull(PurcChlnMst.CstAmt,0) CstAmt, isnull(PurcChlnMst.LessPer,0) LessPer,isnull(PurcChlnMst.LessAmt,0) LessAmt,isnull(PurcChlnMst.AddPer,0) AddPer, isnull(PurcChlnMst.AddAmt,0) AddAmt,isnull(PurcChlnMst.NetAmt,0) NetAmt, isnull(VehicleMst.VehicleNumber,'') VehicleNumber,isnull(VehicleMst.Owner,'') VehicleOwner,isnull(VehicleMst.Address,'') VehicleAddress, isnull(VehicleMst.RTO,'') VehicleRTO,isnull(VehicleMst.MobNo,'') VehicleMobNo,isnull(VehicleMst.EngineNo,'') VehicleEngineNo, isnull(VehicleMst.ChasisNo,'') VehicleChasisNo,isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') DriverLicense, isnull(DriverMst.MobNo,'') DriverMobNo, isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.HsnCode,'') HsnCode,isnull(ScreenMst.ScreenName,'') ScreenName, isnull(ItemMst.Remarks,'') ItmRemarks,isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo, isnull(PurcChlnDet.SrNo,0) SrNo, isnull(PurcChlnDet.PCase,0) PCase,isnull(PurcChlnDet.Box,0) Box,isnull(PurcChlnDet.Pcs,0) Pcs, isnull(PurcChlnDet.FCase,0) FCase,isnull(PurcChlnDet.FBox,0) FBox,isnull(PurcChlnDet.FPcs,0) FPcs, isnull(PurcChlnDet.Rate,0) Rate,isnull(PurcChlnDet.MstRate,0) MstRate, isnull(PurcChlnDet.SaleRate,0) SaleRate, isnull(PurcChlnDet.Mrp,0) Mrp,isnull(PurcChlnDet.NMrpPer,0) NMrpPer,isnull(PurcChlnDet.NMrp,0) NMrp, isnull(PurcChlnDet.RatePerUnit,0) RatePerUnit,isnull(PurcChlnDet.VatGAmt,0) VatGAmt, isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(LotMst.LotNo,'') BatchNo,isnull(PurcChlnDet.ExpDt,'') ExpDt, isnull(PurcChlnDet.PackPer,0) PackPer,isnull(PurcChlnDet.Remarks,'') GridRemarks, isnull(PurcChlnDet.RateApp,'') RateApp,isnull(PurcChlnDet.Amt,0) Amt,isnull(PurcChlnDet.DiscPer,0) DiscPer, isnull(PurcChlnDet.DiscAmt,0) DiscAmt,isnull(PurcChlnDet.Disc1Per,0) Disc1Per,isnull(PurcChlnDet.Disc1Amt,0) Disc1Amt, isnull(PurcChlnDet.Disc2Per,0) Disc2Per,isnull(PurcChlnDet.Disc2Amt,0) Disc2Amt,  isnull(PurcChlnDet.VatPer,0) VatPer,isnull(PurcChlnDet.VatAmt,0) VatAmt,isnull(PurcChlnDet.CessPer,0) CessPer, isnull(PurcChlnDet.CessAmt,0) CessAmt,isnull(PurcChlnDet.GAmt,0) GAmt,SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs, isnull(PurcChlnDet.SGstPer,0) SGstPer,isnull(PurcChlnDet.SGstAmt,0) SGstAmt, isnull(PurcChlnDet.CGstPer,0) CGstPer,isnull(PurcChlnDet.CGstAmt,0) CGstAmt, isnull(PurcChlnDet.IGstPer,0) IGstPer,isnull(PurcChlnDet.IGstAmt,0) IGstAmt, isnull(PurcChlnDet.GstGAmt,0) GstGAmt, isnull(PurcChlnDet.SGstPer,0) + isnull(PurcChlnDet.CGstPer,0)  TotItmGstPerc, isnull(PurcChlnDet.SGstAmt,0) + isnull(PurcChlnDet.CGstAmt,0)  TotItmGstAmt," + cAddFld01 + cAddFld02 + " SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs, SumDet.TotAmt";
            // All joins are left joins, so a challan still appears when an account, item, vehicle,
            // driver or other lookup row is missing. The last join adds one row of quantity and
            // amount totals per challan. The user name comes from the company database, and
            // everything else comes from the current year database.
            string cSqlTable = "From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = PurcChlnMst.CrtBy left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet on PurcChlnDet.PurcChlnId = PurcChlnMst.PurcChlnId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcChlnMst.BookId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = PurcChlnMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcChlnMst.AgentId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = PurcChlnDet.ItemId left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = PurcChlnDet.ScreenId left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = PurcChlnDet.ItemSubGrpId left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = PurcChlnDet.LotId left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = PurcChlnMst.VehicleId left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst DriverMst on DriverMst.DriverId = PurcChlnMst.DriverId left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = PurcChlnMst.TransportId left join " +
                             "( select sumDet.PurcChlnId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs, " +
                             "                  isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.Amt),0) TotAmt  " +
                             "             From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet SumDet  " +

                             "              left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = SumDet.PurcChlnId " +

                             "             where SumDet.PurcChlnId = PurcChlnMst.PurcChlnId group by SumDet.PurcChlnId) " +

                             "             SumDet on SumDet.PurcChlnId = PurcChlnMst.PurcChlnId";

            // Both ends of the number range are included. Only rows with this form's Entry and
            // Code and the chosen series are selected.
            string cSqlCond = "where isnull(PurcChlnMst.ChlNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() + " And isnull(PurcChlnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcChlnMst.Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(PurcChlnMst.ChlChr,'') = " + BaseClass.v2c(cInvChr, "C");
            // Company details are placed into the select as literals so every row carries the
            // report header. Single quotes in the text fields are doubled so they don't end the
            // SQL string. Logo, stamp and CIN are read by subquery for the current company id.
            BaseClass.FillTable(dTable, "Select isnull(PurcChlnMst.PurcChlnId,0) PurcChlnId, '" + GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName,'" + GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1,'" + GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2,'" + GlobalVars.gcCompAdd3.Tostring().Replace("'", "''") + "' as CompAdd3,'" + GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity,'" + GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState,'" + GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks,'" + GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption,'" + GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry,'" + GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName,'" + GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch,'" + GlobalVars.gcCompBankAcNo + "' as CompBankAcNo,'" + GlobalVars.gcCompBankIFSC + "' as CompBankIFSC,'" + GlobalVars.gcCompPhoneNo + "' as CompPhone,'" + GlobalVars.gcCompCstNo + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt,'" + GlobalVars.gcCompGstNo + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,'" + GlobalVars.gcCompNewGstNo + "' as NewCompGstNo, '" + GlobalVars.gcCompPinCode + "' as CompPinCode," + GlobalVars.FinYear + "as FinYear, '" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear,'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart, '" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart,  convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt,'" + GlobalVars.gcCompPAN + "' as CompPAN,isnull(UserMst.UserName,'') UserName, ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, ( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompStamp, ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN, " + cPostFld + " " + cSqlTable + " " + cSqlCond);

            // One entry per challan id in the result. Field<int> needs PurcChlnId to come back as
            // an int, which the isnull on that column keeps non-null.
            var IdList = dTable.AsEnumerable().GroupBy(b => b.Field<int>("PurcChlnId")).Select(g => new { IdFldValue = g.Key });
            foreach (var IdRow in IdList)
            {
                int nId = IdRow.IdFldValue.ToInt32();
                foreach (string cFld in SumVatPerList)
                {
                    string cFldName = cFld.Tostring().Trim();
                    // Limits the default view to this challan's lines, so only those rows receive
                    // the total computed below.
                    dTable.DefaultView.RowFilter = "PurcChlnId = " + nId.ToString();
                    foreach (DataRowView drv in dTable.DefaultView)
                    {
                        // Compute sums the column over the same challan using its own filter. For
                        // example, two lines with VatAmt_5 of 10 and 15 give 25, which is written
                        // to SumVatAmt_5 on both lines.
                        double nSum = dTable.Compute("Sum([" + cFldName + "])", "PurcChlnId = " + nId.ToString()).ToDouble();
                        drv["Sum" + cFldName] = nSum;
                    }
                }
            }
            // Clears the filter so the caller gets a default view covering all challans, not just
            // the last one processed.
            dTable.DefaultView.RowFilter = null;
            return dTable;
        }

        /// <summary>
        /// Runs once for each print layout file returned for this form and menu.
        /// </summary>
        private void CallPrint(object sender)
        {
            List<string> aFileName = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName, 0);
            foreach (string cFileName in aFileName)
            {
                /* This is for to get excel print path & also take No. of copy */
                DataRow dFormRow = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cFileName);
                string cPrinter = "";
                int NoofCopy = 1;
                // The layout's stored copy count and printer are used only when its DefCopy is
                // above zero. Otherwise one copy and an empty printer name are passed on.
                if (dFormRow != null && dFormRow["DefCopy"].ToInt32() > 0)
                {
                    NoofCopy = dFormRow["DefCopy"].ToInt32();
                    cPrinter = dFormRow["DefPrinter"].Tostring().Trim();
                }

                if (cFileName == "")
                {
                    // An empty file name ends the whole method, so any layouts after it in the
                    // list are not printed.
                    return;
                }
                // The current challan's number is offered as both the start and end of the range,
                // and its series and book are offered too. The cWhere text restricts accounts to
                // the purchase book type.
                int nInvNo = ((PurcChlnMst)bindingSource.Current).ChlNo.ToInt32();
                int nAccId = ((PurcChlnMst)bindingSource.Current).BookId.ToInt32();
                string cInvSrs = ((PurcChlnMst)bindingSource.Current).ChlChr.Tostring().Trim();
                string cWhere = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'PURCHASE BOOK'";
                frmPrintOption frm = new frmPrintOption(sender, nInvNo, nInvNo, cInvSrs, "", NoofCopy, nAccId, cWhere);
                frm.ShowDialog();
                // The dialog reports its outcome through Tag. An empty Tag or "Cancel" stops the
                // whole method, including any remaining layout files.
                if (frm.Tag.Tostring().Trim() == "" || frm.Tag.Tostring().Trim() == "Cancel")
                {
                    return;
                }
                bool chkPrev = false;
                if (frm.Tag.Tostring().Trim() == "Preview")
                {
                    chkPrev = true;
                }
                int nCopy = frm.nCopy;
                int nFInvNo = frm.nFInvNo;
                // The range and series come from the dialog, not the current record, so the user
                // may widen the range before printing.
                DataTable PrintTable = GetPrintTable(frm.nFInvNo, frm.nTInvNo, frm.cInvChr);
                if (frm.Tag.Tostring().Trim() == "Mail")
                {
                    // Mail sends the whole table to the email form, with PurcChlnId as the column
                    // that separates challans. Any other Tag prints, or previews when chkPrev is
                    // set, using the copy count chosen in the dialog.
                    frmeMailStatus eMail = new frmeMailStatus(PrintTable, cFileName, "PurcChlnId");
                    eMail.ShowDialog();
                }
                else
                {
                    PrintExcelFile.OpenExcelPrint(PrintTable, cFileName, "PurcChlnId", chkPrev, nCopy, false, "", cPrinter, true);
                }
            }
        }
        #endregion

        #region Form Event
        /// <summary>
        /// Checks the date against the financial year start only. Cancelling keeps focus in the
        /// date box until the date is accepted.
        /// </summary>
        private void txtChlDt_Validating(object sender, CancelEventArgs e)
        {
            DateTime dt = ((ZalverioMaskTextBox)sender).Text.ToDateTime();

            // The OPEN code marks opening entries, whose date must fall before the financial year
            // starts. For example, with a year starting on 1 April, 31 March is accepted and 1
            // April is refused.
            if (Code == "OPEN")
            {
                if (dt >= GlobalVars.FyStartDate)
                {
                    MessageBox.Show("Date must be less than financial year");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // Ordinary challans may not be dated before the year start. No upper bound is
                // checked here.
                if (dt < GlobalVars.FyStartDate)
                {
                    MessageBox.Show("Date must be in financial year");
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void txtChlDt_Enter(object sender, EventArgs e)
        {
            // A year before 1911 counts as no real date, so today's date is filled in on entry. It
            // is set on both the text box and the bound challan so they agree. Opening entries are
            // skipped because today would fail their own date rule.
            if (this.txtChlDt.Text.ToDateTime().Year < 1911 && Code != "OPEN")
            {
                this.txtChlDt.Text = DateTime.Now.ToShortDateString();
                ((PurcChlnMst)(bindingSource.Current)).ChlDt = DateTime.Now.ToDateTime();
            }
        }

        private void txtChlNo_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Decides what the user can do next once a source of Direct or Order is chosen for the
        /// challan lines.
        /// </summary>
        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            // When the Save or Cancel button is in its checked state, leaving the combo changes
            // nothing and moves no focus.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }
            if (this.cboFromOrdChl.Text.Trim() != "")
            {
                // Any non-empty source unlocks the item grid.
                grdPurc.Enabled = true;
            }
            if (this.cboFromOrdChl.Text.Trim().ToUpper() == "DIRECT")
            {
                // Direct entry lets the user type new rows straight into the grid, so no account
                // or order lookup is needed.
                this.grdPurc.AllowUserToAddRows = true;
                this.grdPurc.Focus();
                return;
            }
            // Other sources need a party account first, so focus goes back to the account box
            // while none is selected.
            if (this.cboAccId.SelectedValue.ToInt32() == 0)
            {
                this.cboAccId.Focus();
                return;
            }
            // The order list opens only when the source is Order and the combo still reports focus
            // at this point.
            if (this.cboFromOrdChl.Focused && this.cboFromOrdChl.Text.Trim().ToUpper() == "ORDER")
            {
                bool IsList = ListFromOrder();
            }
        }
        #endregion
    }
}
