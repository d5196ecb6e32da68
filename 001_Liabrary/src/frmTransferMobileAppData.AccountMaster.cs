/*
 * Sends data from the current year's SQL Server database to a remote database reached through
 * FillTablePHPSwift, ExecutePHPSwift and, for the annexure batch, a MySqlConnection on connString.
 * TransferAnnexuer builds one balance row per account for the FDate–TDate window and replaces the
 * company's annexuremst rows with them. TransferAccountMasterData copies remote user passwords
 * back into AccMst, then replaces the non-Owner users rows with one row per active account. Both
 * methods first find the company: its ExRCMCNo in the common CompMst, then a remote compmst row
 * whose entryemail and compyeardbname match it. Each one ends by stamping entryupdatemst and
 * appending a line to the form's SuccessMsg.
 */
using System;
using System.Collections.Generic;


using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using MySql.Data.MySqlClient;


namespace Liabrary
{
    public partial class frmTransferMobileAppData : BaseForm
    {

        /// <summary>
        /// Reads the date range into FDate and TDate and runs one summary query over AccMst and
        /// JournalMst. When the query returns rows and the company matches on the remote side, it
        /// deletes that company's annexuremst rows and inserts the new ones in one batched
        /// transaction. An empty result only shows "Record Not Found !!!" and changes nothing
        /// remotely.
        /// </summary>
        private void TransferAnnexuer()
        {
            this.txtProgBar.Text = "...Annexure Data Transfer...Please Wait...";
            this.txtProgBar.Refresh();
            ProgressBar1.Value = 0;

            // FDate and TDate are form fields; both date windows below read them, passed through
            // BaseClass.v2c with "D".
            FDate = this.txtFDate.Text.ToDateTime();
            TDate = this.txtTDate.Text.ToDateTime();

            string sql;

            // The outer query sums the inner Union All per account, so each account gives one row:
            // OpBalAmt comes only from the first branch, and DrAmt and CrAmt only from the second.
            // ClosingAmt = OpBalAmt + DrAmt - CrAmt; for example, an opening of 600 with period
            // debits of 300 and credits of 1000 gives 600 + (300 - 1000) = -100, marked 'Cr'.
            sql = "Select A.Schedule,A.SubSchedule, A.AccName,A.PAN,A.AccCode, A.GSTNo,A.AcGrpName,";
            sql = sql + "A.AgentName, A.AreaName, A.CityName, A.PhoneNo, A.MobNo, ";
            sql = sql + " sum(A.BalAmt) OpBalAmt,  ";
            // The test is strictly greater than zero, so a balance of exactly 0 is marked 'Cr';
            // CrDr below follows the same rule.
            sql = sql + " case when sum(A.BalAmt) > 0 then 'Dr' else 'Cr' end as OpBCrDr,";
            sql = sql + "sum(A.DrAmt) DrAmt, sum(A.CrAmt) CrAmt, ";
            // OpDrAmt, OpCrAmt, ClDrAmt and ClCrAmt come back as 0.00 here; the C# loop further
            // down works out the values actually sent by splitting OpBalAmt and ClosingAmt by
            // sign.
            sql = sql + " sum(A.BalAmt) + ( sum(A.DrAmt) - sum(A.CrAmt)) as ClosingAmt, 0.00 OpDrAmt,0.00 OpCrAmt,0.00 ClDrAmt,0.00 ClCrAmt,";
            sql = sql + "case when  sum(A.BalAmt) + ( sum(A.DrAmt) - sum(A.CrAmt)) > 0 then 'Dr' else 'Cr' end as CrDr, A.AccId,";
            sql = sql + "0.00 LastRecAmt,'' LastRecDt ";
            sql = sql + " from ( ";
            // First branch: the balance brought forward to the day before FDate. The opening is
            // signed +1 when OpCrDr is 'DR' or null and -1 otherwise. Journal debits minus credits
            // dated from FyStartDate up to, but not including, FDate are then added. Example: an
            // opening of 500 DR with earlier debits of 200 and credits of 100 gives 500 + (200 -
            // 100) = 600.
            sql = sql + "select ScheduleMst.Schedule,ScheduleMst.SubSchedule, AccMst.AccName, isnull(AccMst.Newgstno, 0) GSTNo, ";
            sql = sql + " isnull(AccMst.Pan,'') Pan,isnull(AccMst.AccCode,'') AccCode, ";
            sql = sql + " isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AgentMst.AccName,'') AgentName, isnull(AreaMst.AreaName,'') AreaName, ";
            sql = sql + " isnull(CityMst.CityName,'') CityName,isnull(AccMst.PhoneNo,'') PhoneNo, isnull(AccMst.MobNo,'') MobNo, ";
            sql = sql + " case when isnull( AccMst.OpCrDr,'DR') = 'DR' then 1 else -1 end *  ";
            sql = sql + " isnull(AccMst.Opening,0) + ";
            // A journal row with the account on both sides adds its Amount to both sums and so
            // nets to zero. An account with no joined journal still gets 0 - 0, not null, because
            // each case falls to its else 0.
            sql = sql + "( sum(case when b.DrAcId = AccMst.AccId then b.Amount else 0 end) - sum(case when b.CrAcId = AccMst.AccId then b.Amount else 0 end)) as BalAmt, ";
            sql = sql + "0 as DrAmt,0 as CrAmt, ";
            sql = sql + " isnull(AccMst.AccId,0) AccId ";
            sql = sql + " from (" + GlobalVars.gCurDatabase + ".dbo.AccMst left join ";
            sql = sql + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AccMst.AgentId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.ScheduleMst on ScheduleMst.ScheduleId = AccMst.ScheduleId ";
            // The date window sits in the join condition, not in the Where clause, so the left
            // join keeps accounts that have no journals in the window.
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.JournalMst b on ";
            // convert(date, ..., 106) drops any time part before the comparison, so a journal
            // dated on FDate itself belongs to the second branch, not this one.
            sql = sql + " ((b.DrAcId = AccMst.AccId or b.CrAcId = AccMst.AccId) and   ( convert(date,b.Date,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + " And convert(date,b.Date,106) >= " + BaseClass.v2c(GlobalVars.FyStartDate.Tostring(), "D") + "))  ) ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = b.RecordId and b.Code = 'SALE' ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst SaleAgentMst on SaleAgentMst.AccId = SaleMst.AgentId ";
            // Accounts whose ShowAc is 'N' are left out of both branches; a null ShowAc counts as
            // shown.
            sql = sql + " where ISNULL( AccMst.ShowAc,'Y') <> 'N'";
            // Opening and OpCrDr are in the grouping so that the signed opening, used outside any
            // aggregate, has one value per group.
            sql = sql + " group by ScheduleMst.Schedule,ScheduleMst.SubSchedule, AccMst.AccName, isnull(AccMst.Newgstno, 0), isnull(AccMst.AccCode,''),isnull(AccMst.Pan,''), ";
            sql = sql + " isnull(AcGrpMst.AcGrpName,''),isnull(AgentMst.AccName,''), isnull(AreaMst.AreaName,''), ";
            sql = sql + " isnull(CityMst.CityName,''),isnull(AccMst.PhoneNo,''), isnull(AccMst.MobNo,''),isnull(AccMst.Opening,0), ";
            sql = sql + "ISNULL(AccMst.OpCrdr,'DR'),isnull(AccMst.AccId,0) ";
            // Second branch: BalAmt is 0, and the debits and credits posted to the account between
            // FDate and TDate, both ends included, are summed separately.
            sql = sql + "Union All ";
            sql = sql + " select ScheduleMst.Schedule,ScheduleMst.SubSchedule, AccMst.AccName, isnull(AccMst.Newgstno, 0) GSTNo, ";
            sql = sql + " isnull(AccMst.Pan,'') Pan,isnull(AccMst.AccCode,'') AccCode, ";
            sql = sql + " isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AgentMst.AccName,'') AgentName,";
            sql = sql + " isnull(AreaMst.AreaName,'') AreaName, ";
            sql = sql + " isnull(CityMst.CityName,'') CityName,isnull(AccMst.PhoneNo,'') PhoneNo,isnull(AccMst.MobNo,'') MobNo, ";
            sql = sql + " 0 as BalAmt, ";
            sql = sql + " (sum(case when c.DrAcId = AccMst.AccId then c.Amount else 0 end)) as DrAmt, ";
            sql = sql + " (sum(case when c.CrAcId = AccMst.AccId then c.Amount else 0 end)) as CrAmt, ";
            sql = sql + " isnull(AccMst.AccId,0) AccId";
            sql = sql + " from (" + GlobalVars.gCurDatabase + ".dbo.AccMst left join ";
            sql = sql + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AccMst.AgentId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.ScheduleMst on ScheduleMst.ScheduleId = AccMst.ScheduleId ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.JournalMst c on ";
            sql = sql + " ( (c.DrAcId = AccMst.AccId or c.CrAcId = AccMst.AccId) and   convert(date,c.Date,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " and " + BaseClass.v2c(TDate.Tostring(), "D") + ") ) ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = c.RecordId and c.Code = 'SALE' ";
            sql = sql + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst SaleAgentMst on SaleAgentMst.AccId = SaleMst.AgentId ";
            sql = sql + " where ISNULL( AccMst.ShowAc,'Y') <> 'N'";
            sql = sql + " group by ScheduleMst.Schedule,ScheduleMst.SubSchedule, AccMst.AccName, isnull(AccMst.Newgstno, 0), isnull(AccMst.AccCode,''),isnull(AccMst.Pan,''), ";
            sql = sql + " isnull(AcGrpMst.AcGrpName,''), isnull(AgentMst.AccName,''), isnull(AreaMst.AreaName,''), isnull(CityMst.CityName,''), ";
            sql = sql + " isnull(AccMst.PhoneNo,''), isnull(AccMst.MobNo,''),ISNULL(AccMst.OpCrdr,'DR'),isnull(AccMst.AccId,0) ";
            sql = sql + ") as A ";
            // Both branches carry the same account columns, AccId included, so grouping on them
            // folds each account's two rows into one; the rows come out ordered by Schedule, then
            // AccName.
            sql = sql + " group by A.Schedule,A.SubSchedule,A.AccName,";
            sql = sql + "A.GSTNo,A.Pan, A.AccCode,A.AcGrpName,AgentName, A.AreaName,A.CityName,";
            sql = sql + "A.PhoneNo,A.MobNo,A.AccId ";
            sql = sql + " order by A.Schedule,A.AccName";
            DataTable dt = new DataTable();
            BaseClass.FillTable(dt, sql);


            // With no rows, nothing is looked up or sent remotely; the else branch only shows an
            // alert.
            if (dt.Rows.Count > 0)
            {

                //-------------------------------------Annexure Master-----------27012021 
                try
                {
                    {
                        using (DataTable dtaccfetch = new DataTable())
                        {
                            var EntryEmail = ""; var ComDBName = ""; var CompName = ""; string ComMainDBName = "";
                            // Looks up the current company in the common CompMst: the row whose
                            // DbName equals gCurDatabase and whose ExRCMCNo is not blank. ExRCMCNo
                            // then serves as the entry email that keys every remote table used
                            // below.
                            string strEntryEmail = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName  from " + GlobalVars.gComDatabase + ".dbo.CompMst  where isnull(Dbname,'') = '" + GlobalVars.gCurDatabase + "' and  isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase + "' ";
                            BaseClass.FillTable(dtaccfetch, strEntryEmail);

                            // With no such row, the else branch shows "Please check EntryEmail or
                            // DBName" and nothing is sent.
                            if (dtaccfetch.Rows.Count > 0)
                            {
                                EntryEmail = dtaccfetch.Rows[0]["ExRCMCNo"].ToString();
                                ComDBName = GlobalVars.gCurDatabase;
                                CompName = dtaccfetch.Rows[0]["CompName"].ToString();
                                ComMainDBName = GlobalVars.gComDatabase;

                                //---------------------------Connection to RCMC PHP DB-----------------------------
                                using (DataTable dtcomp = new DataTable())
                                {
                                    // Only the first matching remote compmst row is used; its
                                    // compid and entryemail key the annexuremst rows deleted and
                                    // inserted below.
                                    string cmptsqry = " Select * from compmst where entryemail = '" + EntryEmail + "'  and compyeardbname = '" + ComDBName + "' ";
                                    this.FillTablePHPSwift(dtcomp, cmptsqry);

                                    if (dtcomp.Rows.Count > 0)
                                    {
                                        int compid = dtcomp.Rows[0]["compid"].ToInt32();
                                        string entryemail = dtcomp.Rows[0]["entryemail"].ToString().Trim();
                                        string compname = dtcomp.Rows[0]["compname"].ToString();
                                        string compyeardbname = dtcomp.Rows[0]["compyeardbname"].ToString().Trim();
                                        string compmaindb = dtcomp.Rows[0]["compmaindb"].ToString();

                                        string cmpdbname = ComDBName.ToString().Trim().ToUpper();
                                        string ententryemail = EntryEmail.ToString().Trim().ToUpper();

                                        // Both sides are trimmed and upper-cased, so case and
                                        // surrounding spaces do not matter. When they still
                                        // differ, nothing is sent, no message is shown and
                                        // SuccessMsg gains nothing.
                                        if (ententryemail == entryemail.ToString().Trim().ToUpper() && cmpdbname == compyeardbname.ToString().Trim().ToUpper())
                                        {
                                            try
                                            {
                                                using (DataTable dtannedlt = new DataTable())
                                                {

                                                    // The delete runs only after a check finds at least
                                                    // one existing row for this entry email and compid.
                                                    // If ExecutePHPSwift reports that the delete failed,
                                                    // the method returns before any insert, so
                                                    // entryupdatemst and SuccessMsg stay as they were.
                                                    string StrAnnexure = " Select entryemail,compid from annexuremst where entryemail = '" + EntryEmail + "' and  compid = " + compid + " group by entryemail,compid";
                                                    this.FillTablePHPSwift(dtannedlt, StrAnnexure);
                                                    if (dtannedlt.Rows.Count > 0)
                                                    {
                                                        string StrDelAnxr = "Delete From annexuremst Where entryemail = '" + entryemail + "' and  compid = " + compid;
                                                        if (!this.ExecutePHPSwift(StrDelAnxr)) return;
                                                    }


                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An exception in the check or the delete is shown
                                                // and ends the method here; it never reaches the
                                                // outer catch and is not rethrown.
                                                MessageBox.Show(ex.Message);
                                                return;
                                            }
                                            // Each @ parameter is bound below to the DataTable
                                            // column of the same name, so the adapter takes the
                                            // values from each added row.
                                            string StrIRnAnnexure = " INSERT INTO annexuremst (EntryEmail,CompId,AccId,SubSchedule,AccName,AcGrpName,AgentName,GSTNo,PAN,CityName,AreaName,MobNo,OpDrAmt,OpCrAmt,DrAmt,CrAmt,ClDrAmt,ClCrAmt,CrDr,ClosingAmt) "
                                            + " VALUES (@EntryEmail,@CompId,@AccId,@SubSchedule,@AccName,@AcGrpName,@AgentName,@GSTNo,@PAN,@CityName,@AreaName,@MobNo,@OpDrAmt,@OpCrAmt,@DrAmt,@CrAmt,@ClDrAmt,@ClCrAmt,@CrDr,@ClosingAmt);";

                                            using (MySqlConnection cnn = new MySqlConnection(connString))
                                            {
                                                cnn.Open();
                                                // The transaction is committed only after da.Update
                                                // has handled every row; an exception before Commit
                                                // leaves it uncommitted and goes on to the outer
                                                // catch.
                                                MySqlTransaction batch = cnn.BeginTransaction();

                                                // Filling from annexuremst gives ds a table with
                                                // these columns and their types, which NewRow needs.
                                                // Any rows loaded here are Unchanged, so Update
                                                // sends only the rows added in the loop; after the
                                                // delete above, this fill normally loads none.
                                                MySqlDataAdapter mySqlDataAdapterqt = new MySqlDataAdapter(" Select EntryEmail,CompId,SubSchedule,AccName,AccId,AcGrpName,AgentName,GSTNo,PAN,CityName,AreaName,MobNo,OpDrAmt,OpCrAmt,DrAmt,CrAmt,ClDrAmt,ClCrAmt,CrDr,ClosingAmt from annexuremst where entryemail = @entryemail and  compid = @compid", cnn);
                                                mySqlDataAdapterqt.SelectCommand.Parameters.AddWithValue("@entryemail", entryemail);
                                                mySqlDataAdapterqt.SelectCommand.Parameters.AddWithValue("@compid", compid);
                                                DataSet ds = new DataSet();
                                                mySqlDataAdapterqt.Fill(ds, "annexuremst");

                                                var da = new MySqlDataAdapter();
                                                da.InsertCommand = new MySqlCommand(StrIRnAnnexure, cnn);
                                                da.InsertCommand.Parameters.Add("@EntryEmail", MySqlDbType.VarChar, 200, "EntryEmail");
                                                da.InsertCommand.Parameters.Add("@CompId", MySqlDbType.Int32, 10, "CompId");
                                                da.InsertCommand.Parameters.Add("@AccId", MySqlDbType.Int32, 10, "AccId");
                                                da.InsertCommand.Parameters.Add("@SubSchedule", MySqlDbType.VarChar, 200, "SubSchedule");
                                                da.InsertCommand.Parameters.Add("@AccName", MySqlDbType.VarChar, 200, "AccName");
                                                da.InsertCommand.Parameters.Add("@AcGrpName", MySqlDbType.VarChar, 200, "AcGrpName");
                                                da.InsertCommand.Parameters.Add("@AgentName", MySqlDbType.VarChar, 200, "AgentName");
                                                da.InsertCommand.Parameters.Add("@GSTNo", MySqlDbType.VarChar, 200, "GSTNo");
                                                da.InsertCommand.Parameters.Add("@PAN", MySqlDbType.VarChar, 200, "PAN");
                                                da.InsertCommand.Parameters.Add("@CityName", MySqlDbType.VarChar, 200, "CityName");
                                                da.InsertCommand.Parameters.Add("@AreaName", MySqlDbType.VarChar, 200, "AreaName");
                                                da.InsertCommand.Parameters.Add("@MobNo", MySqlDbType.VarChar, 200, "MobNo");
                                                da.InsertCommand.Parameters.Add("@OpDrAmt", MySqlDbType.Double, 10, "OpDrAmt");
                                                da.InsertCommand.Parameters.Add("@OpCrAmt", MySqlDbType.Double, 10, "OpCrAmt");
                                                da.InsertCommand.Parameters.Add("@DrAmt", MySqlDbType.Double, 10, "DrAmt");
                                                da.InsertCommand.Parameters.Add("@CrAmt", MySqlDbType.Double, 10, "CrAmt");
                                                da.InsertCommand.Parameters.Add("@ClDrAmt", MySqlDbType.Double, 10, "ClDrAmt");
                                                da.InsertCommand.Parameters.Add("@ClCrAmt", MySqlDbType.Double, 10, "ClCrAmt");
                                                da.InsertCommand.Parameters.Add("@CrDr", MySqlDbType.VarChar, 20, "CrDr");
                                                da.InsertCommand.Parameters.Add("@ClosingAmt", MySqlDbType.Double, 10, "ClosingAmt");

                                                // ADO.NET allows an UpdateBatchSize above 1 only
                                                // when the command's UpdatedRowSource is None or
                                                // OutputParameters; with the default, Both, Update
                                                // would throw.
                                                da.InsertCommand.UpdatedRowSource = UpdateRowSource.None;

                                                Stopwatch sw = new Stopwatch();
                                                sw.Start();
                                                double ClDrAmt = 0;
                                                double ClCrAmt = 0;
                                                double OpDrAmt = 0;
                                                double OpCrAmt = 0;

                                                // Each result row is split by sign into separate
                                                // debit and credit amounts. Example: a ClosingAmt of
                                                // -100 gives ClDrAmt 0 and ClCrAmt 100, and an
                                                // OpBalAmt of 600 gives OpDrAmt 600 and OpCrAmt 0. A
                                                // value of 0 takes the credit branch, where Math.Abs
                                                // leaves it at 0.
                                                for (int j = 0; j < dt.Rows.Count; j++)
                                                {
                                                    // Reset for each row so that an amount from the
                                                    // previous account cannot carry over into the branch
                                                    // not taken.
                                                    ClDrAmt = 0;
                                                    ClCrAmt = 0;
                                                    OpDrAmt = 0;
                                                    OpCrAmt = 0;
                                                    if (dt.Rows[j]["ClosingAmt"].ToDouble() > 0)
                                                    {
                                                        ClDrAmt = dt.Rows[j]["ClosingAmt"].ToDouble();
                                                    }
                                                    else
                                                    {
                                                        ClCrAmt = Math.Abs(dt.Rows[j]["ClosingAmt"].ToDouble());
                                                    }
                                                    if (dt.Rows[j]["OpBalAmt"].ToDouble() > 0)
                                                    {
                                                        OpDrAmt = dt.Rows[j]["OpBalAmt"].ToDouble();
                                                    }
                                                    else
                                                    {
                                                        OpCrAmt = Math.Abs(dt.Rows[j]["OpBalAmt"].ToDouble());
                                                    }
                                                    // Each new row gets this company's entryemail and
                                                    // compid; of the query's columns, Schedule,
                                                    // OpBalAmt, OpBCrDr, PhoneNo, LastRecAmt and
                                                    // LastRecDt are not copied into it.
                                                    DataRow dr = ds.Tables["annexuremst"].NewRow();
                                                    dr["EntryEmail"] = entryemail;
                                                    dr["CompId"] = compid;
                                                    dr["SubSchedule"] = dt.Rows[j]["SubSchedule"].Tostring();
                                                    dr["AccName"] = dt.Rows[j]["AccName"].Tostring();
                                                    dr["AccId"] = dt.Rows[j]["AccId"].Tostring();
                                                    dr["AcGrpName"] = dt.Rows[j]["AcGrpName"].Tostring();
                                                    dr["AgentName"] = dt.Rows[j]["AgentName"].Tostring();
                                                    dr["GSTNo"] = dt.Rows[j]["GSTNo"].Tostring();
                                                    dr["PAN"] = dt.Rows[j]["PAN"].Tostring();
                                                    dr["CityName"] = dt.Rows[j]["CityName"].Tostring();
                                                    dr["AreaName"] = dt.Rows[j]["AreaName"].Tostring();
                                                    dr["MobNo"] = dt.Rows[j]["MobNo"].Tostring();
                                                    dr["OpDrAmt"] = OpDrAmt.ToDouble();
                                                    dr["OpCrAmt"] = OpCrAmt.ToDouble();
                                                    dr["DrAmt"] = dt.Rows[j]["DrAmt"].ToDouble();
                                                    dr["CrAmt"] = dt.Rows[j]["CrAmt"].ToDouble();
                                                    dr["ClDrAmt"] = ClDrAmt.ToDouble();
                                                    dr["ClCrAmt"] = ClCrAmt.ToDouble();
                                                    dr["ClosingAmt"] = dt.Rows[j]["ClosingAmt"].ToDouble();
                                                    dr["CrDr"] = dt.Rows[j]["CrDr"].Tostring();
                                                    ds.Tables["annexuremst"].Rows.Add(dr);
                                                }

                                                // Update sends the added rows as inserts in groups
                                                // of up to 100; Commit follows only once every group
                                                // has gone through without an exception.
                                                da.UpdateBatchSize = 100;
                                                da.Update(ds, "annexuremst");
                                                batch.Commit();
                                                sw.Stop();
                                            }

                                            //-------------------Entry Email Update Date----------------
                                            using (DataTable dtqt = new DataTable())
                                            {
                                                // The stamp uses this machine's local clock, written
                                                // as yyyy-MM-dd HH:mm:ss text. The select decides
                                                // between updating the existing row for (entryemail,
                                                // reportname) and inserting a new one, so each pair
                                                // keeps a single row.
                                                DateTime ServerDateTime = DateTime.Now;
                                                string Format_Date = "yyyy-MM-dd HH:mm:ss";
                                                string ReportName = "annexuremst";

                                                string sqlentryemailqt = " Select * from entryupdatemst where entryemail = '" + EntryEmail + "'  and reportname = '" + ReportName + "' ";
                                                this.FillTablePHPSwift(dtqt, sqlentryemailqt);

                                                if (dtqt.Rows.Count > 0)
                                                {
                                                    string sqlUpdateentrydate = " Update entryupdatemst set entrydate = '" + ServerDateTime.ToString(Format_Date) + "'  where entryemail = '" + entryemail + "' and reportname = '" + ReportName + "' ";
                                                    this.ExecutePHPSwift(sqlUpdateentrydate);
                                                }
                                                else
                                                {
                                                    string sqlInsertntrydate = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values(" + BaseClass.v2c(entryemail, "C") + "," + BaseClass.v2c(ReportName, "C") + ",'" + ServerDateTime.ToString(Format_Date) + "' )";
                                                    this.ExecutePHPSwift(sqlInsertntrydate);
                                                }


                                            }
                                            // Reached only when the company matched and the batch
                                            // was committed; the message is added to SuccessMsg
                                            // rather than shown here.
                                            SuccessMsg += "Upload Ledger Data Successfully.\n\n";
                                        }
                                    }
                                }

                                //-------------------Connection to RCMC PHP DB end-----------------------------
                            }
                            else
                            {
                                MessageBox.Show("Please check EntryEmail or DBName", "Alert Message!");
                            }

                        }
                    }
                }
                catch (Exception ex1)
                {
                    // Shows the error, then rethrows it, so the failure leaves this method and the
                    // progress text below is not updated.
                    System.Windows.Forms.MessageBox.Show(ex1.Message, "Alert Message!");
                    throw;
                }
                //------------------------------------Annexure Master-------27012021


                this.txtProgBar.Text = "...Ledger Data Transferred...";
                // The text set above is also shown when CompMst had no row or the company did not
                // match remotely, so by itself it does not mean that anything was sent.
                this.txtProgBar.Refresh();


            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Record Not Found !!!", "Alert Message!");
            }
        }

        /// <summary>
        /// Works in two phases for the matched company. First it copies each remote non-Owner
        /// user's accpwd into WebAccPwd of the matching AccMst rows. Then it deletes those users
        /// and inserts one users row per active account in a single multi-row Insert. Without a
        /// company match, or without any active account, nothing remote is changed.
        /// </summary>
        private void TransferAccountMasterData()
        {
            this.txtProgBar.Text = "...Account Master Data Transfer...Please Wait...";
            this.txtProgBar.Refresh();
            ProgressBar1.Value = 0;

            //--------------------- Account Master start

            try
            {
                {
                    using (DataTable dtaccfetch = new DataTable())
                    {
                        var EntryEmail = ""; var ComDBName = ""; var CompName = ""; string ComMainDBName = "";
                        string strEntryEmail = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName  from " + GlobalVars.gComDatabase + ".dbo.CompMst  where isnull(Dbname,'') = '" + GlobalVars.gCurDatabase + "' and  isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase + "' ";
                        BaseClass.FillTable(dtaccfetch, strEntryEmail);

                        if (dtaccfetch.Rows.Count > 0)
                        {
                            EntryEmail = dtaccfetch.Rows[0]["ExRCMCNo"].ToString();
                            ComDBName = GlobalVars.gCurDatabase;
                            CompName = dtaccfetch.Rows[0]["CompName"].ToString();
                            ComMainDBName = GlobalVars.gComDatabase;
                            //---------------------------Connection to RCMC PHP DB-----------------------------
                            using (DataTable dtcomp = new DataTable())
                            {
                                string cmptsqry = " Select * from compmst where entryemail = '" + EntryEmail + "'  and compyeardbname = '" + ComDBName + "' ";
                                this.FillTablePHPSwift(dtcomp, cmptsqry);

                                if (dtcomp.Rows.Count > 0)
                                {
                                    int compid = dtcomp.Rows[0]["compid"].ToInt32();
                                    string entryemail = dtcomp.Rows[0]["entryemail"].ToString().Trim();
                                    string compname = dtcomp.Rows[0]["compname"].ToString();
                                    string compyeardbname = dtcomp.Rows[0]["compyeardbname"].ToString().Trim();
                                    string compmaindb = dtcomp.Rows[0]["compmaindb"].ToString();

                                    string cmpdbname = ComDBName.ToString().Trim().ToUpper();
                                    string ententryemail = EntryEmail.ToString().Trim().ToUpper();

                                    if (ententryemail == entryemail.ToString().Trim().ToUpper() && cmpdbname == compyeardbname.ToString().Trim().ToUpper())
                                    {
                                        //----------------Account Details
                                        string accsqlstr = " Select isnull(AccMst.AccName,'') AccName,isnull(AccMst.eMail,'') eMail, "
                                                    + " isnull(AccMst.AccType,'') AccType,isnull(AccMst.WebAccPwd,'') WebAccPwd, isnull(AccMst.AccCode,'') AccCode,isnull(AccMst.Refferance,'') Refferance, "
                                                    + " isnull(AccMst.ContactPerson,'') ContactPerson,isnull(AccMst.CategoryType,'') CategoryType,  "
                                                    + " isnull(AreaMst.AreaName,'') AreaName,  isnull(StateMst.StateName,'') StateName,  isnull(AccMst.BlockNo,'') Address, "
                                                    + " isnull(AccMst.Street,'') Street,  isnull(AccMst.LandMark,'') LandMark, isnull(AccMst.Pan,'') PAN, "
                                                    + " isnull(AccMst.PhoneNo,'') PhoneNo, "
                                                    + " isnull(AccMst.MobNo, '') Mobile, isnull(AccMst.GSTNo,'') GSTNo, isnull(AccMst.NewGstNo,'') NewGstNo,"
                                                    + " convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, isnull(AccMst.CSTNo,'') CSTNo, "
                                                    + " isnull(AccMst.AccId,0) AccId"
                                                    + " From " + GlobalVars.gCurDatabase + ".dbo.AccMst left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId"
                                                    + " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId"
                                                    + " Where isnull(AccMst.IsActive,'') = 'Y' ";
                                        // Only accounts whose IsActive is 'Y' are read; NewGstDate
                                        // is converted with style 3 to dd/mm/yy text, and missing
                                        // text fields become empty strings.
                                        DataTable dtacc = new DataTable(); BaseClass.FillTable(dtacc, accsqlstr);
                                        // With no active account, the method skips the password
                                        // copy, the delete and the insert, and SuccessMsg is left
                                        // as it was.
                                        if (dtacc.Rows.Count > 0)
                                        {
                                            try
                                            {
                                                //------Webpwd check-
                                                int AccId = 0; string users_pwd = "";
                                                // Password copy: this runs before the users rows are
                                                // deleted, so a password held only on the remote
                                                // side is first stored in WebAccPwd, where the
                                                // account query reads it.
                                                using (DataTable dtAcc = new DataTable())
                                                {
                                                    string sq = " Select users.accid,users.accpwd  From users where accrights <> 'Owner'  And entryemail = '" + entryemail + "'";
                                                    FillTablePHPSwift(dtAcc, sq);

                                                    if (dtAcc.Rows.Count > 0)
                                                    {
                                                        // For each user, its accid is looked up in the
                                                        // current AccMst. Only when that row's WebAccPwd
                                                        // differs from accpwd are both the current and the
                                                        // common AccMst rows updated, with the updates sent
                                                        // through BaseClass.FillTable. A user whose accid
                                                        // has no AccMst row is skipped.
                                                        foreach (DataRowView drAcc in dtAcc.DefaultView)
                                                        {
                                                            AccId = drAcc["accid"].ToInt32();
                                                            users_pwd = drAcc["accpwd"].ToString();
                                                            using (DataTable accmst_new = new DataTable())
                                                            {
                                                                string sq1 = " Select isnull(webaccpwd,'') webaccpwd from " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccId,0) = " + AccId.ToString();
                                                                BaseClass.FillTable(accmst_new, sq1);
                                                                if (accmst_new.Rows.Count > 0)
                                                                {
                                                                    string AccMast_accpwd = accmst_new.Rows[0]["webaccpwd"].Tostring();
                                                                    if (AccMast_accpwd != users_pwd)
                                                                    {
                                                                        using (DataTable upmaster = new DataTable())
                                                                        {
                                                                            string sq2 = " Update " + GlobalVars.gCurDatabase + ".dbo.AccMst set webaccpwd = " + BaseClass.v2c(users_pwd, "C") + "  where isnull(AccId,0) = " + AccId.ToString();
                                                                            BaseClass.FillTable(upmaster, sq2);
                                                                        }
                                                                        using (DataTable upmastersys = new DataTable())
                                                                        {
                                                                            string sq3 = " Update " + GlobalVars.gComDatabase + ".dbo.AccMst set webaccpwd = " + BaseClass.v2c(users_pwd, "C") + "  where isnull(AccId,0) = " + AccId.ToString();
                                                                            BaseClass.FillTable(upmastersys, sq3);
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }

                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An error in the password copy is shown and ends
                                                // the method before any users row is deleted.
                                                MessageBox.Show(ex.Message);
                                                return;
                                            }
                                            //--------------  Webpwd check-
                                            //------------- Account Delete other than Owner
                                            try
                                            {
                                                using (DataTable user = new DataTable())
                                                {

                                                    // Deletes every users row for this entry email
                                                    // except those whose accrights is 'Owner'. The rows
                                                    // inserted below carry 'Agent' or 'Client' in
                                                    // accrights, so each run removes what the previous
                                                    // run wrote. A failed delete returns before anything
                                                    // is inserted.
                                                    string users_qry = " Select * From users  where accrights <> 'Owner'  And entryemail = '" + entryemail + "'";
                                                    this.FillTablePHPSwift(user, users_qry);
                                                    if (user.Rows.Count > 0)
                                                    {
                                                        string StrDelUser = "Delete From users Where accrights <> 'Owner' and entryemail = '" + entryemail + "' ";
                                                        if (!this.ExecutePHPSwift(StrDelUser)) return;
                                                        // The AUTO_INCREMENT statement is sent in both
                                                        // branches, whether or not any rows were deleted.
                                                        string StrDelAI = "ALTER TABLE users AUTO_INCREMENT = 11";
                                                        this.ExecutePHPSwift(StrDelAI); //------------AUTOINCREMENT
                                                    }
                                                    else
                                                    {
                                                        //----- Auto Increment
                                                        string StrDelAI = "ALTER TABLE users AUTO_INCREMENT = 11";
                                                        this.ExecutePHPSwift(StrDelAI); //------------AUTOINCREMENT

                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An error here is shown and ends the method, so no
                                                // insert follows.
                                                MessageBox.Show(ex.Message);
                                                return;
                                            }
                                            //----------------- Account Delete other than Owner
                                            string gcCompExFileNo = GlobalVars.gcCompExFileNo.Tostring().ToUpper();
                                            int hidefield = 0;
                                            int taxon = 0;
                                            string sqlstr = "";

                                            // One multi-row Insert: the loop appends one bracketed
                                            // tuple and a comma per account, and the last comma is
                                            // removed before the statement is sent. Each tuple's
                                            // values must keep the column order listed here.
                                            sqlstr = "Insert into users(EntryName,EntryEmail,EntryPwd,Compdbname,Clientdbname,"
                                             + "Entryrights,Erepsaleos,Ereppurcos,Erepledger,Erepcoldaccwise,Erepcoldlotwise,Efrmsaleorder,Erepsaleorder,Efrmsaleinvoice,Erepsaleinvoice,"
                                             + "AccId,Accname,AccEmail,Accpwd,AreaName,StateName,Acctype,CategoryType,Accrights,"
                                             + "Arepsaleos,Areppurcos,Arepledger,Arepcoldaccwise,Arepcoldlotwise,Afrmsaleorder,Arepsaleorder,Afrmsaleinvoice,Arepsaleinvoice,hidefield,taxon)"
                                             + " Values ";

                                            // Runs the account query again, after the password
                                            // copy above, before the tuples are built from
                                            // dtacc.DefaultView.
                                            BaseClass.FillTable(dtacc, accsqlstr);
                                            foreach (DataRowView drAcc in dtacc.DefaultView)
                                            {
                                                int AccId = drAcc["AccId"].ToInt32();
                                                string AccDbName = "zenvovik_cymeza_" + GlobalVars.gComDatabase.Tostring();
                                                string Accname = drAcc["AccName"].Tostring();
                                                string AccEmail = drAcc["eMail"].Tostring();
                                                string DbPassword = "";
                                                // This value goes into Entryrights; the accrights
                                                // column, which the delete above tests, gets Accttyp
                                                // instead.
                                                string Accrights = "Owner";

                                                // An account without a WebAccPwd gets a random
                                                // password: 9 bytes from the cryptographic
                                                // generator, Base64-encoded to 12 characters with no
                                                // padding, since 9 bytes make exactly three 3-byte
                                                // groups. This password goes to users only and is
                                                // not written back to AccMst.
                                                string Accpwd = ""; if (drAcc["WebAccPwd"].Tostring() != "") { Accpwd = drAcc["WebAccPwd"].Tostring(); } else { byte[] aPwd = new byte[9]; using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create()) { rng.GetBytes(aPwd); } Accpwd = Convert.ToBase64String(aPwd); }
                                                string AreaName = drAcc["AreaName"].Tostring();
                                                string StateName = drAcc["StateName"].Tostring();
                                                string Accttyp = "";
                                                string AcctType = drAcc["AccType"].Tostring();
                                                string CategoryType = drAcc["CategoryType"].Tostring();
                                                // The match is exact on "AGENT" or "Agent", so
                                                // "agent" or any other text becomes Client; AccType
                                                // itself is sent unchanged as Acctype.
                                                if (AcctType == "AGENT" || AcctType == "Agent") { Accttyp = "Agent"; } else { Accttyp = "Client"; }
                                                // Column order: company name, entry email, the empty
                                                // entry password, the common database name,
                                                // AccDbName and "Owner" for the Entry fields, and
                                                // nine zeros for the Erep and Efrm flags. Then come
                                                // the account's id, name, email, password, area,
                                                // state, type and category, and Accttyp as
                                                // accrights. Last are 1, 1 and seven zeros for the
                                                // Arep and Afrm flags, then hidefield and taxon,
                                                // both 0.
                                                sqlstr = sqlstr + "(" + BaseClass.v2c(CompName, "C") + "," + BaseClass.v2c(entryemail, "C") + "," + BaseClass.v2c(DbPassword, "C") + "," + BaseClass.v2c(ComMainDBName, "C") + "," + BaseClass.v2c(AccDbName, "C") + ","
                                                + BaseClass.v2c(Accrights, "C") + "," + 0.ToString()
                                                + "," + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + ","
                                                + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + "," + AccId.ToString() + "," + BaseClass.v2c(Accname, "C") + ","
                                                + BaseClass.v2c(AccEmail, "C") + "," + BaseClass.v2c(Accpwd, "C") + "," + BaseClass.v2c(AreaName, "C") + "," + BaseClass.v2c(StateName, "C")
                                                + "," + BaseClass.v2c(AcctType, "C") + "," + BaseClass.v2c(CategoryType, "C") + "," + BaseClass.v2c(Accttyp, "C") + "," + 1.ToString() + "," + 1.ToString() + "," + 0.ToString()
                                                + "," + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + "," + hidefield.ToString() + "," + taxon.ToString() + "),";

                                            }

                                            string sqss = "";
                                            bool ss = false;

                                            // sqlstr always holds at least the column list, so
                                            // Remove always runs; with accounts present, it cuts
                                            // the comma after the last tuple.
                                            if (sqlstr != "")
                                            {
                                                sqss = sqlstr.Remove(sqlstr.Length - 1);
                                                // The whole insert is one statement. When
                                                // ExecutePHPSwift reports failure, the alert names
                                                // quote and backslash characters in account text,
                                                // and no entryupdatemst stamp is written.
                                                if (this.ExecutePHPSwift(sqss))
                                                {
                                                    ss = true;
                                                    //-------------------Entry Email Update Date----------------
                                                    using (DataTable dtqt = new DataTable())
                                                    {
                                                        // Same stamp as in TransferAnnexuer, under
                                                        // reportname "users".
                                                        DateTime ServerDateTime = DateTime.Now;
                                                        string Format_Date = "yyyy-MM-dd HH:mm:ss";
                                                        string ReportName = "users";

                                                        string sqlentryemailqt = " Select * from entryupdatemst where entryemail = '" + EntryEmail + "'  and reportname = '" + ReportName + "' ";
                                                        this.FillTablePHPSwift(dtqt, sqlentryemailqt);

                                                        if (dtqt.Rows.Count > 0)
                                                        {
                                                            string sqlUpdateentrydate = " Update entryupdatemst set entrydate = '" + ServerDateTime.ToString(Format_Date) + "'  where entryemail = '" + entryemail + "' and reportname = '" + ReportName + "' ";
                                                            this.ExecutePHPSwift(sqlUpdateentrydate);
                                                        }
                                                        else
                                                        {
                                                            string sqlInsertntrydate = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values(" + BaseClass.v2c(entryemail, "C") + "," + BaseClass.v2c(ReportName, "C") + ",'" + ServerDateTime.ToString(Format_Date) + "' )";
                                                            this.ExecutePHPSwift(sqlInsertntrydate);
                                                        }


                                                    }


                                                }
                                                else
                                                {
                                                    MessageBox.Show("This Special Characters not allowed in Account Master : \n\n Single quote, Double quote, Backslash", "Alert Message!");
                                                }
                                            }

                                            // ss is true only when the insert succeeded; otherwise
                                            // the error line is appended, so SuccessMsg gains one
                                            // line whenever active accounts were found and the
                                            // method got this far.
                                            if (ss == true)
                                            {
                                                SuccessMsg += "Upload Account Master Data Successfully.\n\n";
                                            }
                                            else
                                            {
                                                SuccessMsg += "Error in Account - entryupdatemst Master Data.\n\n";
                                            }
                                        }
                                        //---------------- Account Details

                                    }
                                }
                            }

                            //-------------------Connection to RCMC PHP DB end-----------------------------
                        }
                        else
                        {
                            MessageBox.Show("Please check EntryEmail or DBName.", "Alert Message!");
                        }

                    }
                }
            }
            catch (Exception ex1)
            {
                // Shown, then rethrown; exceptions caught by the inner handlers above end the
                // method without reaching this point.
                System.Windows.Forms.MessageBox.Show(ex1.Message, "Alert Message!");
                throw;
            }

            //-------------------- Account Master end

            this.txtProgBar.Text = "...Account Master Data Transferred...";
            // The text set above is shown after every path that does not throw, including those
            // where nothing was sent.
            this.txtProgBar.Refresh();


        }



    }
}
