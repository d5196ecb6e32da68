/*
 * Copies the sale and purchase registers of the current company database to a remote store reached
 * through FillTablePHPSwift and ExecutePHPSwift. Each transfer reads one row per local invoice for
 * the form's date range and finds the company's remote key through CompMst. It matches that key
 * against the remote compmst to get a company id. With that id it deletes the company's earlier
 * remote register rows, sends the new rows in one multi-row INSERT, and stamps the upload time in
 * entryupdatemst. Both methods write the form fields FDate and TDate, drive the same progress
 * label, and add a line to SuccessMsg when an upload reaches its end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Liabrary
{
    public partial class frmTransferMobileAppData : BaseForm
    {
        private void TranferGeneralPurcReg()
        {

        }

        /// <summary>
        /// Uploads the sale register in four steps: read the local rows, resolve the remote
        /// company, replace that company's remote saleregmst rows, then record the upload time. An
        /// empty local result stops at the "Record Not Found" message with no remote call made. Any
        /// exception after the local read is shown and then rethrown to the caller.
        /// </summary>
        private void TranferStrongSaleReg()
        {
            // The label is refreshed at once because the rest of the method runs on the UI thread,
            // and without a repaint the new text would not appear until the whole transfer had
            // finished.
            txtProgBar.Text = "...Sales Register Data Transfer...Please Wait...";
            txtProgBar.Refresh();

            // The bar is only reset here; nothing in this method advances it afterwards.
            ProgressBar1.Value = 0;

            // FDate and TDate are fields of the form, so these parsed values outlive the call, and
            // the purchase transfer overwrites them the same way.
            FDate = txtFDate.Text.ToDateTime();
            TDate = txtTDate.Text.ToDateTime();

            // The constant true condition lets every filter below begin with "And", whether or not
            // any filter is actually added.
            string str = " where 1 = 1 ";

            // If either date has a year of 1911 or earlier, no date filter is added and every
            // SaleMst row is read. For example, a from-date in 1900 disables the range even when
            // the to-date is valid.
            if (FDate.Year > 1911 && TDate.Year > 1911)
            {
                // With the opening option checked, rows whose Code is 'OPEN' are kept whatever
                // their date. The parentheses keep that OR inside the single And, so an OPEN
                // invoice dated outside the range is still selected.
                if (chkOpening.Checked)
                {
                    str = str + " And ( isnull(SaleMst.Code,'') In('OPEN') or  convert(date,SaleMst.InvDt,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D") + ")";
                }
                else
                {
                    // Converting InvDt to date drops its time part, so an invoice stamped late in
                    // the day on TDate still falls inside the inclusive BETWEEN.
                    str = str + " And convert(date,SaleMst.InvDt,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D");
                }
                
            }

            // The query returns one row per sale header. SaleDet is first grouped by SaleId in a
            // derived table, so the detail join adds one summed row per sale instead of one row
            // per item line. Left joins keep sales that lack details, an account, a city or a
            // state, and isnull turns those gaps into 0 or ''. NewGstNo is given only when the
            // invoice date is on or after the account's NewGstDate. MonthName renumbers months
            // from April, so May gives "02-May" and January gives 10, that is "10-January".
            // TGstAmt is the sum of the SGST, CGST and IGST totals.
            string SqlStr = " Select " +
                                  " isnull(BookMst.AccName,'') BookName," +
                                  " isnull(SaleMst.SerialNo,0)  SerialNo,isnull(SaleMst.InvNo,0)  InvNo, isnull(SaleMst.InvChr,'') InvChr," +
                                  " SaleMst.InvDt InvDate, isnull(SaleMst.TaxType,'')  TaxType,isnull(AccMst.AccName,'') AccName, " +
                                  " isnull(SaleMst.AccId, 0) AccId,isnull(AccMst.Pan,'') Pan, case when convert(date,SaleMst.InvDt,106) >= convert(date,AccMst.NewGstDate,106) then isnull(AccMst.NewGstNo,'') else '' end NewGstNo, " +
                                  " isnull(SaleMst.TAmt, 0) TAmt,isnull(SaleMst.TAddAmt, 0) TAddAmt,isnull(SaleMst.TDiscAmt, 0) TDiscAmt, " +
                                  " isnull(SaleMst.TDisc1Amt, 0) TDisc1Amt,isnull(SaleMst.TDisc2Amt, 0) TDisc2Amt, " +
                                  " isnull(SaleMst.TVatAmt, 0) TVatAmt,isnull(SaleMst.TCessAmt, 0) TCessAmt,isnull(SaleMst.TGAmt, 0) TGAmt, " +
                                  " isnull(SaleMst.TSGstAmt, 0) TSGstAmt,isnull(SaleMst.TCGstAmt, 0) TCGstAmt,isnull(SaleMst.TIGstAmt, 0) TIGstAmt, " +
                                  " isnull(SaleMst.TSGstAmt, 0) + isnull(SaleMst.TCGstAmt, 0) + isnull(SaleMst.TIGstAmt, 0) TGstAmt, isnull(SaleMst.TCSPer, 0) TCSPer, " +
                                  " isnull(SaleMst.TCSAmt, 0) TCSAmt,isnull(SaleMst.LessAmt, 0) LessAmt,isnull(SaleMst.AddAmt, 0) AddAmt,isnull(SaleMst.NetAmt, 0) BillAmt, " +
                                  " isnull(SaleMst.FinalAmt, 0) FinalAmt, " +
                                  " isnull(SaleDet.GstGAmt, 0) GstGAmt,isnull(SaleDet.Pcs, 0) Pcs," +
                                  " isnull(SaleDet.Qty, 0) Qty, isnull(SaleDet.Weight, 0) Weight, Round(isnull(SaleDet.Rate, 0), 2) AvgRate, " +
                                  " isnull(CityMst.CityName, '') City,isnull(StateMst.StateName, '') State,isnull(SaleMst.Code, '') Code,isnull(SaleMst.Entry, '') Entry, " +
                                  " isnull(AdjBillMst.FormName, '') FormName,isnull(AdjBillMst.RecordId, 0) RecordId, " +
                                  " isnull(SaleMst.Status, '') Status, " +
                                 " convert(nvarchar,case when Month(SaleMst.InvDt) > 3 then RIGHT(CONCAT('0',(Month(SaleMst.InvDt) - 3)),2) else " +
                                 " RIGHT(CONCAT('0',(Month(SaleMst.InvDt) + 9)),2) end ) + '-' + DateName(month,SaleMst.InvDt) as MonthName, " +
                                 " isnull(UserMst.Username,'') Username " +
                                 " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                                 " left join" +
                                   " (select " +
                                   " isnull(SaleDet.SaleId, 0) SaleId, isnull(sum(SaleDet.GstGAmt), 0) GstGAmt, isnull(sum(SaleDet.Pcs), 0) Pcs, " +
                                   " isnull(sum(SaleDet.Qty), 0) Qty, isnull(sum(SaleDet.Weight), 0) Weight, Round(isnull(avg(SaleDet.Rate), 0), 2) Rate, " +
                                   " isnull(Sum(SaleDet.PRate), 0) PRate " +
                                   " from " + GlobalVars.gCurDatabase + ".dbo.SaleDet group by isnull(SaleDet.SaleId, 0)" +
                                   " ) SaleDet " +
                                   " on SaleDet.SaleId = SaleMst.SaleId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.TableMst on TableMst.TableId = SaleMst.TableId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst on AdjBillMst.RecordId = SaleMst.SaleId " +
                                                                                       " And AdjBillMst.Entry = SaleMst.Entry And AdjBillMst.Code = SaleMst.Code " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId " +
                                   " left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleMst.CrtBy" + str;


            DataTable DT = new DataTable();

            // BaseClass.FillTable reads against the local database, unlike FillTablePHPSwift
            // below, which targets the remote store.
            BaseClass.FillTable(DT, SqlStr);

            // Only a non-empty local result reaches the remote steps. The entryupdatemst timestamp
            // is therefore not touched when there is nothing to send.
            if (DT.Rows.Count > 0)
            {
                // An exception inside this block is shown, then rethrown by the catch. The
                // "Transferred" label after the block is then never set.
                try
                {
                    using (DataTable DT1 = new DataTable())
                    {
                        string EntryEmail = "";
                        string YearDBName = "";
                        string CompName = "";
                        string MainDBName = "";

                        // This selects the company row in the common database whose DbName equals
                        // the current year database and whose ExRCMCNo is not blank. Only the
                        // first matching row is used, and its ExRCMCNo becomes the entry email key
                        // for every remote query.
                        string Str1 = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName " +
                                        " from " + GlobalVars.gComDatabase + ".dbo.CompMst " +
                                        " where isnull(Dbname,'') = '" + GlobalVars.gCurDatabase + "' and " +
                                        " isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase + "' ";

                        BaseClass.FillTable(DT1, Str1);

                        // If no company row matches, the user is asked to check EntryEmail or
                        // DBName and nothing is sent. The progress label still ends with
                        // "Transferred" because that line lies outside this branch.
                        if (DT1.Rows.Count > 0)
                        {

                            // YearDBName is the current database name itself, so the remote lookup
                            // below pairs the entry email with that name.
                            EntryEmail = DT1.Rows[0]["ExRCMCNo"].ToString();
                            YearDBName = GlobalVars.gCurDatabase;
                            CompName = DT1.Rows[0]["CompName"].ToString();
                            MainDBName = GlobalVars.gComDatabase;

                            using (DataTable dt = new DataTable())
                            { 
                                // The remote compmst row must match both the entry email and the
                                // year database name. Its compid then scopes the delete and the
                                // insert.
                                string Sqlstr = " Select * from compmst where entryemail = " + EntryEmail.v2c("C") + "  and compyeardbname = " + YearDBName.v2c("C") + " ";
                                FillTablePHPSwift(dt, Sqlstr);

                                // When no remote company matches, the method leaves this block
                                // without any message, and nothing is uploaded.
                                if (dt.Rows.Count > 0)
                                {
                                    // Only the first remote row is read. Its compid, together with
                                    // the trimmed entryemail, identifies this company's rows in
                                    // saleregmst.
                                    int Compid = dt.Rows[0]["compid"].ToInt32();
                                    string EntryEmailswift = dt.Rows[0]["entryemail"].ToString().Trim();
                                    string compnameswift = dt.Rows[0]["compname"].ToString();
                                    string YearDBNameswift = dt.Rows[0]["compyeardbname"].ToString().Trim();
                                    string MainDBNameswift = dt.Rows[0]["compmaindb"].ToString();

                                    // Both sides are trimmed and upper-cased before comparing, so
                                    // values that differ only in case or padding still count as
                                    // the same company. A real mismatch skips the upload without a
                                    // message.
                                    string YearDBNameUpper = YearDBName.ToString().Trim().ToUpper();
                                    string EntryEmailUpper = EntryEmail.ToString().Trim().ToUpper();

                                    if ((EntryEmailUpper == EntryEmailswift.ToString().Trim().ToUpper() && YearDBNameUpper == YearDBNameswift.ToString().Trim().ToUpper()))
                                    {
                                        // A failure while checking or deleting shows its message
                                        // and ends the upload before the insert runs.
                                        try
                                        {
                                            using (DataTable dt1 = new DataTable())
                                            {
                                                // Grouping by entryemail and compid returns at most
                                                // one row. This tells whether the remote table
                                                // already holds any rows for this company.
                                                string Sqlstr1 = " Select entryemail,compid from saleregmst where entryemail = " + EntryEmail.v2c("C") + " and " +
                                                                                              " compid = " + Compid.ToString() + " group by entryemail,compid";

                                                FillTablePHPSwift(dt1, Sqlstr1);

                                                if (dt1.Rows.Count > 0)
                                                {
                                                    // The delete is not limited by date, so every
                                                    // earlier row for the company is removed, and the
                                                    // insert below replaces the whole remote register
                                                    // with the rows of the current range. For example,
                                                    // uploading only one month leaves just that month
                                                    // remotely. A false result from ExecutePHPSwift ends
                                                    // the method before anything is inserted.
                                                    string DelStr = "Delete From saleregmst Where entryemail = " + EntryEmailswift.v2c("C") + " and compid = " + Compid.ToString();
                                                    if (!ExecutePHPSwift(DelStr)) return;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Because this returns instead of rethrowing, the
                                            // exception does not reach the outer catch, and the
                                            // caller is not told of it.
                                            MessageBox.Show(ex.Message);
                                            return;
                                        }

                                        // The column list is written once. Each local row then
                                        // appends one parenthesized tuple, and its 39 values must
                                        // stay in exactly this column order.
                                        string insertStrnew = "Insert into saleregmst(EntryId,EntryEmail,CompId,AccId,BookName,CompName,InvNo,InvChr,InvDate, TaxType," +
                                                               "AccName,Pan,NewGstNo,CityName,StateName,Compcode,TAmt,TAddAmt, TDiscAmt,TDisc1Amt,TDisc2Amt,TVatAmt,TCessAmt,TGAmt,TSGstAmt,TCGstAmt, TIGstAmt,TGstAmt,TCSPer,TCSAmt,LessAmt,AddAmt,BillAmt,FinalAmt,GstGAmt," +
                                                                " Pcs,Qty,Weight,AvgRate) Values ";

                                        // DefaultView has no sort or filter set on this freshly
                                        // filled table, so rows are visited in the order the query
                                        // returned them.
                                        foreach (DataRowView Dr1 in DT.DefaultView)
                                        {
                                            // EntryId is sent as 0 on every row.
                                            int Entryid = 0;

                                            // The values are copied out of the row with the
                                            // extension conversions used throughout, so a null
                                            // column arrives as whatever those helpers return for
                                            // it.
                                            string Bookname = Dr1["BookName"].Tostring();
                                            int accid = Dr1["AccId"].ToInt32();

                                            int saleno = Dr1["InvNo"].ToInt32();
                                            string salechr = Dr1["InvChr"].Tostring();
                                            System.DateTime saledate = Dr1["InvDate"].ToDateTime();

                                            string accname = Dr1["AccName"].Tostring();
                                            string Panno = Dr1["Pan"].Tostring();
                                            string gstno = Dr1["NewGstNo"].Tostring();
                                            string txtype = Dr1["TaxType"].Tostring();
                                            string cityname = Dr1["City"].Tostring();
                                            string statename = Dr1["State"].Tostring();

                                            Double AmtTot = Dr1["TAmt"].ToDouble();
                                            Double AddAmtTot = Dr1["TAddAmt"].ToDouble();
                                            Double DiscAmtTot = Dr1["TDiscAmt"].ToDouble();
                                            Double Disc1AmtTot = Dr1["TDisc1Amt"].ToDouble();
                                            Double Disc2AmtTot = Dr1["TDisc2Amt"].ToDouble();
                                            Double VatAmtTot = Dr1["TVatAmt"].ToDouble();
                                            Double CessAmtTot = Dr1["TCessAmt"].ToDouble();
                                            Double GAmtTot = Dr1["TGAmt"].ToDouble();
                                            Double TSGSTAmtTot = Dr1["TSGstAmt"].ToDouble();
                                            Double TCGSTAmtTot = Dr1["TCGstAmt"].ToDouble();
                                            Double TIGSTAmtTot = Dr1["TIGstAmt"].ToDouble();
                                            Double TGSTAmtTot = Dr1["TGstAmt"].ToDouble();
                                            Double TCSPerTot = Dr1["TCSPer"].ToDouble();
                                            Double TCSAmtTot = Dr1["TCSAmt"].ToDouble();
                                            Double LessAmtTot = Dr1["LessAmt"].ToDouble();
                                            Double AddAmtTot1 = Dr1["AddAmt"].ToDouble();
                                            Double BillAmtTot = Dr1["BillAmt"].ToDouble();
                                            Double FinalAmtTot = Dr1["FinalAmt"].ToDouble();
                                            Double GstGAmttot = Dr1["GstGAmt"].ToDouble();
                                            Double Pcstot = Dr1["Pcs"].ToDouble();
                                            Double Qtytot = Dr1["Qty"].ToDouble();
                                            Double Weighttot = Dr1["Weight"].ToDouble();
                                            Double AvgRatetot = Dr1["AvgRate"].ToDouble();

                                            // The company name and code come from GlobalVars and
                                            // are the same on every row. They are not taken from
                                            // the CompMst rows read above.
                                            string compname = GlobalVars.gcCompName;
                                            string compcode = GlobalVars.gcCompCode;

                                            // Text fields pass through v2c("C") and the date
                                            // through v2c("D"). Numbers are written unquoted with
                                            // Double.ToString(). Each tuple ends with a comma, so
                                            // after two rows the string ends "...),(...),".
                                            insertStrnew = insertStrnew + "(" + Entryid.ToString() + "," + EntryEmailswift.v2c("C") + "," + Compid.ToString() + "," +
                                                                accid.ToString() + "," + Bookname.v2c("C") + "," + compname.v2c("C") + "," +
                                                                saleno.ToString() + "," + salechr.v2c("C") + "," + saledate.Tostring().v2c("D") + "," +
                                                                txtype.v2c("C") + "," + accname.v2c("C") + "," + Panno.v2c("C") + "," + gstno.v2c("C") + "," + cityname.v2c("C") + "," + statename.v2c("C") + "," + compcode.v2c("C") + "," + AmtTot.ToString() + "," +
                                                                AddAmtTot.ToString() + "," + DiscAmtTot.ToString() + "," + Disc1AmtTot.ToString() + "," + Disc2AmtTot.ToString() + "," +
                                                                VatAmtTot.ToString() + "," + CessAmtTot.ToString() + "," + GAmtTot.ToString() + "," +
                                                                TSGSTAmtTot.ToString() + "," + TCGSTAmtTot.ToString() + "," + TIGSTAmtTot.ToString() + "," + TGSTAmtTot.ToString() + "," +
                                                                TCSPerTot.ToString() + "," + TCSAmtTot.ToString() + "," + LessAmtTot.ToString() + "," +
                                                                AddAmtTot1.ToString() + "," + BillAmtTot.ToString() + "," + FinalAmtTot.ToString() + "," +
                                                                GstGAmttot.ToString() + "," + Pcstot.ToString() + "," + Qtytot.ToString() + "," + Weighttot.ToString() + "," +
                                                                AvgRatetot.ToString() + "),";

                                        }

                                        if (insertStrnew != "")
                                        {
                                            // Remove drops the last character, the comma left
                                            // after the final tuple, which turns "...(0,...),"
                                            // into "...(0,...)". At least one tuple exists,
                                            // because the local table was checked for rows before
                                            // this point.
                                            string insertStrnew1 = insertStrnew.Remove(insertStrnew.Length - 1);
                                            ExecutePHPSwift(insertStrnew1);
                                        }

                                        // Entryupdatemst tables
                                        using (DataTable AA = new DataTable())
                                        {
                                            // The timestamp comes from the local clock and is
                                            // written as yyyy-MM-dd HH:mm:ss. For example, a run
                                            // at 14:05:09 writes a value ending "14:05:09".
                                            System.DateTime EntryDate = System.DateTime.Now;
                                            string DateFormat = "yyyy-MM-dd HH:mm:ss";
                                            // This report name keys the bookkeeping row,
                                            // separating sale uploads from purchase uploads for
                                            // the same entry email.
                                            string ReportName = "saleregmst";

                                            // This looks up the existing bookkeeping row for this
                                            // entry email and report, to decide between an update
                                            // and an insert.
                                            string SqlStr1 = " Select * from entryupdatemst where entryemail = " + EntryEmail.v2c("C") + "  and reportname = " + ReportName.v2c("C") + " ";
                                            FillTablePHPSwift(AA, SqlStr1);

                                            // An existing row only has its entrydate refreshed.
                                            // Otherwise one row is inserted, so repeated uploads
                                            // keep updating the same record instead of adding
                                            // another each time.
                                            if (AA.Rows.Count > 0)
                                            {
                                                string UpdStr1 = " Update entryupdatemst set entrydate = '" + EntryDate.ToString(DateFormat) + "' "
                                                               + " where entryemail = " + EntryEmailswift.v2c("C") + " and reportname = " + ReportName.v2c("C") + " ";
                                                ExecutePHPSwift(UpdStr1);
                                            }
                                            else
                                            {
                                                string InsertStr1 = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values(" +
                                                                 EntryEmailswift.v2c("C") + "," + ReportName.v2c("C") + ",'" + EntryDate.ToString(DateFormat) + "' )";

                                                ExecutePHPSwift(InsertStr1);
                                            }
                                        }

                                        // This line is reached only when the delete, insert and
                                        // timestamp steps all ran without throwing. The text
                                        // accumulates in SuccessMsg across transfers.
                                        SuccessMsg += "Upload Sale Register Data Successfully.\n\n";

                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please check EntryEmail or DBName.", "Alert Message!");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Alert Message!!");
                    // Using throw without an argument rethrows the same exception with its stack
                    // trace intact. It leaves the method before the progress label changes.
                    throw;
                }

                // This is reached after a normal finish and also after the branches that send
                // nothing, such as a missing company match. Only the rethrow and the early returns
                // skip it.
                txtProgBar.Text = "...Sales Register Data Transferred...";
                txtProgBar.Refresh();
            }
            else
            {
                MessageBox.Show("Record Not Found !!!", "Alert Message!");
            }
        }

        /// <summary>
        /// Uploads the purchase register by the same steps as the sale transfer, but it reads
        /// PurcMst and PurcDet and replaces the remote purcregmst rows. Each row also carries the
        /// purchase serial number, its character part and its date.
        /// </summary>
        private void TranferStrongPurcReg()
        {
            txtProgBar.Text = "...Purc Register Data Transfer...Please Wait...";
            txtProgBar.Refresh();

            ProgressBar1.Value = 0;

            // These writes replace whatever dates the sale transfer left in the shared fields.
            FDate = txtFDate.Text.ToDateTime();
            TDate = txtTDate.Text.ToDateTime();

            string str = " where 1 = 1 ";

            // As with sales, a year of 1911 or earlier in either date drops the date filter, and
            // every PurcMst row is read.
            if (FDate.Year > 1911 && TDate.Year > 1911)
            {
                if (chkOpening.Checked)
                {
                    // Checked opening rows are those whose Code is 'OPEN'. They join the
                    // date-range rows through an OR kept inside the parentheses.
                    str = str + " And ( isnull(PurcMst.Code,'') In('OPEN') or  convert(date,PurcMst.InvDt,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D") + ")";
                }
                else
                {
                    // The filter tests the invoice date InvDt, not SerialDt, even though the
                    // serial date is also uploaded.
                    str = str + " And convert(date,PurcMst.InvDt,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D");
                }

            }

            // This has the same shape as the sale query. PurcDet is summed per PurcId before the
            // join, so there is one row per purchase header, and the month label counts from
            // April. The purchase query also returns SerialNo, SerialChr and SerialDt, and
            // SerialDt is read without an isnull default.
            string SqlStr = " Select " +
                                  " isnull(BookMst.AccName,'') BookName," +
                                  " isnull(PurcMst.SerialNo,0)  SerialNo,isnull(PurcMst.SerialChr,'') SerialChr, PurcMst.SerialDt SerialDt," +
                                  " isnull(PurcMst.InvNo,0) InvNo, isnull(PurcMst.TaxType,'') TaxType," +
                                  " isnull(AccMst.AccName,'') AccName, isnull(PurcMst.AccId, 0) AccId,isnull(AccMst.Pan,'') Pan, " +
                                  " case when convert(date,PurcMst.InvDt,106) >= convert(date,AccMst.NewGstDate,106) then isnull(AccMst.NewGstNo,'') else '' end NewGstNo, " +
                                  " isnull(PurcMst.TAmt, 0) TAmt,isnull(PurcMst.TAddAmt, 0) TAddAmt,isnull(PurcMst.TDiscAmt, 0) TDiscAmt, " +
                                  " isnull(PurcMst.TDisc1Amt, 0) TDisc1Amt,isnull(PurcMst.TDisc2Amt, 0) TDisc2Amt, " +
                                  " isnull(PurcMst.TVatAmt, 0) TVatAmt,isnull(PurcMst.TCessAmt, 0) TCessAmt,isnull(PurcMst.TGAmt, 0) TGAmt, " +
                                  " isnull(PurcMst.TSGstAmt, 0) TSGstAmt,isnull(PurcMst.TCGstAmt, 0) TCGstAmt,isnull(PurcMst.TIGstAmt, 0) TIGstAmt, " +
                                  " isnull(PurcMst.TSGstAmt, 0) + isnull(PurcMst.TCGstAmt, 0) + isnull(PurcMst.TIGstAmt, 0) TGstAmt, isnull(PurcMst.TCSPer, 0) TCSPer, " +
                                  " isnull(PurcMst.TCSAmt, 0) TCSAmt,isnull(PurcMst.LessAmt, 0) LessAmt,isnull(PurcMst.AddAmt, 0) AddAmt,isnull(PurcMst.NetAmt, 0) BillAmt, " +
                                  " isnull(PurcMst.FinalAmt, 0) FinalAmt, " +
                                  " isnull(PurcDet.GstGAmt, 0) GstGAmt,isnull(PurcDet.Pcs, 0) Pcs," +
                                  " isnull(PurcDet.Qty, 0) Qty, isnull(PurcDet.Weight, 0) Weight,Round(isnull(PurcDet.Rate, 0), 2) AvgRate, " +
                                  " isnull(CityMst.CityName, '') City,isnull(StateMst.StateName, '') State,isnull(PurcMst.Code, '') Code,isnull(PurcMst.Entry, '') Entry, " +
                                  " isnull(AdjBillMst.FormName, '') FormName,isnull(AdjBillMst.RecordId, 0) RecordId, " +
                                  " isnull(PurcMst.Status, '') Status, " +
                                 " convert(nvarchar,case when Month(PurcMst.InvDt) > 3 then RIGHT(CONCAT('0',(Month(PurcMst.InvDt) - 3)),2) else " +
                                 " RIGHT(CONCAT('0',(Month(PurcMst.InvDt) + 9)),2) end ) + '-' + DateName(month,PurcMst.InvDt) as MonthName, " +
                                 " isnull(UserMst.Username,'') Username " +
                                 " From " + GlobalVars.gCurDatabase + ".dbo.PurcMst " +
                                 " left join" +
                                   " (select " +
                                   " isnull(PurcDet.PurcId, 0) PurcId, isnull(sum(PurcDet.GstGAmt), 0) GstGAmt, isnull(sum(PurcDet.Pcs), 0) Pcs, " +
                                   " isnull(sum(PurcDet.Qty), 0) Qty, isnull(sum(PurcDet.Weight), 0) Weight, Round(isnull(avg(PurcDet.Rate), 0), 2) Rate " +
                                   " from " + GlobalVars.gCurDatabase + ".dbo.PurcDet group by isnull(PurcDet.PurcId, 0)" +
                                   " ) PurcDet " +
                                   " on PurcDet.PurcId = PurcMst.PurcId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst on AdjBillMst.RecordId = PurcMst.PurcId " +
                                                                                       " And AdjBillMst.Entry = PurcMst.Entry And AdjBillMst.Code = PurcMst.Code " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcMst.AccId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
                                   " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcMst.BookId " +
                                   " left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = PurcMst.CrtBy" + str;


            DataTable DT = new DataTable();

            // The local purchase register is read here. An empty result skips all remote work
            // below.
            BaseClass.FillTable(DT, SqlStr);

            if (DT.Rows.Count > 0)
            {
                // An exception in this block is shown, rethrown, and skips the "Transferred"
                // label.
                try
                {
                    using (DataTable DT1 = new DataTable())
                    {
                        string EntryEmail = "";
                        string YearDBName = "";
                        string CompName = "";
                        string MainDBName = "";

                        // This CompMst lookup is identical to the sale transfer's, so both
                        // registers of one company go under the same entry email.
                        string Str1 = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName " +
                                        " from " + GlobalVars.gComDatabase + ".dbo.CompMst " +
                                        " where isnull(Dbname,'') = '" + GlobalVars.gCurDatabase + "' and " +
                                        " isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase + "' ";

                        BaseClass.FillTable(DT1, Str1);

                        // Without a company row that has a non-blank ExRCMCNo, the user gets the
                        // EntryEmail/DBName alert and no purchase data is sent.
                        if (DT1.Rows.Count > 0)
                        {

                            EntryEmail = DT1.Rows[0]["ExRCMCNo"].ToString();
                            YearDBName = GlobalVars.gCurDatabase;
                            CompName = DT1.Rows[0]["CompName"].ToString();
                            MainDBName = GlobalVars.gComDatabase;

                            using (DataTable dt = new DataTable())
                            {
                                // The remote company must match both the entry email and the
                                // current year database name.
                                string Sqlstr = " Select * from compmst where entryemail = " + EntryEmail.v2c("C") + "  and compyeardbname = " + YearDBName.v2c("C") + " ";
                                FillTablePHPSwift(dt, Sqlstr);

                                if (dt.Rows.Count > 0)
                                {
                                    // The compid from the first remote row scopes both the delete
                                    // from purcregmst and the insert into it.
                                    int Compid = dt.Rows[0]["compid"].ToInt32();
                                    string EntryEmailswift = dt.Rows[0]["entryemail"].ToString().Trim();
                                    string compnameswift = dt.Rows[0]["compname"].ToString();
                                    string YearDBNameswift = dt.Rows[0]["compyeardbname"].ToString().Trim();
                                    string MainDBNameswift = dt.Rows[0]["compmaindb"].ToString();

                                    string YearDBNameUpper = YearDBName.ToString().Trim().ToUpper();
                                    string EntryEmailUpper = EntryEmail.ToString().Trim().ToUpper();

                                    // Values are compared after trimming and upper-casing. A
                                    // mismatch skips the upload with no message.
                                    if ((EntryEmailUpper == EntryEmailswift.ToString().Trim().ToUpper() && YearDBNameUpper == YearDBNameswift.ToString().Trim().ToUpper()))
                                    {
                                        // As in the sale transfer, a failed check or delete is
                                        // reported, and the upload stops before the insert below.
                                        try
                                        {
                                            using (DataTable dt1 = new DataTable())
                                            {
                                                // This checks whether purcregmst already holds rows
                                                // for this email and company. The grouping returns
                                                // at most one row.
                                                string Sqlstr1 = " Select entryemail,compid from purcregmst where entryemail = " + EntryEmail.v2c("C") + " and " +
                                                                                              " compid = " + Compid.ToString() + " group by entryemail,compid";

                                                FillTablePHPSwift(dt1, Sqlstr1);

                                                if (dt1.Rows.Count > 0)
                                                {
                                                    // Every earlier purchase row for the company is
                                                    // deleted, whatever its date, so the new range
                                                    // replaces the full remote register. A false result
                                                    // from ExecutePHPSwift returns before the insert.
                                                    string DelStr = "Delete From purcregmst Where entryemail = " + EntryEmailswift.v2c("C") + " and compid = " + Compid.ToString();
                                                    if (!ExecutePHPSwift(DelStr)) return;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Returning here keeps the exception from the outer
                                            // catch, so the caller does not see it.
                                            MessageBox.Show(ex.Message);
                                            return;
                                        }

                                        // The 40 columns differ from the sale insert by SerialNo,
                                        // SerialChr and SerialDt in place of InvChr and InvDate.
                                        // Each tuple built below must keep this order.
                                        string insertStrnew = "Insert into purcregmst(EntryId,EntryEmail,CompId,AccId,BookName,CompName,SerialNo,SerialChr,SerialDt,InvNo," +
                                                               " TaxType,AccName,Pan,NewGstNo,CityName,StateName,Compcode,TAmt,TAddAmt, TDiscAmt,TDisc1Amt,TDisc2Amt,TVatAmt,TCessAmt,TGAmt,TSGstAmt,TCGstAmt, TIGstAmt,TGstAmt,TCSPer,TCSAmt,LessAmt,AddAmt,BillAmt,FinalAmt,GstGAmt," +
                                                                " Pcs,Qty,Weight,AvgRate) Values ";

                                        foreach (DataRowView Dr1 in DT.DefaultView)
                                        {
                                            // EntryId is sent as 0 for every purchase row as well.
                                            int Entryid = 0;

                                            string Bookname = Dr1["BookName"].Tostring();
                                            int accid = Dr1["AccId"].ToInt32();

                                            int serialno = Dr1["SerialNo"].ToInt32();
                                            string serialchr = Dr1["SerialChr"].Tostring();
                                            System.DateTime serialdate = Dr1["SerialDt"].ToDateTime();

                                            // The purchase invoice number is held in a variable
                                            // named saleno and written into the InvNo column.
                                            int saleno = Dr1["InvNo"].ToInt32();

                                            string accname = Dr1["AccName"].Tostring();
                                            string Panno = Dr1["Pan"].Tostring();
                                            string gstno = Dr1["NewGstNo"].Tostring();
                                            string txtype = Dr1["TaxType"].Tostring();
                                            string cityname = Dr1["City"].Tostring();
                                            string statename = Dr1["State"].Tostring();

                                            Double AmtTot = Dr1["TAmt"].ToDouble();
                                            Double AddAmtTot = Dr1["TAddAmt"].ToDouble();
                                            Double DiscAmtTot = Dr1["TDiscAmt"].ToDouble();
                                            Double Disc1AmtTot = Dr1["TDisc1Amt"].ToDouble();
                                            Double Disc2AmtTot = Dr1["TDisc2Amt"].ToDouble();
                                            Double VatAmtTot = Dr1["TVatAmt"].ToDouble();
                                            Double CessAmtTot = Dr1["TCessAmt"].ToDouble();
                                            Double GAmtTot = Dr1["TGAmt"].ToDouble();
                                            Double TSGSTAmtTot = Dr1["TSGstAmt"].ToDouble();
                                            Double TCGSTAmtTot = Dr1["TCGstAmt"].ToDouble();
                                            Double TIGSTAmtTot = Dr1["TIGstAmt"].ToDouble();
                                            Double TGSTAmtTot = Dr1["TGstAmt"].ToDouble();
                                            Double TCSPerTot = Dr1["TCSPer"].ToDouble();
                                            Double TCSAmtTot = Dr1["TCSAmt"].ToDouble();
                                            Double LessAmtTot = Dr1["LessAmt"].ToDouble();
                                            Double AddAmtTot1 = Dr1["AddAmt"].ToDouble();
                                            Double BillAmtTot = Dr1["BillAmt"].ToDouble();
                                            Double FinalAmtTot = Dr1["FinalAmt"].ToDouble();
                                            Double GstGAmttot = Dr1["GstGAmt"].ToDouble();
                                            Double Pcstot = Dr1["Pcs"].ToDouble();
                                            Double Qtytot = Dr1["Qty"].ToDouble();
                                            Double Weighttot = Dr1["Weight"].ToDouble();
                                            Double AvgRatetot = Dr1["AvgRate"].ToDouble();

                                            // The company name and code are taken from GlobalVars
                                            // and repeated on every row.
                                            string compname = GlobalVars.gcCompName;
                                            string compcode = GlobalVars.gcCompCode;

                                            // Each tuple follows the column order: the serial
                                            // number, serial character and serial date come before
                                            // the invoice number and tax type. A trailing comma is
                                            // added after each tuple.
                                            insertStrnew = insertStrnew + "(" + Entryid.ToString() + "," + EntryEmailswift.v2c("C") + "," + Compid.ToString() + "," +
                                                                accid.ToString() + "," + Bookname.v2c("C") + "," + compname.v2c("C") + "," +
                                                                serialno.ToString() + "," + serialchr.v2c("C") + "," + serialdate.Tostring().v2c("D") + "," +
                                                                saleno.ToString() + "," + txtype.v2c("C") + "," + accname.v2c("C") + "," + Panno.v2c("C") + "," + gstno.v2c("C") + "," + cityname.v2c("C") + "," + statename.v2c("C") + "," + compcode.v2c("C") + "," + AmtTot.ToString() + "," +
                                                                AddAmtTot.ToString() + "," + DiscAmtTot.ToString() + "," + Disc1AmtTot.ToString() + "," + Disc2AmtTot.ToString() + "," +
                                                                VatAmtTot.ToString() + "," + CessAmtTot.ToString() + "," + GAmtTot.ToString() + "," +
                                                                TSGSTAmtTot.ToString() + "," + TCGSTAmtTot.ToString() + "," + TIGSTAmtTot.ToString() + "," + TGSTAmtTot.ToString() + "," +
                                                                TCSPerTot.ToString() + "," + TCSAmtTot.ToString() + "," + LessAmtTot.ToString() + "," +
                                                                AddAmtTot1.ToString() + "," + BillAmtTot.ToString() + "," + FinalAmtTot.ToString() + "," +
                                                                GstGAmttot.ToString() + "," + Pcstot.ToString() + "," + Qtytot.ToString() + "," + Weighttot.ToString() + "," +
                                                                AvgRatetot.ToString() + "),";

                                        }

                                        if (insertStrnew != "")
                                        {
                                            // This drops the comma after the last tuple before the
                                            // single multi-row insert is sent.
                                            string insertStrnew1 = insertStrnew.Remove(insertStrnew.Length - 1);
                                            ExecutePHPSwift(insertStrnew1);
                                        }

                                        // Entryupdatemst tables
                                        using (DataTable AA = new DataTable())
                                        {
                                            // The upload time is read from the local clock and
                                            // formatted as yyyy-MM-dd HH:mm:ss.
                                            System.DateTime EntryDate = System.DateTime.Now;
                                            string DateFormat = "yyyy-MM-dd HH:mm:ss";
                                            // This key keeps the purchase timestamp separate from
                                            // the sale timestamp for the same entry email.
                                            string ReportName = "purcregmst";

                                            string SqlStr1 = " Select * from entryupdatemst where entryemail = " + EntryEmail.v2c("C") + "  and reportname = " + ReportName.v2c("C") + " ";
                                            FillTablePHPSwift(AA, SqlStr1);

                                            // An existing bookkeeping row has its entrydate
                                            // updated. Otherwise a new row is inserted for this
                                            // email and report.
                                            if (AA.Rows.Count > 0)
                                            {
                                                string UpdStr1 = " Update entryupdatemst set entrydate = '" + EntryDate.ToString(DateFormat) + "' "
                                                               + " where entryemail = " + EntryEmailswift.v2c("C") + " and reportname = " + ReportName.v2c("C") + " ";
                                                ExecutePHPSwift(UpdStr1);
                                            }
                                            else
                                            {
                                                string InsertStr1 = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values(" +
                                                                 EntryEmailswift.v2c("C") + "," + ReportName.v2c("C") + ",'" + EntryDate.ToString(DateFormat) + "' )";

                                                ExecutePHPSwift(InsertStr1);
                                            }
                                        }

                                        // The purchase line is appended after any sale line
                                        // already in SuccessMsg.
                                        SuccessMsg += "Upload Purc Register Data Successfully.\n\n";

                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please check EntryEmail or DBName.", "Alert Message!");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Alert Message!!");
                    // A bare throw rethrows the original exception after the user has seen its
                    // message.
                    throw;
                }

                // This is reached after a normal finish and after the branches that send nothing
                // without an exception.
                txtProgBar.Text = "...Purc Register Data Transferred...";
                txtProgBar.Refresh();
            }
            else
            {
                // No local purchase rows for the range means no remote call is made.
                MessageBox.Show("Record Not Found !!!", "Alert Message!");
            }
        }
    }
}
