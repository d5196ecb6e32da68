/*
 * Copies the open sales receivable bills of the current company database into the saleosmst table
 * of a second data source reached through FillTablePHPSwift and ExecutePHPSwift.
 * TransferSaleOutstanding first builds and runs one large local SQL query over AdjBillMst and its
 * related masters. It then looks up the company's ExRCMCNo in CompMst and uses it as the entry
 * email. With that email and the database name it finds the matching remote compmst row. Only when
 * both values match does it delete that company's old saleosmst rows, insert the new ones in one
 * statement, and stamp entryupdatemst with the upload time.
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
        /// Reads the date range and as-on date from the form and pulls the bills locally. It then
        /// runs the remote delete, insert and timestamp steps in that order, so a failed delete
        /// stops the upload before any rows are inserted. It relies on form fields FDate, TDate,
        /// AsonDate and SuccessMsg, which the rest of the partial class can also read.
        /// </summary>
        private void TransferSaleOutstanding()
        {
            txtProgBar.Text = "...Sales Outstanding Data Transfer...Please Wait...";
            txtProgBar.Refresh();
            ProgressBar1.Value = 0;

            // The three dates are kept in form-level fields and not in locals. AsonDate is also
            // embedded in the query as the cut-off for receipts and the reference day for age in
            // days.
            FDate = txtFDate.Text.ToDateTime();
            TDate = txtTDate.Text.ToDateTime();
            AsonDate = txtAsOnDate.Text.ToDateTime();

            // Starting with an always-true condition lets each later filter be appended with a
            // leading And, whether or not the date filter is added.
            string strWhere = " where 1 = 1 ";

            // The bill-date filter applies only when both parsed years are after 1911. A blank or
            // unparsable date range that yields an earlier year therefore lists bills of every
            // date.
            if (FDate.Year > 1911 && TDate.Year > 1911)
            {
                // With the opening option checked, bills whose Code is 'OPEN' are kept whatever
                // their date, together with bills dated inside the range.
                if (chkOpening.Checked)
                {
                    strWhere = strWhere + " And ( isnull(AdjBillMst.Code,'') = 'OPEN' or convert(date,AdjBillMst.Date,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D") + ")";
                }
                else
                {
                    strWhere = strWhere + " And ( convert(date,AdjBillMst.Date,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D") + ")";
                }
            }

            // The inner query returns one row per AdjBillMst bill with Status not 'C' and Mode
            // 'RCPT' that has no qualifying PurcRtnMst row; PurcRtnId is null, read as 0. BalAmt
            // is Amount minus the as-on receipts, PrevRecAmt, PrevTotLess and both return amounts,
            // plus PrevTotAdd. For example, 1000 - 300 - 100 - 0 - 50 + 0 = 550. The as-on
            // receipts are AdjAmt + AcEfctTotLess + TotLess - TotAdd, summed over bank entries
            // dated on or before AsonDate. RecAmt holds only the summed AdjAmt.
            string strSql = " Select BookName, A.BookCode, A.SerialNo, A.InvNo, A.InvNoChr, A.InvDate, AccName,A.AccCode,A.DAccName,A.DAccCode, "
            + " A.Address, A.AcGrpName, A.AgentName,A.ContactPerson,A.CategoryName,A.AgentMobNo, A.AreaName, A.CityName,  "
            + " case when isnull(A.AccCode,'') <> '' then ltrim(isnull(A.AccName,'')) + '(' + ltrim(isnull(A.AccCode,'')) + ')' else isnull(A.AccName,'') end AccNameCode, case when isnull(A.BookCode,'') <> '' then ltrim(isnull(A.BookName,'')) + '(' + ltrim(isnull(A.BookCode,'')) + ')' else isnull(A.BookName,'') end BookNameCode, A.CategoryType,A.Mobile,A.ItemName,A.SubName,A.Pcs,A.Qty,A.Mtr,A.Wt,A.Cheese, "
            + " A.BillAmt, A.ReturnAmt, A.PrevRecAmt, A.RecAmt, A.BalAmt,0.00 as RunBalAmt,A.Status,A.AdjBillId,A.DueDate,A.DueDays, A.Days,"
            + " A.DiffDays, A.LrNo,A.Remarks,A.TaxType, A.IntAmt,A.OsWithIntAmt,A.MstDueDays,A.DrLimit,  A.MonthName,A.Entry,A.Code,A.FormName,A.RecordId,A.DrctEntry,A.AccId,A.AgentId,A.OrdInvNo,A.OrdInvChr "
            + " From "
            + " ( Select isnull(BookMst.AccName,'') BookName,isnull(BookMst.AccCode,'') BookCode,isnull(AdjBillMst.VouNo,0) SerialNo,isnull(AdjBillMst.BillNoChr,'') InvNo, "
            + " case when ltrim(convert(nvarChar(20), SaleMst.InvNo)) <> '' then ltrim(convert(nvarChar(20), SaleMst.InvNo)) + isnull(SaleMst.InvChr, '') else isnull(AdjBillMst.BillNoChr,'') end InvNoChr,  AdjBillMst.Date as InvDate,  isnull(AccMst.AccName,'') + ' : ' + str(isnull(AccMst.CurBal,0),10) + ' ' + isnull(AccMst.Curcrdr,'') AccName, isnull(AccMst.AccCode,'') AccCode, "
            + " '(M: ' + ltrim(isnull(AccMst.MobNo,'')) + ') ' + ltrim(isnull(AccMst.BlockNo,'')) + ' ' + ltrim(isnull(AccMst.Street,'')) + ' ' + ltrim(isnull(AccMst.LandMark,''))  + ' ' + ltrim(isnull(AreaMst.AreaName,'')) + ' ' + ltrim( isnull(CityMst.CityName,'') ) Address,  isnull(DAccMst.AccName,'') DAccName,isnull(DAccMst.AccCode,'') DAccCode,"
            + " isnull(AcGrpMst.AcGrpName,'') AcGrpName, isnull(AgentMst.AccName,'') AgentName, isnull(AccMst.ContactPerson,'') ContactPerson, isnull(CategoryMst.CategoryName,'') CategoryName,isnull(AgentMst.MobNo,'') AgentMobNo,isnull(AreaMst.AreaName,'') AreaName, isnull(CityMst.CityName,'') CityName,isnull(AccMst.CategoryType,'') CategoryType,"
            + " isnull(AccMst.MobNo,'') Mobile, isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.SubName,'') SubName, isnull(AdjBillMst.Pcs,0) Pcs,isnull(AdjBillMst.Qty,0) Qty,isnull(AdjBillMst.Mtr,0) Mtr, isnull(AdjBillMst.Wt,0) Wt,isnull(AdjBillMst.Cheese,0) Cheese, "
            + " isnull(AdjBillMst.Amount,0) BillAmt, Round( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0),2) as ReturnAmt, "
            + " Round( isnull(AdjBillMst.PrevRecAmt,0),2) PrevRecAmt, Round( isnull(BankDet.AdjAmt,0),2) as RecAmt, "
            + " isnull(AdjBillMst.Amount,0)  - round( isnull(AsOnBankDet.AsOnRecAmt,0),2)  - Round( isnull(AdjBillMst.PrevRecAmt,0) ,2) "
            + " - Round( isnull(AdjBillMst.PrevTotLess,0) ,2) - Round( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0),2) "
            + " + Round( isnull(AdjBillMst.PrevTotAdd,0)  ,2) as BalAmt, "
            + " isnull(AdjBillMst.Status,'') Status,isnull(AdjBillMst.AdjBillId,0) AdjBillId,"
            + " isnull(SaleMst.TaxType,'') TaxType, isnull(SaleMst.DueDays,0) DueDays, SaleMst.DueDate,isnull(SaleMst.LrNo,'') LrNo, isnull(SaleMst.Remarks,'') Remarks, "
            + " datediff(d,SaleMst.InvDt,convert(date," + AsonDate.Tostring().v2c("D") + ") ) as Days, Round(datediff(d,SaleMst.InvDt,convert(date," + AsonDate.Tostring().v2c("D") + ") ) - isnull(SaleMst.DueDays,0),0) DiffDays, 0 as IntAmt,"
            + " 0 as OsWithIntAmt,isnull(AccMst.DueDays,0) MstDueDays,isnull(AccMst.DrLimit,0) DrLimit, right('00' + convert(nvarchar,case when Month(AdjBillMst.Date) > 3 then (Month(AdjBillMst.Date) - 3) else (Month(AdjBillMst.Date) + 9) end ),2) + '-' + DateName(month,AdjBillMst.Date) as MonthName, "
            + "isnull(AdjBillMst.Entry,'') Entry,isnull(AdjBillMst.Code,'') Code,isnull(AdjBillMst.FormName,'') FormName,isnull(AdjBillMst.RecordId,0) RecordId,"
            + " 'A_No_DRCT' as DrctEntry,AccMst.AccId,SaleMst.AgentId,isnull(SaleMst.InvNo,0) OrdInvNo,isnull(SaleMst.InvChr,'') OrdInvChr "
            + " From " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst "
            + " left join ( select isnull(BankDet.AdjBillId,0) AdjBillId, "
            + " isnull(sum(BankDet.AdjAmt),0) AdjAmt "
            + " from " + GlobalVars.gCurDatabase + ".dbo.BankDet "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.BankMst on BankMst.BankId = BankDet.BankId "
            + " where convert(date,BankMst.Date,106) <= " + AsonDate.Tostring().v2c("D")
            + " Group by isnull(BankDet.AdjBillId,0)) "
            + " as BankDet "
            + " on BankDet.AdjBillId = AdjBillMst.AdjBillId "
            + " left join ( select isnull(BankDet.AdjBillId,0) AdjBillId, "
            + " ( isnull(sum(BankDet.AdjAmt),0) + isnull(sum(BankDet.AcEfctTotLess),0) + isnull(sum(BankDet.TotLess),0) "
            + "  -  isnull(sum(BankDet.TotAdd),0))  "
            + "  AsOnRecAmt "
            + " from " + GlobalVars.gCurDatabase + ".dbo.BankDet "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.BankMst on BankMst.BankId = BankDet.BankId "
            + " where convert(date,BankMst.Date,106) <= " + AsonDate.Tostring().v2c("D")
            + " group by isnull(BankDet.AdjBillId,0) ) "
            + " as AsOnBankDet on AsOnBankDet.AdjBillId = AdjBillMst.AdjBillId "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = AdjBillMst.ItemId "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = AdjBillMst.DrAcId "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = AdjBillMst.CrAcId "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst  on SaleMst.SaleId = AdjBillMst.RecordId "
            + "                                       and SaleMst.Entry = AdjBillMst.Entry "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst  on PurcRtnMst.PurcRtnId = AdjBillMst.RecordId "
            + "                                       and PurcRtnMst.Entry = AdjBillMst.Entry "
            + "                                        and ( PurcRtnMst.FromOrdChl <> 'Direct' or isnull(PurcRtnMst.Mode,'') = 'CASH' ) "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId "
             + " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AccMst.CategoryId "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst on DAccMst.AccId = SaleMst.DAccId "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId "
            + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId"
            + strWhere + " And isnull(AdjBillMst.Status,'') <> 'C' "
            + " And isnull(AdjBillMst.Mode,'') = 'RCPT' And isnull(PurcRtnMst.PurcRtnId, 0) = 0 "
            + " ) as A  order by isnull(A.AdjBillId,0) ";

            // Besides the columns uploaded later, each row also carries display columns. MonthName
            // numbers months from April, with month > 3 giving month - 3 and other months giving
            // month + 9, padded to two digits. July becomes 04-July and February becomes
            // 11-February. DiffDays is the age in days minus SaleMst.DueDays: a bill 40 days old
            // with 30 due days gives 10.
            DataTable dt = new DataTable();

            // The outer query orders rows by AdjBillId. The insert loop below walks them in that
            // order through the table's default view.
            BaseClass.FillTable(dt, strSql);

            // With no local bills the method stops with a message. The remote saleosmst rows are
            // then neither deleted nor replaced.
            if (dt.Rows.Count > 0)
            {
                // An exception anywhere in the upload is shown to the user and then rethrown to
                // the caller.
                try
                {
                    using (DataTable dtOrg = new DataTable())
                    {
                        string entryEmail = "";
                        string curDbName = "";
                        string companyName = "";
                        string gComDatabase = "";
                        // CompMst in the common database is searched for the current database name
                        // with a non-empty ExRCMCNo. Only the first matching row is read.
                        string check_query = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName "
                                         + " from " + GlobalVars.gComDatabase + ".dbo.CompMst "
                                         + " where isnull(Dbname,'') = '" + GlobalVars.gCurDatabase + "' and  isnull(EXRCMCNo,'') <> '' "
                                         + " and DbName = '" + GlobalVars.gCurDatabase + "' ";

                        BaseClass.FillTable(dtOrg, check_query);
                        if (dtOrg.Rows.Count > 0)
                        {
                            // The ExRCMCNo value serves as the entry email that identifies this
                            // company on the remote side.
                            entryEmail = dtOrg.Rows[0]["ExRCMCNo"].ToString();
                            curDbName = GlobalVars.gCurDatabase;
                            companyName = dtOrg.Rows[0]["CompName"].ToString();
                            gComDatabase = GlobalVars.gComDatabase;

                            using (DataTable dt2 = new DataTable())
                            {
                                // The remote compmst row is matched on the entry email and on the
                                // current database name stored as compyeardbname.
                                string check_query2 = " Select * from compmst where entryemail = " + entryEmail.v2c("C") + "  and compyeardbname = " + curDbName.v2c("C") + " ";
                                FillTablePHPSwift( dt2, check_query2);
                                // When no remote company row exists, or the values below do not
                                // match, the method skips the upload without a message. It still
                                // reaches the "Transferred" progress text.
                                if (dt2.Rows.Count > 0)
                                {
                                    // compid from the remote row scopes the delete and every
                                    // inserted row to this company.
                                    int compid = dt2.Rows[0]["compid"].ToInt32();
                                    string entryEmail2 = dt2.Rows[0]["entryemail"].ToString().Trim();
                                    string compName2 = dt2.Rows[0]["compname"].ToString();
                                    string compYearDBName2 = dt2.Rows[0]["compyeardbname"].ToString().Trim();
                                    string compMainDB2 = dt2.Rows[0]["compmaindb"].ToString();

                                    string curDbName1 = curDbName.ToString().Trim().ToUpper();
                                    string entryEmail1 = entryEmail.ToString().Trim().ToUpper();
                                    // The comparison trims and upper-cases both sides, so the
                                    // remote values can differ from the local ones in case or
                                    // surrounding spaces. This is also why deleting and inserting
                                    // with entryEmail2 touches the same company that the lookups
                                    // found with entryEmail.
                                    if (entryEmail1 == entryEmail2.ToString().Trim().ToUpper() && curDbName1 == compYearDBName2.ToString().Trim().ToUpper())
                                    {
                                        try
                                        {
                                            using (DataTable chkdt = new DataTable())
                                            {
                                                // The existence check groups by entryemail and
                                                // compid, so it returns at most one row. A delete is
                                                // issued only when earlier data exists.
                                                string checkquery = " Select entryemail,compid from saleosmst where entryemail = " + entryEmail.v2c("C") + " and  compid = " + compid.ToString() + " group by entryemail,compid";
                                                FillTablePHPSwift(chkdt, checkquery);
                                                if (chkdt.Rows.Count > 0)
                                                {
                                                    string deleteQry = "Delete From saleosmst Where entryemail = " + entryEmail2.v2c("C") + " and compid = " + compid.ToString();
                                                    // If the delete reports failure the method returns
                                                    // without inserting. This prevents new rows from
                                                    // being added beside the old ones.
                                                    if (!ExecutePHPSwift(deleteQry)) return;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Errors during the check or delete are shown here and
                                            // end the method. They do not reach the outer catch,
                                            // so they are not rethrown.
                                            MessageBox.Show(ex.Message);
                                            return;
                                        }

                                        // All bills go into a single multi-row INSERT. Each row
                                        // adds one parenthesised value list followed by a comma.
                                        string qry3 = "Insert into saleosmst(EntryId,EntryEmail,CompId,BookName,AccId,AgentId,CompName,AgentName,InvNoChr,InvDate,AccName,CityName,AreaName,CompCode,Mobile,"
                                            + "PrevRecAmt,ReturnAmt,RecAmt,BillAmt,RunBalAmt,BalAmt,Days) Values ";
                                        foreach (DataRowView drrw in dt.DefaultView)
                                        {
                                            // EntryId is written as 0 for every row.
                                            int EntryId = 0;
                                            string BookName = drrw["BookName"].Tostring();
                                            int AccId = drrw["AccId"].ToInt32();
                                            int AgentId = drrw["AgentId"].ToInt32();
                                            string AgentName =  drrw["AgentName"].Tostring();
                                            string InvNoChr =  drrw["InvNoChr"].Tostring();
                                            DateTime InvDate = drrw["InvDate"].ToDateTime();
                                            string AccName = drrw["AccName"].Tostring();
                                            string CityName = drrw["CityName"].Tostring();
                                            string AreaName = drrw["AreaName"].Tostring();
                                            string Mobile = drrw["Mobile"].Tostring();
                                            double PrevRecAmt = drrw["PrevRecAmt"].ToDouble();
                                            double ReturnAmt = drrw["ReturnAmt"].ToDouble();
                                            double RecAmt = drrw["RecAmt"].ToDouble();
                                            double BillAmt = drrw["BillAmt"].ToDouble();
                                            // RunBalAmt comes from the query's constant 0.00, so
                                            // every uploaded row carries zero here.
                                            double RunBalAmt = drrw["RunBalAmt"].ToDouble();
                                            double BalAmt = drrw["BalAmt"].ToDouble();
                                            double Days = drrw["Days"].ToDouble();
                                            // The company name and code come from the global
                                            // session values, not from the CompMst or remote
                                            // compmst rows read above.
                                            string compName = GlobalVars.gcCompName;
                                            string CompCode = GlobalVars.gcCompCode;
                                            // Text and date values go through v2c("C") and
                                            // v2c("D") before they are spliced in. Numbers use
                                            // ToString() with no format argument.
                                            qry3 = qry3 + "("
                                                + EntryId.ToString() + "," + entryEmail2.v2c("C") + "," + compid.ToString() + "," + BookName.v2c("C") + "," + AccId.ToString() + "," + AgentId.ToString() + "," + compName.v2c("C") + "," + AgentName.v2c("C") + "," + InvNoChr.v2c("C") + "," + InvDate.Tostring().v2c("D") + "," 
                                                + AccName.v2c("C") + "," + CityName.v2c("C") + "," + AreaName.v2c("C") + "," + CompCode.v2c("C") +"," + Mobile.v2c("C") + ","
                                                + PrevRecAmt.ToString() + "," + ReturnAmt.ToString() + "," + RecAmt.ToString() + "," + BillAmt.ToString() + "," + RunBalAmt.ToString()
                                                + "," + BalAmt.ToString() + "," + Days.ToString() + "),";
                                        }

                                        if (qry3 != "")
                                        {
                                            // Removing the last character drops the comma after
                                            // the final value list. dt has at least one row here,
                                            // so at least one list precedes it.
                                            string saleosqry = qry3.Remove(qry3.Length - 1);
                                            // The result of the insert call is not checked.
                                            // SuccessMsg below is appended whether or not the
                                            // insert succeeded.
                                            ExecutePHPSwift(saleosqry);
                                        }

                                        using (DataTable reportdt = new DataTable())
                                        {
                                            // The upload time is the local clock, written as text
                                            // in yyyy-MM-dd HH:mm:ss form.
                                            DateTime curDate = DateTime.Now;
                                            string dateFormat = "yyyy-MM-dd HH:mm:ss";
                                            string reportName = "saleosmst";
                                            // entryupdatemst keeps one timestamp per entry email
                                            // and report name. The lookup decides between an
                                            // update and an insert, which keeps it to a single row
                                            // for saleosmst.
                                            string reportQry = " Select * from entryupdatemst where entryemail = " + entryEmail.v2c("C") + "  and reportname = " + reportName.v2c("C") + " ";

                                            FillTablePHPSwift(reportdt, reportQry);
                                            if (reportdt.Rows.Count > 0)
                                            {
                                                string updateReportQuery = " Update entryupdatemst set entrydate = '" + curDate.ToString(dateFormat) + "'  where entryemail = " + entryEmail2.v2c("C") + " and reportname = " + reportName.v2c("C") + " ";
                                                ExecutePHPSwift(updateReportQuery);
                                            }
                                            else
                                            {
                                                // This is the first upload for this entry email, so
                                                // a new timestamp row is created.
                                                string updateReportQuery = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values("
                                                    + entryEmail2.v2c("C") + "," + reportName.v2c("C") + ",'" + curDate.ToString(dateFormat) + "' )";
                                                ExecutePHPSwift(updateReportQuery);
                                            }
                                        }

                                        // SuccessMsg accumulates across transfers. This line is
                                        // reached only when the company matched and the delete did
                                        // not fail.
                                        SuccessMsg += "Upload Sale Outstanding Data Successfully." + "\n" + "\n";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This message appears only when CompMst has no row for the current
                            // database with a non-empty ExRCMCNo.
                            MessageBox.Show("Please check EntryEmail or DBName.", "Alert Message!");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After the message the exception is rethrown, so the caller decides whether
                    // other transfers continue.
                    MessageBox.Show(ex.Message, "Alert Message!");
                    throw;
                }

                // This text is set after every path that neither returned early nor threw,
                // including the silent no-match case.
                txtProgBar.Text = "...Sales Outstanding Data Transferred...";
                txtProgBar.Refresh();
            }
            else
            {
                MessageBox.Show("Record Not Found !!!", "Alert Message!");
            }
        }
    }
}
