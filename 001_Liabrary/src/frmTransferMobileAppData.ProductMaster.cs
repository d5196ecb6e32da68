/*
 * Copies the active items of the current year database into the itemmst table of a MySQL database,
 * which is reached through FillTablePHPSwift and ExecutePHPSwift. There are two variants, and they
 * differ in which local columns fill PackPer, RatePerUnit and Disc and in their outcome texts.
 * Each variant finds the company's email in the local CompMst, confirms a matching online compmst
 * row and takes its compid. It then reads the items, deletes that company's online items when
 * there are any, sends all items in one multi-row INSERT, and stamps the upload time in
 * entryupdatemst on success. Both append their outcome to the shared SuccessMsg and report
 * progress in txtProgBar. ToMySqlLiteral quotes the email, names and codes placed in the MySQL
 * statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;


namespace Liabrary
{
    public partial class frmTransferMobileAppData : BaseForm
    {
        /// <summary>
        /// Uploads the active items of the current year database to the online itemmst table for
        /// this company, replacing what was there, and then stamps the upload time.
        /// </summary>
        private void TransferProductMasterData_Strong()
        {
            txtProgBar.Text = "...Product Master Data Transfer...Please Wait...";
            // Refresh repaints the label at once, so the message appears before the blocking
            // database work starts.
            txtProgBar.Refresh();
            ProgressBar1.Value = 0;

            try
            {
                using (DataTable DtCom = new DataTable())
                {

                    // PHPEmail and EmailDB are the pair that must match one online compmst row.
                    // PHPEmail also keys the item existence check and the update-time lookup
                    // further down.
                    string PHPEmail = ""; string EmailDB = ""; string EmailCompName = string.Empty; string EmailMainDb = string.Empty;

                    // ExRCMCNo holds the email that keys this company in the online database. Only
                    // a company with a non-empty value whose DbName equals the current year
                    // database qualifies. With no match, nothing is uploaded and no outcome is
                    // added to SuccessMsg.
                    string UsqSQL = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName " +
                                    " from " + GlobalVars.gComDatabase + ".dbo.CompMst " +
                                    " where isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase + "' ";

                    // BaseClass.FillTable runs this against the local SQL Server. CompMst is read
                    // from the database named by GlobalVars.gComDatabase, and DbName is compared
                    // with GlobalVars.gCurDatabase.
                    BaseClass.FillTable(DtCom, UsqSQL);
                    if (DtCom.Rows.Count > 0)
                    {
                        // Only the first row counts. If several companies list this DbName with a
                        // non-empty ExRCMCNo, the rest are ignored.
                        PHPEmail = DtCom.Rows[0]["ExRCMCNo"].ToString();
                        // EmailDB takes GlobalVars.gCurDatabase itself rather than the DbName
                        // column. It is the name sent to the online compmst lookup and compared
                        // again below.
                        EmailDB = GlobalVars.gCurDatabase; EmailCompName = DtCom.Rows[0]["CompName"].ToString();
                        EmailMainDb = GlobalVars.gComDatabase;


                        using (DataTable DtTemp = new DataTable())
                        {
                            // Finds the online company by email and year database name. Both
                            // values go through ToMySqlLiteral so quotes in them cannot end the
                            // literal.
                            string sSQL = " Select * from compmst where entryemail = " + ToMySqlLiteral(PHPEmail) + "  and compyeardbname = " + ToMySqlLiteral(EmailDB) + " ";

                            // FillTablePHPSwift runs this on the MySQL side. If no online company
                            // has this email and year database name, the method goes straight to
                            // the finished progress text and adds nothing to SuccessMsg.
                            FillTablePHPSwift(DtTemp, sSQL);
                            if (DtTemp.Rows.Count > 0)
                            {
                                int EmailCompId = 0;
                                // compid stays 0 when the online value is missing or not positive,
                                // and 0 is then used to scope the delete and the insert.
                                if (DtTemp.Rows[0]["compid"].ToInt32() > 0) { EmailCompId = DtTemp.Rows[0]["compid"].ToInt32(); }

                                // Entryemail is the email as stored online, trimmed. It, and not
                                // PHPEmail, goes into every uploaded row, the delete and the
                                // update-time write.
                                string Entryemail = DtTemp.Rows[0]["entryemail"].ToString().Trim();
                                string compname = DtTemp.Rows[0]["compname"].ToString();
                                string compyeardbname = DtTemp.Rows[0]["compyeardbname"].ToString().Trim();
                                string CompMainDb = DtTemp.Rows[0]["compmaindb"].ToString();


                                // Example: a local year database named shopdata and an online
                                // compyeardbname of ShopData both become SHOPDATA, so the check
                                // below passes.
                                string CC1 = EmailDB.ToString().Trim().ToUpper();
                                string CC2 = PHPEmail.ToString().Trim().ToUpper();

                                // The online row must match both the email and the year database
                                // name after trimming and ignoring case. Otherwise nothing is
                                // deleted or uploaded.
                                if (CC2 == Entryemail.ToString().Trim().ToUpper() && CC1 == compyeardbname.ToString().Trim().ToUpper())
                                {

                                    // Only items with IsActive = 'Y' are sent. Left joins keep
                                    // items that have no group, unit or GST row, and isnull turns
                                    // those gaps into '' or 0.
                                    string UsqSQL3 = " Select isnull(ItemMst.ItemId,0) ItemId, isnull(ItemMst.ItemName,'') ItemName, isnull(ItemGrpMst.ItemGrpname,'') ItemGrpname, isnull(ItemMst.ItemCode,'') ItemCode, isnull(ItemMst.Mrp,0) Mrp, isnull(ItemMst.Cut,0) Cut, isnull(ItemMst.SaleRate, 0) RSaleRate, isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.Disc,0) Disc, isnull(GstMst.SGSTPer, 0) SGSTPer, isnull(GstMst.CGSTPer, 0) CGSTPer, isnull(GstMst.IGSTPer, 0) IGSTPer, isnull(UnitMst.UnitName,'') UnitName " +
                                                     " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                                                     " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                                                     " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst on UnitMst.UnitId = ItemMst.UnitId " +
                                                     " left join " + GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId " +
                                                     " Where isnull(ItemMst.IsActive,'') = 'Y' ";


                                    DataTable DtTemp3 = new DataTable();

                                    // DtTemp3 is filled from the local year database before
                                    // anything online is touched. If this query throws, the online
                                    // items are left unchanged.
                                    BaseClass.FillTable(DtTemp3, UsqSQL3);
                                    // With no active items, the existing online items are left in
                                    // place and no outcome is added to SuccessMsg.
                                    if (DtTemp3.Rows.Count > 0)
                                    {
                                        // An exception in the existence check or the delete is
                                        // caught here, shown, and ends the method. The outer catch
                                        // never sees it, nothing is added to SuccessMsg and the
                                        // finished progress text is not set.
                                        try
                                        {
                                            using (DataTable DtData = new DataTable())
                                            {

                                                // Grouping returns at most one row, which only tells
                                                // whether this email and compid already have items
                                                // online.
                                                string SQry = " Select entryemail,compid from itemmst where entryemail = " + ToMySqlLiteral(PHPEmail) + " and  compid = " + EmailCompId.ToString() + " group by entryemail,compid";

                                                // EmailCompId is appended as a bare number, so
                                                // compid needs no quoting, while the email goes
                                                // through ToMySqlLiteral.
                                                FillTablePHPSwift(DtData, SQry);
                                                // When the company has no items online yet, the
                                                // delete and the counter reset are skipped and the
                                                // insert runs on its own.
                                                if (DtData.Rows.Count > 0)
                                                {
                                                    // Deleting before the insert makes each upload
                                                    // replace the company's earlier items instead of
                                                    // adding to them. The delete uses the stored
                                                    // Entryemail while the check above uses PHPEmail;
                                                    // the two were already found equal after trimming
                                                    // and ignoring case.
                                                    string DSQry = "Delete From itemmst Where entryemail = " + ToMySqlLiteral(Entryemail) + " and compid = " + EmailCompId.ToString();
                                                    // A false result from the delete ends the method at
                                                    // once, before the insert, with no SuccessMsg entry
                                                    // and no finished progress text.
                                                    if (!ExecutePHPSwift(DSQry)) return;

                                                    // MySQL never sets AUTO_INCREMENT below the table's
                                                    // current highest id, so while other companies' rows
                                                    // remain this only lowers the counter to that
                                                    // maximum plus one. The item ids sent below are
                                                    // explicit local ItemIds, not generated ones.
                                                    string IRsql = "ALTER TABLE itemmst AUTO_INCREMENT = 1";

                                                    // The result of this ALTER TABLE is not checked, so
                                                    // a failure here does not stop the insert.
                                                    ExecutePHPSwift(IRsql);
                                                }
                                            }

                                        }
                                        catch (Exception ex1)
                                        {
                                            MessageBox.Show(ex1.Message);
                                            return;
                                        }


                                        string USQry = "";

                                        // All items go in one multi-row INSERT. The value order in
                                        // the loop must match this column list exactly. In this
                                        // method the local Cut value fills PackPer, and
                                        // RatePerUnit gets 0 for every row.
                                        USQry = "Insert into itemmst(ItemId,ItemName,ItemGrpname,ItemCode,Mrp,PackPer,RatePerUnit,SaleRate,WSaleRate,Disc,SGSTPer,CGSTPer,IGSTPer,UnitName,EntryEmail,CompId) Values ";

                                        // These hold the current row's clamped values. Each one
                                        // except v_RatePerUnit is set again on every pass, so
                                        // nothing carries over from the previous item.
                                        // v_RatePerUnit keeps its 0.
                                        double v_Mrp = 0;
                                        double v_RSaleRate = 0;
                                        double v_WSaleRate = 0;
                                        double v_Disc = 0;
                                        double v_SGSTPer = 0;
                                        double v_CGSTPer = 0;
                                        double v_IGSTPer = 0;
                                        double v_Cut = 0;
                                        double v_RatePerUnit = 0;
                                        string v_Unit = "PCS";

                                        // No sort or filter is set on DefaultView here. Rows are
                                        // therefore visited in the order the local query returned
                                        // them, and that order becomes the order of the VALUES
                                        // tuples.
                                        foreach (DataRowView dr1 in DtTemp3.DefaultView)
                                        {
                                            int ItemId = dr1["ItemId"].ToInt32();
                                            // Text values are trimmed and then quoted by
                                            // ToMySqlLiteral, so each arrives as a finished
                                            // literal. Numeric values are appended bare.
                                            string ItemName = ToMySqlLiteral(dr1["ItemName"].Tostring().Trim());
                                            string ItemCode = ToMySqlLiteral(dr1["ItemCode"].Tostring().Trim());

                                            // Negative or missing amounts are sent as 0. For
                                            // example, an Mrp of -5 uploads as 0, and 12.5 stays
                                            // 12.5.
                                            if (dr1["Mrp"].ToDouble() > 0) { v_Mrp = dr1["Mrp"].ToDouble(); } else { v_Mrp = 0; }
                                            if (dr1["RSaleRate"].ToDouble() > 0) { v_RSaleRate = dr1["RSaleRate"].ToDouble(); } else { v_RSaleRate = 0; }
                                            if (dr1["WSaleRate"].ToDouble() > 0) { v_WSaleRate = dr1["WSaleRate"].ToDouble(); } else { v_WSaleRate = 0; }
                                            if (dr1["Disc"].ToDouble() > 0) { v_Disc = dr1["Disc"].ToDouble(); } else { v_Disc = 0; }
                                            if (dr1["SGSTPer"].ToDouble() > 0) { v_SGSTPer = dr1["SGSTPer"].ToDouble(); } else { v_SGSTPer = 0; }
                                            if (dr1["CGSTPer"].ToDouble() > 0) { v_CGSTPer = dr1["CGSTPer"].ToDouble(); } else { v_CGSTPer = 0; }
                                            if (dr1["IGSTPer"].ToDouble() > 0) { v_IGSTPer = dr1["IGSTPer"].ToDouble(); } else { v_IGSTPer = 0; }
                                            if (dr1["Cut"].ToDouble() > 0) { v_Cut = dr1["Cut"].ToDouble(); } else { v_Cut = 0; }

                                            // When the unit join found no row, the query gives
                                            // UnitName as '', so the item uploads with an empty
                                            // UnitName. A non-blank name is trimmed before
                                            // quoting.
                                            if (dr1["UnitName"].ToString().Trim() != "") { v_Unit = dr1["UnitName"].Tostring().Trim(); } else { v_Unit = ""; }
                                            // ItemGrpname is built after the amounts but still
                                            // goes third in each tuple, matching its place in the
                                            // column list.
                                            string ItemGrpname = ToMySqlLiteral(dr1["ItemGrpname"].Tostring().Trim());

                                            // Each row ends with a comma. For example, two items
                                            // build "Values (..),(..)," and the final comma is
                                            // removed before execution.
                                            USQry = USQry + "(" + ItemId.ToString() + "," + ItemName + "," + ItemGrpname + "," + ItemCode + "," + v_Mrp.ToString() + "," + v_Cut.ToString() + "," + v_RatePerUnit.ToString() + "," + v_RSaleRate.ToString() + "," + v_WSaleRate.ToString()
                                            + "," + v_Disc.ToString() + "," + v_SGSTPer.ToString() + "," + v_CGSTPer.ToString() + "," + v_IGSTPer.ToString() + "," + ToMySqlLiteral(v_Unit) + "," + ToMySqlLiteral(Entryemail) + "," + EmailCompId.ToString() + "),";
                                        }

                                        string IRQry = "";
                                        // IsOK starts false and turns true only after a successful
                                        // insert, so every other route through this block adds the
                                        // error text.
                                        bool IsOK = false;

                                        if (USQry != "")
                                        {
                                            // Drops the trailing comma left by the last row.
                                            IRQry = USQry.Remove(USQry.Length - 1);

                                            // Only the result of this insert decides IsOK. When it
                                            // reports failure, the user gets the special-character
                                            // message and the upload time is left unchanged.
                                            if (ExecutePHPSwift(IRQry))
                                            {
                                                IsOK = true;
                                                using (DataTable DtData = new DataTable())
                                                {
                                                    // Local time, written as a MySQL DATETIME literal in
                                                    // the form yyyy-MM-dd HH:mm:ss.
                                                    DateTime myDateTime = DateTime.Now;
                                                    string sqlFormattedDate = "yyyy-MM-dd HH:mm:ss";
                                                    // The fixed key itemmst is used for both the lookup
                                                    // and the write. TransferProductMasterData_General
                                                    // uses the same key, so either variant stamps the
                                                    // same record.
                                                    string EReporttype = "itemmst";
                                                    // The last-upload time is kept as one record per
                                                    // email and report name "itemmst", not per compid.
                                                    // It is selected first, then updated or inserted.
                                                    string cSELSQry = " Select * from entryupdatemst where entryemail = " + ToMySqlLiteral(PHPEmail) + "  and reportname = " + ToMySqlLiteral(EReporttype) + " ";

                                                    FillTablePHPSwift(DtData, cSELSQry);
                                                    // Example: on the first successful upload for an
                                                    // email there is no record, so the insert branch
                                                    // adds one. Later uploads find that record and
                                                    // change only its entrydate.
                                                    if (DtData.Rows.Count > 0)
                                                    {
                                                        // The lookup above used PHPEmail, and this update
                                                        // filters on Entryemail. The two were matched only
                                                        // after trimming and ignoring case.
                                                        string cSQry = " Update entryupdatemst set entrydate = '" + myDateTime.ToString(sqlFormattedDate) + "'  where entryemail = " + ToMySqlLiteral(Entryemail) + " and reportname = " + ToMySqlLiteral(EReporttype) + " ";
                                                        ExecutePHPSwift(cSQry);
                                                    }
                                                    else
                                                    {
                                                        // The new record stores Entryemail, the email as
                                                        // found online, along with the report key and the
                                                        // local time.
                                                        string cSQry = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values(" + ToMySqlLiteral(Entryemail) + "," + ToMySqlLiteral(EReporttype) + ",'" + myDateTime.ToString(sqlFormattedDate) + "' )";
                                                        ExecutePHPSwift(cSQry);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // When earlier items existed, the delete above has
                                                // already run by the time this alert shows. The
                                                // company then has no items online until a later
                                                // upload succeeds.
                                                MessageBox.Show("This Special Characters not allowed in Product Master : " + "\n" + "\n" + " Single quote, Double quote, Backslash", "Alert Message!");
                                            }
                                        }

                                        // The outcome is added to SuccessMsg for the caller to
                                        // show. The result of the upload-time write does not
                                        // affect it.
                                        if (IsOK) { SuccessMsg += "Upload Items Master Data Successfully." + "\n" + "\n"; }
                                        else { SuccessMsg += "Error in Upload Items Master Data." + "\n" + "\n"; }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown to the user and then rethrown, so the caller still sees the failure. The
                // "Transferred" progress text is then never set.
                MessageBox.Show(ex.Message, "Alert Message!"); throw;
            }


            // Reached on every path that neither returns early nor throws, including paths that
            // upload nothing, such as no matching company or no active items.
            txtProgBar.Text = "...Product Master Data Transferred...";
            txtProgBar.Refresh();

        }

        /// <summary>
        /// Same flow as TransferProductMasterData_Strong, except that RatePerUnit and PackPer come
        /// from their own local columns and the discount comes from CreditDisc.
        /// </summary>
        private void TransferProductMasterData_General()
        {
            txtProgBar.Text = "...Product Master Data Transfer...Please Wait...";
            txtProgBar.Refresh();
            ProgressBar1.Value = 0;

            try
            {
                using (DataTable DtCom = new DataTable())
                {

                    string PHPEmail = ""; string EmailDB = ""; string EmailCompName = string.Empty; string EmailMainDb = string.Empty;

                    // Kept identical to the company lookup in TransferProductMasterData_Strong, so
                    // both variants upload for the same company and year database. A change to the
                    // matching rule belongs in both.
                    string UsqSQL = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName " +
                                    " from " + GlobalVars.gComDatabase + ".dbo.CompMst " +
                                    " where isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase + "' ";

                    BaseClass.FillTable(DtCom, UsqSQL);
                    if (DtCom.Rows.Count > 0)
                    {
                        PHPEmail = DtCom.Rows[0]["ExRCMCNo"].ToString();
                        EmailDB = GlobalVars.gCurDatabase; EmailCompName = DtCom.Rows[0]["CompName"].ToString();
                        EmailMainDb = GlobalVars.gComDatabase;


                        using (DataTable DtTemp = new DataTable())
                        {
                            // The online company is found by the same email and year database
                            // pair, and ToMySqlLiteral quotes both.
                            string sSQL = " Select * from compmst where entryemail = " + ToMySqlLiteral(PHPEmail) + "  and compyeardbname = " + ToMySqlLiteral(EmailDB) + " ";

                            FillTablePHPSwift(DtTemp, sSQL);
                            if (DtTemp.Rows.Count > 0)
                            {
                                int EmailCompId = 0;
                                // Example: an online compid of 7 gives EmailCompId 7, and then the
                                // delete and every uploaded row use compid 7. A compid of 0 or
                                // less leaves 0.
                                if (DtTemp.Rows[0]["compid"].ToInt32() > 0) { EmailCompId = DtTemp.Rows[0]["compid"].ToInt32(); }

                                string Entryemail = DtTemp.Rows[0]["entryemail"].ToString().Trim();
                                string compname = DtTemp.Rows[0]["compname"].ToString();
                                string compyeardbname = DtTemp.Rows[0]["compyeardbname"].ToString().Trim();
                                string CompMainDb = DtTemp.Rows[0]["compmaindb"].ToString();


                                string CC1 = EmailDB.ToString().Trim().ToUpper();
                                string CC2 = PHPEmail.ToString().Trim().ToUpper();

                                // Nothing online changes unless both the email and the year
                                // database name match after Trim and ToUpper, the same test as in
                                // the other variant.
                                if (CC2 == Entryemail.ToString().Trim().ToUpper() && CC1 == compyeardbname.ToString().Trim().ToUpper())
                                {

                                    // CreditDisc is aliased as Disc so the loop and the online
                                    // Disc column stay the same as in the other variant.
                                    string UsqSQL3 = " Select isnull(ItemMst.ItemId,0) ItemId, isnull(ItemMst.ItemName,'') ItemName, isnull(ItemGrpMst.ItemGrpname,'') ItemGrpname, isnull(ItemMst.ItemCode,'') ItemCode, isnull(ItemMst.RatePerUnit,0) RatePerUnit, isnull(ItemMst.Mrp,0) Mrp, isnull(ItemMst.PackPer,0) PackPer, isnull(ItemMst.SaleRate, 0) SaleRate, isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.CreditDisc,0) Disc, isnull(GstMst.SGSTPer, 0) SGSTPer, isnull(GstMst.CGSTPer, 0) CGSTPer, isnull(GstMst.IGSTPer, 0) IGSTPer, isnull(UnitMst.UnitName,'') UnitName " +
                                                     " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                                                     " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                                                     " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst on UnitMst.UnitId = ItemMst.UnitId " +
                                                     " left join " + GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId " +
                                                     " Where isnull(ItemMst.IsActive,'') = 'Y' ";


                                    DataTable DtTemp3 = new DataTable();

                                    // Unlike the other variant's query, this one reads RatePerUnit
                                    // and PackPer as columns of their own and has no Cut column.
                                    BaseClass.FillTable(DtTemp3, UsqSQL3);
                                    // With no active items, the method adds nothing to SuccessMsg
                                    // and leaves the company's online items as they are.
                                    if (DtTemp3.Rows.Count > 0)
                                    {
                                        // Errors in the existence check and the delete are shown
                                        // here and end the method. They bypass the outer catch,
                                        // the SuccessMsg entry and the finished text.
                                        try
                                        {
                                            using (DataTable DtData = new DataTable())
                                            {

                                                // Gives one row if this email and compid already
                                                // have items online, and none otherwise.
                                                string SQry = " Select entryemail,compid from itemmst where entryemail = " + ToMySqlLiteral(PHPEmail) + " and  compid = " + EmailCompId.ToString() + " group by entryemail,compid";

                                                FillTablePHPSwift(DtData, SQry);
                                                // Without earlier items online, the delete and the
                                                // counter reset are skipped.
                                                if (DtData.Rows.Count > 0)
                                                {
                                                    string DSQry = "Delete From itemmst Where entryemail = " + ToMySqlLiteral(Entryemail) + " and compid = " + EmailCompId.ToString();
                                                    // A false result from ExecutePHPSwift stops the
                                                    // method before the insert, and no outcome is
                                                    // recorded in SuccessMsg.
                                                    if (!ExecutePHPSwift(DSQry)) return;

                                                    string IRsql = "ALTER TABLE itemmst AUTO_INCREMENT = 1";

                                                    // The result is ignored, so the insert runs whether
                                                    // or not this ALTER TABLE succeeds.
                                                    ExecutePHPSwift(IRsql);
                                                }
                                            }

                                        }
                                        catch (Exception ex1)
                                        {
                                            MessageBox.Show(ex1.Message);
                                            return;
                                        }


                                        string USQry = "";

                                        // Same column list as the other variant. Here PackPer and
                                        // RatePerUnit receive the local PackPer and RatePerUnit
                                        // values instead of Cut and 0.
                                        USQry = "Insert into itemmst(ItemId,ItemName,ItemGrpname,ItemCode,Mrp,PackPer,RatePerUnit,SaleRate,WSaleRate,Disc,SGSTPer,CGSTPer,IGSTPer,UnitName,EntryEmail,CompId) Values ";

                                        // Each of these is reassigned on every pass, so no value
                                        // from the previous item reaches the next tuple.
                                        double v_Mrp = 0;
                                        double v_RSaleRate = 0;
                                        double v_WSaleRate = 0;
                                        double v_Disc = 0;
                                        double v_SGSTPer = 0;
                                        double v_CGSTPer = 0;
                                        double v_IGSTPer = 0;
                                        double v_PackPer = 0;
                                        double v_RatePerUnit = 0;
                                        string v_Unit = "PCS";

                                        // Rows are visited in DefaultView order with no sort set,
                                        // so the tuples follow the order in which the local query
                                        // returned them.
                                        foreach (DataRowView dr1 in DtTemp3.DefaultView)
                                        {
                                            int ItemId = dr1["ItemId"].ToInt32();
                                            string ItemName = ToMySqlLiteral(dr1["ItemName"].Tostring().Trim());
                                            string ItemGrpname = ToMySqlLiteral(dr1["ItemGrpname"].Tostring().Trim());
                                            string ItemCode = ToMySqlLiteral(dr1["ItemCode"].Tostring().Trim());

                                            // Same clamping as the others: a negative RatePerUnit
                                            // uploads as 0.
                                            if (dr1["RatePerUnit"].ToDouble() > 0) { v_RatePerUnit = dr1["RatePerUnit"].ToDouble(); } else { v_RatePerUnit = 0; }
                                            if (dr1["Mrp"].ToDouble() > 0) { v_Mrp = dr1["Mrp"].ToDouble(); } else { v_Mrp = 0; }
                                            // Example: a PackPer of 12 uploads as 12. A null
                                            // PackPer becomes 0 in the query and stays 0 here.
                                            if (dr1["PackPer"].ToDouble() > 0) { v_PackPer = dr1["PackPer"].ToDouble(); } else { v_PackPer = 0; }
                                            // The local SaleRate column fills v_RSaleRate, which
                                            // is sent in the online SaleRate position.
                                            if (dr1["SaleRate"].ToDouble() > 0) { v_RSaleRate = dr1["SaleRate"].ToDouble(); } else { v_RSaleRate = 0; }
                                            if (dr1["WSaleRate"].ToDouble() > 0) { v_WSaleRate = dr1["WSaleRate"].ToDouble(); } else { v_WSaleRate = 0; }
                                            // Because of the alias in the query, Disc here carries
                                            // the local CreditDisc value.
                                            if (dr1["Disc"].ToDouble() > 0) { v_Disc = dr1["Disc"].ToDouble(); } else { v_Disc = 0; }
                                            if (dr1["SGSTPer"].ToDouble() > 0) { v_SGSTPer = dr1["SGSTPer"].ToDouble(); } else { v_SGSTPer = 0; }
                                            if (dr1["CGSTPer"].ToDouble() > 0) { v_CGSTPer = dr1["CGSTPer"].ToDouble(); } else { v_CGSTPer = 0; }
                                            if (dr1["IGSTPer"].ToDouble() > 0) { v_IGSTPer = dr1["IGSTPer"].ToDouble(); } else { v_IGSTPer = 0; }

                                            // A blank UnitName uploads as ''. Otherwise the
                                            // trimmed name is sent.
                                            if (dr1["UnitName"].ToString().Trim() != "") { v_Unit = dr1["UnitName"].Tostring().Trim(); } else { v_Unit = ""; }


                                            // v_PackPer fills the sixth value and v_RatePerUnit
                                            // the seventh, lining up with PackPer and RatePerUnit
                                            // in the column list. Each tuple ends with "),".
                                            USQry = USQry + "(" + ItemId.ToString() + "," + ItemName + "," + ItemGrpname + "," + ItemCode + "," + v_Mrp.ToString() + "," + v_PackPer.ToString() + "," + v_RatePerUnit.ToString() + "," + v_RSaleRate.ToString() + "," + v_WSaleRate.ToString()
                                            + "," + v_Disc.ToString() + "," + v_SGSTPer.ToString() + "," + v_CGSTPer.ToString() + "," + v_IGSTPer.ToString() + "," + ToMySqlLiteral(v_Unit) + "," + ToMySqlLiteral(Entryemail) + "," + EmailCompId.ToString() + "),";
                                        }

                                        string IRQry = "";
                                        bool IsOK = false;

                                        if (USQry != "")
                                        {
                                            // Example: with items 1 and 2 the string ends in
                                            // (1,...),(2,...), and removing its last character
                                            // leaves (1,...),(2,...) ready to send.
                                            IRQry = USQry.Remove(USQry.Length - 1);

                                            // Only this insert's result sets IsOK. If it fails,
                                            // the special-character alert is shown and
                                            // entryupdatemst is not touched.
                                            if (ExecutePHPSwift(IRQry))
                                            {
                                                IsOK = true;
                                                using (DataTable DtData = new DataTable())
                                                {
                                                    DateTime myDateTime = DateTime.Now;
                                                    string sqlFormattedDate = "yyyy-MM-dd HH:mm:ss";
                                                    string EReporttype = "itemmst";
                                                    // Looked up by PHPEmail and the fixed key itemmst,
                                                    // while the update below filters on Entryemail.
                                                    string cSELSQry = " Select * from entryupdatemst where entryemail = " + ToMySqlLiteral(PHPEmail) + "  and reportname = " + ToMySqlLiteral(EReporttype) + " ";

                                                    FillTablePHPSwift(DtData, cSELSQry);
                                                    if (DtData.Rows.Count > 0)
                                                    {
                                                        // Sets entrydate to the local time written as
                                                        // yyyy-MM-dd HH:mm:ss. The result of the update is
                                                        // not checked.
                                                        string cSQry = " Update entryupdatemst set entrydate = '" + myDateTime.ToString(sqlFormattedDate) + "'  where entryemail = " + ToMySqlLiteral(Entryemail) + " and reportname = " + ToMySqlLiteral(EReporttype) + " ";
                                                        ExecutePHPSwift(cSQry);
                                                    }
                                                    else
                                                    {
                                                        // On the first upload for this email and key, a new
                                                        // record is added.
                                                        string cSQry = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values(" + ToMySqlLiteral(Entryemail) + "," + ToMySqlLiteral(EReporttype) + ",'" + myDateTime.ToString(sqlFormattedDate) + "' )";
                                                        ExecutePHPSwift(cSQry);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // When earlier items existed, they were deleted
                                                // before this point, so the company has none online
                                                // until a later upload succeeds.
                                                MessageBox.Show("This Special Characters not allowed in Product Master : " + "\n" + "\n" + " Single quote, Double quote, Backslash", "Alert Message!");
                                            }
                                        }

                                        // These texts name Product Master where the other variant
                                        // names Items Master. The upload-time write does not
                                        // affect which one is added.
                                        if (IsOK) { SuccessMsg += "Upload Product Master Data Successfully." + "\n" + "\n"; }
                                        else { SuccessMsg += "Error in Product Master Data." + "\n" + "\n"; }



                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown and the exception is rethrown to the caller, so the
                // finished progress text below is skipped.
                MessageBox.Show(ex.Message, "Alert Message!"); throw;
            }


            // Set on every path that does not return early or throw, even when nothing was
            // uploaded.
            txtProgBar.Text = "...Product Master Data Transferred...";
            txtProgBar.Refresh();

        }

        /// <summary>
        /// Wraps a value in single quotes after MySqlHelper.EscapeString, with null treated as
        /// empty. For example, 5' pipe becomes '5\' pipe', and null becomes ''.
        /// </summary>
        private static string ToMySqlLiteral(string value)
        {
            // The returned string already carries its surrounding quotes, so callers concatenate
            // it straight into the statement without adding their own.
            return "'" + MySqlHelper.EscapeString(value ?? string.Empty) + "'";
        }
    }
}
