/*
 * Uploads purchase outstanding bills from the local accounting database to an online database,
 * which is reached through FillTablePHPSwift and ExecutePHPSwift. TransferPurcOutstanding reads
 * three dates from the form and builds one SQL query. The query lists bills with mode PMNT and
 * status other than C, with their received amounts and balances as on a chosen date. When bills
 * are found, the company's entry email and database name must match in the local CompMst and the
 * online compmst. Then the earlier purcosmst rows are deleted, the new rows go in as one
 * statement, and the upload time is recorded in entryupdatemst. Results are reported through
 * message boxes, the progress label and the shared SuccessMsg text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Liabrary
{
    public partial class frmTransferMobileAppData : BaseForm
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; null
        /// becomes an empty literal.
        /// </summary>
        private static string SqlText(string Value)
        {
            // Example: O'Brien becomes O''Brien, so the quote stays inside the literal and does
            // not end it.
            return (Value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Replaces this company's purchase outstanding rows in the online database with a fresh
        /// set built for the chosen period and as-on date, then stamps the upload time. Nothing
        /// online is touched when no local rows are found.
        /// </summary>
        private void TransferPurcOutstanding()
        {
            txtProgBar.Text = "...Purchase Outstanding Data Transfer...Please Wait...";
            // Forces a repaint now, because the work below runs on the UI thread and the label
            // would not redraw until it finishes.
            txtProgBar.Refresh();

            // Nothing else in this method moves the bar, so it stays at zero for the whole
            // transfer.
            ProgressBar1.Value = 0;

            // FDate, TDate and AsonDate are form-level fields, so they keep these values after the
            // method returns.
            FDate = txtFDate.Text.ToDateTime();
            TDate = txtTDate.Text.ToDateTime();
            // AsonDate is the cutoff for the query. Only bank entries dated on or before it count
            // toward RecAmt and BalAmt, and Days is counted up to it. Example: invoice dated 1
            // January, as-on date 15 February, DueDays 30: Days is 45 and DiffDays is 45 - 30 =
            // 15.
            AsonDate = txtAsOnDate.Text.ToDateTime();

            // Starting with 1 = 1 lets every later condition begin with And, whether or not the
            // period filter is added. Filter goes into the inner query after the last join. There
            // it is followed by the status, mode and sale-return conditions.
            string Filter = " where 1 = 1 ";

            // The period filter is applied only when both dates have a year after 1911; otherwise
            // every bill is taken regardless of date.
            if (FDate.Year > 1911 && TDate.Year > 1911)
            {
                if (chkOpening.Checked)
                {
                    // With opening bills included, rows coded OPEN pass whatever their date, and
                    // all others must fall within the period.
                    Filter += " And ( isnull(AdjBillMst.Code,'') = 'OPEN' or convert(date,AdjBillMst.Date,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D") + ")";
                }
                else
                {
                    // Without opening bills, OPEN rows are held to the period like every other
                    // bill.
                    Filter += " And ( convert(date,AdjBillMst.Date,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D") + ")";
                }
            }

            // For PRTN entries the book and party names swap places, so BookName and AccName
            // always describe the same sides whatever the entry type.
            string Qry = " Select case when A.Entry = 'PRTN' Then AccName else BookName end BookName,A.BookCode, A.SerialNo, A.SerialChr, A.InvNo, A.InvDate, "
                        + " case when A.Entry = 'PRTN' Then BookName else AccName end AccName,A.AccCode, A.Address, A.AcGrpName, A.AgentName,A.AgentMobNo, A.AreaName, A.CityName, "
                        + " case when isnull(A.AccCode,'') <> '' then ltrim(isnull(A.AccName,'')) + '(' + ltrim(isnull(A.AccCode,'')) + ')' else isnull(A.AccName,'') end AccNameCode, "
                        + " case when isnull(A.BookCode,'') <> '' then ltrim(isnull(A.BookName,'')) + '(' + ltrim(isnull(A.BookCode,'')) + ')' else isnull(A.BookName,'') end BookNameCode, "
                        + " A.CategoryType,A.Mobile,A.ItemName,A.SubName,A.Pcs,A.Qty,A.Mtr,A.Wt,A.Cheese, A.BillAmt, A.ReturnAmt, A.PrevRecAmt, A.RecAmt, A.BalAmt,"
                        + " 0.00 as RunBalAmt,A.Status,A.AdjBillId,A.DueDate,A.DueDays,A.Days,A.DiffDays,A.TaxType, A.IntPerc,A.IntAmt,A.OsWithIntAmt, "
                        + " A.MonthName,A.Entry,A.Code,A.FormName,A.RecordId,A.DrctEntry,A.AccId,A.AgentId,A.OrdInvNo From "
                        + " ( Select isnull(BookMst.AccName,'') BookName,isnull(BookMst.AccCode,'') BookCode,isnull(AdjBillMst.VouNo,0) SerialNo, "
                        + " isnull(AdjBillMst.VouChr,'') SerialChr, isnull(AdjBillMst.BillNoChr,'') InvNo, AdjBillMst.Date as InvDate, "
                        + " isnull(AccMst.AccName,'') + ' : ' + str(isnull(AccMst.CurBal,0),10) + ' ' + isnull(AccMst.Curcrdr,'') AccName, isnull(AccMst.AccCode,'') AccCode, "
                        + " '(M: ' + ltrim(isnull(AccMst.MobNo,'')) + ') ' + ltrim(isnull(AccMst.BlockNo,'')) + ' ' + ltrim(isnull(AccMst.Street,'')) + ' ' "
                        + " + ltrim(isnull(AccMst.LandMark,'')) + ' ' + ltrim(isnull(AreaMst.AreaName,'')) + ' ' + ltrim( isnull(CityMst.CityName,'') ) Address, "
                        + " isnull(AcGrpMst.AcGrpName,'') AcGrpName, isnull(AgentMst.AccName,'') AgentName,isnull(AgentMst.MobNo,'') AgentMobNo,"
                        + " isnull(AreaMst.AreaName,'') AreaName, isnull(CityMst.CityName,'') CityName,isnull(AccMst.CategoryType,'') CategoryType, "
                        + " isnull(AccMst.MobNo,'') Mobile, isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.SubName,'') SubName, "
                        + " isnull(AdjBillMst.Pcs,0) Pcs,isnull(AdjBillMst.Qty,0) Qty,isnull(AdjBillMst.Mtr,0) Mtr,"
                        + " isnull(AdjBillMst.Wt,0) Wt,isnull(AdjBillMst.Cheese,0) Cheese, isnull(AdjBillMst.Amount,0) BillAmt, "
                        + " Round( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0),2) as ReturnAmt, "
                        + " Round( isnull(AdjBillMst.PrevRecAmt,0),2) PrevRecAmt, Round( isnull(BankDet.AdjAmt,0),2) as RecAmt, "
                        + " isnull(AdjBillMst.Amount,0)  - round( isnull(AsOnBankDet.AsOnRecAmt,0),2) "
                        + " - Round( isnull(AdjBillMst.PrevRecAmt,0) ,2) "
                        + " - Round( isnull(AdjBillMst.PrevTotLess,0) ,2) - Round( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0),2) "
                        + " + Round( isnull(AdjBillMst.PrevTotAdd,0)  ,2) as BalAmt, "
                        + " isnull(AdjBillMst.Status,'') Status,isnull(AdjBillMst.AdjBillId,0) AdjBillId, isnull(PurcMst.DueDays,0) DueDays, PurcMst.DueDate, "
                        + " datediff(d,PurcMst.InvDt,convert(date," + BaseClass.v2c(AsonDate.Tostring(), "D") + ") ) as Days, Round(datediff(d,PurcMst.InvDt,convert(date," + BaseClass.v2c(AsonDate.Tostring(), "D") + ") ) "
                        + " - isnull(PurcMst.DueDays,0),0) DiffDays, isnull(PurcMst.TaxType,'') TaxType, "
                        + " isnull(AccMst.Interest,0) as IntPerc,0 as IntAmt,0 as OsWithIntAmt, "
                        + " convert(nvarchar,case when Month(AdjBillMst.Date) > 3 then (Month(AdjBillMst.Date) - 3) else (Month(AdjBillMst.Date) + 9) end ) + '-' + DateName(month,AdjBillMst.Date) as MonthName, "
                        + " isnull(AdjBillMst.Entry,'') Entry,isnull(AdjBillMst.Code,'') Code,isnull(AdjBillMst.FormName,'') FormName,isnull(AdjBillMst.RecordId,0) RecordId, 'A_No_DRCT' as DrctEntry,AccMst.AccId,"
                        + " PurcMst.AgentId,isnull(PurcMst.InvNo,'') OrdInvNo From "
                        + " " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst "
                        + " left join "
                        + " ( Select isnull(BankDet.AdjBillId,0) AdjBillId, isnull(sum(BankDet.AdjAmt),0) AdjAmt "
                        + " from " + GlobalVars.gCurDatabase + ".dbo.BankDet "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.BankMst on BankMst.BankId = BankDet.BankId "
                        + " where convert(date,BankMst.Date,106) <= " + BaseClass.v2c(AsonDate.Tostring(), "D") + " "
                        + " Group by isnull(BankDet.AdjBillId,0)) "
                        + " as BankDet "
                        + " on BankDet.AdjBillId = AdjBillMst.AdjBillId "
                        + " left join "
                        + " ( select isnull(BankDet.AdjBillId,0) AdjBillId, "
                        + " ( isnull(sum(BankDet.AdjAmt),0) + isnull(sum(BankDet.AcEfctTotLess),0) + isnull(sum(BankDet.TotLess),0) "
                        + "  -  isnull(sum(BankDet.TotAdd),0))  "
                        + " AsOnRecAmt "
                        + " from " + GlobalVars.gCurDatabase + ".dbo.BankDet "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.BankMst on BankMst.BankId = BankDet.BankId "
                        + " where convert(date,BankMst.Date,106) <= " + BaseClass.v2c(AsonDate.Tostring(), "D") + " "
                        + " group by isnull(BankDet.AdjBillId,0) ) "
                        + " as AsOnBankDet on AsOnBankDet.AdjBillId = AdjBillMst.AdjBillId "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = AdjBillMst.ItemId "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = AdjBillMst.CrAcId "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = AdjBillMst.DrAcId "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst  on PurcMst.PurcId = AdjBillMst.RecordId "
                        + "                                      and PurcMst.Entry = AdjBillMst.Entry "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst  on SaleRtnMst.SaleRtnId = AdjBillMst.RecordId "
                        + "                                      and SaleRtnMst.Entry = AdjBillMst.Entry "
                        + "                                       and ( SaleRtnMst.EntryFor <> 'PURCHASE' or (SaleRtnMst.FromOrdChl <> 'Direct' or isnull(SaleRtnMst.Mode,'') = 'CASH') ) "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcMst.AgentId "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId "
                        + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId" + Filter
                        + " And isnull(AdjBillMst.Status,'') <> 'C'  And isnull(AdjBillMst.Mode,'') = 'PMNT' And isnull(SaleRtnMst.SaleRtnId, 0) = 0  ) as A "
                        + " order by isnull(A.AdjBillId,0)";

            // In the query, BalAmt is the bill amount minus the as-on settlement, minus earlier
            // receipts, earlier deductions and all returns, plus earlier additions. The as-on
            // settlement is AdjAmt + AcEfctTotLess + TotLess - TotAdd from bank entries up to
            // AsonDate. Example: 1000 - 300 - 100 - 50 - 20 + 10 = 540. RecAmt sums only AdjAmt
            // over the same entries. The bank date test sits in each subquery's where clause, so
            // bank details with no matching BankMst row never count.
            DataTable dt = new DataTable();
            // The query keeps only bills with no matching SaleRtnMst row under the join's
            // conditions, because it requires SaleRtnId to be 0. MonthName numbers months from
            // April: April becomes 1-April and January becomes 10-January. Rows come back ordered
            // by AdjBillId.
            BaseClass.FillTable(dt, Qry);

            // With no rows, only the Record Not Found message is shown. Neither the online tables
            // nor SuccessMsg are touched.
            if (dt.Rows.Count > 0)
            {
                try
                {
                    // The using block disposes the company table when the block ends, on success
                    // or on an exception.
                    using (DataTable dtCompMst = new DataTable())
                    {
                        string EntryEmail = "";
                        String CurDBName = "";
                        string CompName = "";
                        string PHPComDBName = "";

                        // ExRCMCNo holds the entry email that identifies this company online, so a
                        // company without it is rejected in step 1.
                        string sqlMst2 = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName  "
                            + " from " + GlobalVars.gComDatabase + ".dbo.CompMst "
                            + " where isnull(Dbname,'') = '" + SqlText(GlobalVars.gCurDatabase) + "' and  isnull(EXRCMCNo,'') <> '' and DbName = '" + SqlText(GlobalVars.gCurDatabase) + "' ";
                        // If more than one CompMst row matches, only the first is read below.
                        BaseClass.FillTable(dtCompMst, sqlMst2);

                        if (dtCompMst.Rows.Count > 0) // step 1
                        {
                            EntryEmail = dtCompMst.Rows[0]["ExRCMCNo"].ToString();
                            CurDBName = GlobalVars.gCurDatabase;
                            CompName = dtCompMst.Rows[0]["CompName"].ToString();
                            PHPComDBName = GlobalVars.gComDatabase;

                            using (DataTable dtData = new DataTable())
                            {
                                // The online company row is found by entry email and year database
                                // name; its compid keys every row stored below.
                                string phpSQL = " Select * from compmst where entryemail = '" + SqlText(EntryEmail) + "'  and compyeardbname = '" + SqlText(CurDBName) + "' ";
                                // The online lookup runs against the compmst table through
                                // FillTablePHPSwift. Its first row supplies the values used below.
                                FillTablePHPSwift(dtData, phpSQL);
                                // When no online company matches, nothing is uploaded, no message
                                // is shown and SuccessMsg is left unchanged.
                                if (dtData.Rows.Count > 0) // step 2
                                {
                                    // PhpCompId is written without quotes into the later delete
                                    // and insert statements.
                                    int PhpCompId = dtData.Rows[0]["compid"].ToInt32();
                                    string PhpEntryEmail = dtData.Rows[0]["entryemail"].ToString().Trim();
                                    string PhpCompName = dtData.Rows[0]["compname"].ToString();
                                    string PhpCompYearDBName = dtData.Rows[0]["compyeardbname"].ToString().Trim();
                                    string PhpCompMainDBName = dtData.Rows[0]["compmaindb"].ToString();

                                    // Upper-cased, trimmed copies are used only for the comparison
                                    // that follows.
                                    string LiaCompDatabase = CurDBName.ToString().Trim().ToUpper();
                                    string LiaEntryEmail = EntryEmail.ToString().Trim().ToUpper();

                                    // Compares trimmed, upper-cased copies, so case or padding
                                    // differences between the two databases do not block the
                                    // upload.
                                    if (LiaEntryEmail == PhpEntryEmail.ToString().Trim().ToUpper() && LiaCompDatabase == PhpCompYearDBName.ToString().Trim().ToUpper())
                                    {
                                        try
                                        {
                                            using (DataTable dtDataExists = new DataTable())
                                            {
                                                // Grouping by entryemail and compid gives at most
                                                // one row. The check only asks whether any earlier
                                                // rows exist for this email and company.
                                                string phpSQLChckExsts = " Select entryemail,compid from purcosmst where entryemail = '" + SqlText(PhpEntryEmail) + "' and  "
                                                   + " compid = " + PhpCompId.ToString() + " group by entryemail,compid";
                                                FillTablePHPSwift(dtDataExists, phpSQLChckExsts);
                                                // Clears the earlier upload for this email and
                                                // company before inserting, so repeated runs do not
                                                // pile up duplicate rows.
                                                if (dtDataExists.Rows.Count > 0) // step 3
                                                {
                                                    string phpSQLDel = "Delete From purcosmst Where entryemail = '" + SqlText(PhpEntryEmail) + "' and compid = " + PhpCompId.ToString() + "";
                                                    // When ExecutePHPSwift reports false, the method
                                                    // returns at once. No rows are inserted, the
                                                    // timestamp is not written, and the progress label
                                                    // keeps its Please Wait text.
                                                    if (!ExecutePHPSwift(phpSQLDel)) return;
                                                }
                                            }
                                        }
                                        catch (Exception Ex)
                                        {
                                            // This catch shows the message and returns without
                                            // rethrowing, unlike the outer catch. The caller
                                            // therefore sees no exception when the existence check
                                            // or delete fails.
                                            MessageBox.Show(Ex.Message);
                                            return;
                                        }

                                        // All rows go out in one multi-row INSERT; each row adds a
                                        // "(...)," tuple to this text.
                                        string phpSQL2 = "Insert into purcosmst(EntryId,EntryEmail,CompId,BookName,AccId,AgentId,CompName,AgentName,InvNoChr,InvDate,AccName,"
                                            + " CityName,AreaName,CompCode,Mobile,PrevRecAmt,ReturnAmt,RecAmt,BillAmt,RunBalAmt,BalAmt,Days) Values ";

                                        // No sort or filter is set on the view here, so it yields
                                        // dt's rows in the query's AdjBillId order.
                                        foreach (DataRowView dr in dt.DefaultView)
                                        {
                                            // EntryId is always sent as 0.
                                            int EntryId = 0;
                                            string BookName = dr["BookName"].Tostring();
                                            int AccId = dr["AccId"].ToInt32();
                                            int AgentId = dr["AgentId"].ToInt32();
                                            string AgentName = dr["AgentName"].Tostring();
                                            string InvNo = dr["InvNo"].Tostring();
                                            DateTime InvDate = dr["InvDate"].ToDateTime();
                                            string AccName = dr["AccName"].Tostring();
                                            string CityName = dr["CityName"].Tostring();
                                            string AreaName = dr["AreaName"].Tostring();
                                            string Mobile = dr["Mobile"].Tostring();
                                            double PrevRecAmt = dr["PrevRecAmt"].ToDouble();
                                            double ReturnAmt = dr["ReturnAmt"].ToDouble();
                                            double RecAmt = dr["RecAmt"].ToDouble();
                                            double BillAmt = dr["BillAmt"].ToDouble();
                                            // RunBalAmt is always 0, since the query selects the
                                            // constant 0.00 for it.
                                            double RunBalAmt = dr["RunBalAmt"].ToDouble();
                                            // BalAmt arrives already computed by the query and is
                                            // sent unchanged.
                                            double BalAmt = dr["BalAmt"].ToDouble();
                                            // Days is a whole day count in SQL, read here as a
                                            // double.
                                            double Days = dr["Days"].ToDouble();
                                            // The two variable names are crossed, but the column
                                            // order in the insert crosses them back, so the
                                            // CompName column receives gcCompName and CompCode
                                            // receives gcCompCode.
                                            string CompCode = GlobalVars.gcCompName;
                                            string CompName1 = GlobalVars.gcCompCode;

                                            // The tuple carries 22 values in the same order as the
                                            // 22 columns in the insert list. Text and the invoice
                                            // date go through BaseClass.v2c with C or D, and
                                            // numbers are appended as plain ToString output
                                            // without quotes. Two bills give "(...),(...)," before
                                            // the last comma is removed.
                                            phpSQL2 += "(" + EntryId.ToString() + "," + BaseClass.v2c(PhpEntryEmail, "C") + "," + PhpCompId.ToString() + "," + BaseClass.v2c(BookName, "C")
                                                + "," + AccId.ToString() + "," + AgentId.ToString() + "," + BaseClass.v2c(CompCode, "C") + "," + BaseClass.v2c(AgentName, "C") + "," + BaseClass.v2c(InvNo, "C") + ","
                                                + BaseClass.v2c(InvDate.Tostring(), "D") + "," + BaseClass.v2c(AccName, "C") + "," + BaseClass.v2c(CityName, "C") + "," + BaseClass.v2c(AreaName, "C") + "," + BaseClass.v2c(CompName1, "C") + "," + BaseClass.v2c(Mobile, "C") + ","
                                                + PrevRecAmt.ToString() + "," + ReturnAmt.ToString() + "," + RecAmt.ToString() + "," + BillAmt.ToString() + ","
                                                + RunBalAmt.ToString() + "," + BalAmt.ToString() + "," + Days.ToString() + "),";

                                        }
                                        if (phpSQL2 != "")
                                        {
                                            // Drops the comma after the last tuple. At least one
                                            // tuple exists because this branch runs only when dt
                                            // has rows.
                                            string phpSQLIns = phpSQL2.Remove(phpSQL2.Length - 1);
                                            // The call's return value is not checked, so the
                                            // timestamp step below runs whatever this insert
                                            // reports.
                                            ExecutePHPSwift(phpSQLIns);
                                        }

                                        using (DataTable dtPHPDataExists = new DataTable())
                                        {
                                            // Local time is written as text in this fixed format,
                                            // so it reads the same whatever the machine's culture.
                                            DateTime EntryDate = DateTime.Now;
                                            string EntryDateFormat = "yyyy-MM-dd HH:mm:ss";
                                            string ReportName = "purcosmst";
                                            // The lookup matches on the local EntryEmail, while
                                            // the update and insert write PhpEntryEmail. The
                                            // earlier comparison showed these are equal apart from
                                            // case and padding. ReportName is a fixed literal, so
                                            // it is placed in the text without escaping.
                                            string phpSQLUpdChk = " Select * from entryupdatemst where entryemail = '" + SqlText(EntryEmail) + "'  and reportname = '" + ReportName + "' ";
                                            FillTablePHPSwift(dtPHPDataExists, phpSQLUpdChk);
                                            // Keeps one last-upload row per email and report name:
                                            // updates it when present, inserts it otherwise.
                                            if (dtPHPDataExists.Rows.Count > 0)
                                            {
                                                string phpSQLUpd = " Update entryupdatemst set entrydate = '" + EntryDate.ToString(EntryDateFormat) + "' "
                                                    + " where entryemail = '" + SqlText(PhpEntryEmail) + "' and reportname = '" + ReportName + "' ";
                                                // Only entrydate changes, so the row keeps its email
                                                // and report name.
                                                ExecutePHPSwift(phpSQLUpd);
                                            }
                                            else
                                            {
                                                string phpSQLUpdIns = " Insert into entryupdatemst " + " (entryemail,reportname,entrydate) "
                                                    + " Values(" + BaseClass.v2c(PhpEntryEmail, "C") + "," + BaseClass.v2c(ReportName, "C") +
                                                    ",'" + EntryDate.ToString(EntryDateFormat) + "' )";
                                                ExecutePHPSwift(phpSQLUpdIns);
                                            }
                                        }

                                        // The text is appended rather than assigned, so messages
                                        // already in SuccessMsg are kept.
                                        SuccessMsg += "Upload Purchase Outstanding Data Successfully.\n\n";
                                    }
                                } //step 2
                            }
                        }
                        else //step 1
                        {
                            // After this message, execution continues to the label update below,
                            // as it does when steps 2 or 3 find no match.
                            MessageBox.Show("Please check EntryEmail or DBName.", "Alert Message!");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rethrows after showing the message, so on failure the progress label keeps
                    // its "Please Wait" text.
                    MessageBox.Show(ex.Message, "Alert Message!");
                    // A bare throw rethrows the same exception with its original stack trace. This
                    // skips the label update below.
                    throw;
                }
                // This line is reached whenever no exception escapes and no early return fires.
                // That includes runs where no company matched and nothing was uploaded.
                txtProgBar.Text = "...Purchase Outstanding Data Transferred...";
                txtProgBar.Refresh();
                return;
            }
            else
            {
                // The progress label still shows the Please Wait text set at the start, because
                // only the found-rows branch changes it.
                MessageBox.Show("Record Not Found !!!", "Alert Message!");
            }
        }
    }
}
