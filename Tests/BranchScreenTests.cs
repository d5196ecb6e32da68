using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    /// <summary>
    /// The branch issue/receipt, production, insurance and clearing screens as frmMDI opens them,
    /// against the SQL Server stand-in, on a company database made by this build's DDL.
    /// </summary>
    [Collection("Branch screens")]
    public partial class BranchScreenTests : IClassFixture<BranchScreenTests.DropDatabases>
    {
        // Drops this class's databases when its tests are done.
        public class DropDatabases : IDisposable
        {
            public void Dispose()
            {
                if (!lCompanyReady)
                    return;
                BaseClass.ExecuteSQL("Drop Database " + ComDb + "Yr2025Id1");
                BaseClass.ExecuteSQL("Drop Database " + ComDb);
            }
        }

        const string ComDb = "BrchScrTest";
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        static readonly object SetupLock = new object();
        static bool lCompanyReady;
        static int nBranch, nGst, nParty, nOtherParty, nBook, nItem, nItem2, nTransport, nGrp, nProduct, nScreen;

        // Message boxes the screens showed (caption and text), answered by Answer.
        readonly List<string> Messages = new List<string>();
        Func<string, DialogResult> Answer = text => DialogResult.Yes;

        // How many rows a selection list picks (0: closes it with none, -1: all).
        int nPickRows = -1;

        static string Db => GlobalVars.gCurDatabase;

        // The common database and one company (CompId 1, year 2025-26, in Gujarat, no branch set)
        // with its database made by frmUpdateTables "C", and the masters the screens pick from.
        static void OpenTestCompany()
        {
            lock (SetupLock)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                if (!lCompanyReady)
                {
                    string cDbName = ComDb + "Yr2025Id1";
                    BaseClass.ExecuteSQL("Drop Database " + cDbName);
                    BaseClass.ExecuteSQL("Drop Database " + ComDb);
                    GENERAL.Program.CreateCommonTables();
                    BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.StateMst (StateName) Values ('GUJARAT')");
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
                    BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName,StateId) Values (1,'BRANCH TEST CO','20250401','20260331','" + cDbName + "',(Select max(StateId) from " + ComDb + ".dbo.StateMst))");
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
                    BaseClass.ExecuteSQL("Create Database " + cDbName);
                    GlobalVars.gCurDatabase = cDbName;
                    new frmUpdateTables("C").UpdateTables();
                    int nState = Insert("StateMst", "StateName", "'GUJARAT'");
                    int nOtherState = Insert("StateMst", "StateName", "'MAHARASHTRA'");
                    nBranch = Insert("BranchMst", "BranchName", "'SURAT'");
                    nGst = Insert("GstMst", "SGstPer,CGstPer,IGstPer,FDate,TDate", "9,9,18,'20170701','20991231'");
                    nParty = Insert("AccMst", "AccName,AccType,IsActive,StateId,NewGstNo,MobNo", "'BR PARTY','SALES','Y'," + nState + ",'24AAAAA0000A1Z5','9800000001'");
                    nOtherParty = Insert("AccMst", "AccName,AccType,IsActive,StateId", "'BR OUTSIDE','SALES','Y'," + nOtherState);
                    nBook = Insert("AccMst", "AccName,AccType,IsActive", "'BRANCH BOOK','SALES BOOK','Y'");
                    nItem = Insert("ItemMst", "ItemName,ItemCode,GstId,SaleRate,PurchRate", "'COTTON YARN','CY1'," + nGst + ",100,90");
                    nItem2 = Insert("ItemMst", "ItemName,ItemCode,GstId,SaleRate,PurchRate", "'POLY YARN','PY1'," + nGst + ",50,40");
                    nTransport = Insert("TransportMst", "TransportName", "'SHREE ROADLINES'");
                    nGrp = Insert("ItemGrpMst", "ItemGrpName", "'FINISHED'");
                    nProduct = Insert("ItemMst", "ItemName,ItemGrpId", "'DYED FABRIC'," + nGrp);
                    nScreen = Insert("ScreenMst", "ScreenName", "'MAIN GODOWN'");
                    BaseClass.ExecuteSQL("Update " + Db + ".dbo.ItemMst Set BasicRate = 4 Where ItemId = " + nItem);
                    BaseClass.ExecuteSQL("Update " + Db + ".dbo.ItemMst Set BasicRate = 6 Where ItemId = " + nItem2);
                    lCompanyReady = true;
                }
                GlobalVars.gnCompId = 1;
                GENERAL.Program.OpenCompany();
            }
        }

        // Answers every dialog the code under test shows (message boxes by Answer, their text kept
        // in Messages; selection lists by nPickRows).
        Timer StartAnswering() => ScreenTestHelpers.StartAnswering(Messages, t => Answer(t), () => nPickRows);


        static Transaction.Models.IssueMst.IssueDet IssueLine(int nSrNo, int nItemId, double nPcs, double nRate, double nDiscAmt, double nGstPer)
        {
            double nAmt = nPcs * nRate;
            double nGst = Math.Round((nAmt - nDiscAmt) * nGstPer / 100, 2);
            return new Transaction.Models.IssueMst.IssueDet { SrNo = nSrNo, ItemId = nItemId, Pcs = nPcs, Rate = nRate, Amt = nAmt, DiscAmt = nDiscAmt, VatAmt = nGst, GAmt = nAmt - nDiscAmt + nGst };
        }

        /// <summary>
        /// Branch issue (ISSU) from the menu: an issue of two lines, saved through the screen's
        /// service as its save does, is found through View's list with both lines in its grid
        /// and its header totals, printed, and the screen's Delete removes it with its lines.
        /// </summary>
        [Fact]
        public void BranchIssueFindDelete()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.IssueDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.IssueMst");
            var mst = new Transaction.Models.IssueMst.IssueMst { Entry = "ISSU", Code = "ISSU", SerialNo = 1, ChlDt = new DateTime(2025, 6, 10), BookId = nBook, AccId = nParty, ToBranchId = nBranch, BranchId = GlobalVars.gnBranchId };
            mst.IssueDet.Add(IssueLine(1, nItem, 10, 100, 0, 5));
            mst.IssueDet.Add(IssueLine(2, nItem2, 4, 50, 20, 5));
            new Transaction.Models.Services.IssueMstService().Create(mst);
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmBranchIssue", "ISSU", "mnuBranchIssue");
                nPickRows = 1;
                Click(frm, "btnView");
                Pump(500);
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                Assert.Equal(2, grd.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(nParty, Extension.ToInt32(Ctl<ComboBox>(frm, "cboAccId").SelectedValue));

                // The totals its lines give the header (UpdateValues, run after a line changes).
                typeof(Transaction.frmBranchIssue).GetMethod("UpdateValues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                var cur = (Transaction.Models.IssueMst.IssueMst)((BindingSource)typeof(frmNavigation).GetField("bindingSource", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(frm)).Current;
                Assert.Equal(1200d, cur.TAmt);
                Assert.Equal(20d, cur.TDiscAmt);
                Assert.Equal(59d, cur.TVatAmt);
                Assert.Equal(1239d, cur.NetAmt);

                string cPrinter = SetPrintTemplate("frmBranchIssue", "mnuBranchIssue", "IssueId", "ItemName", "ItemCode");
                Click(frm, "btnPrint");
                Pump(1000);
                Assert.Equal("COTTON YARN|CY1", PrintedText(cPrinter, "frmBranchIssue"));

                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select IssueId from " + Db + ".dbo.IssueMst").Rows.Count);
                Assert.Equal(0, Rows("Select IssueDetId from " + Db + ".dbo.IssueDet").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Branch receipt (RCVD) taking in the one line of an issue: deleting that only line (the
        /// grid takes no new lines in this mode) sets the header totals back to 0.
        /// </summary>
        [Fact]
        public void BranchReceiptOnlyLineDeletedClearsTotals()
        {
            OpenTestCompany();
            foreach (string cTable in new[] { "RcvdDet", "RcvdMst", "IssueDet", "IssueMst" })
                BaseClass.ExecuteSQL("Delete from " + Db + ".dbo." + cTable);
            var issue = new Transaction.Models.IssueMst.IssueMst { Entry = "ISSU", Code = "ISSU", SerialNo = 1, SerialDt = new DateTime(2025, 6, 10), ChlDt = new DateTime(2025, 6, 10), BookId = nBook, AccId = nParty, ToBranchId = nBranch, BranchId = GlobalVars.gnBranchId };
            issue.IssueDet.Add(IssueLine(1, nItem, 10, 100, 0, 18));
            new Transaction.Models.Services.IssueMstService().Create(issue);
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmBranchRec", "RCVD", "mnuBranchRec");
                Click(frm, "btnAdd");
                Type(frm, "txtSerialDt", "11/06/2025");
                Pick(frm, "cboBookId", nBook);
                Pick(frm, "cboAccId", nParty);
                nPickRows = -1;
                ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromOrdChl");
                cboFrom.Focus();
                cboFrom.Text = "ISSUE";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                Assert.Equal(1, grd.Rows.Count);
                var cur = (Transaction.Models.RcvdMst.RcvdMst)((BindingSource)typeof(frmNavigation).GetField("bindingSource", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(frm)).Current;
                Assert.Equal(1180d, cur.NetAmt);

                // The line deleted as the grid's Delete key does under .NET (it asks first).
                grd.CurrentCell = grd["ColPcs", 0];
                frm.GetType().GetMethod("grdPurc_UserDeletingRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { grd, new DataGridViewRowCancelEventArgs(grd.Rows[0]) });
                Pump(300);
                Assert.Equal(0, grd.Rows.Count);
                Assert.Equal(0d, cur.TAmt);
                Assert.Equal(0d, cur.NetAmt);
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
            foreach (string cTable in new[] { "IssueDet", "IssueMst" })
                BaseClass.ExecuteSQL("Delete from " + Db + ".dbo." + cTable);
        }

        /// <summary>
        /// Clearing job (JOBC) from the menu: a job is added and saved under its job number,
        /// found again, changed and printed; a second job under the same number gives the
        /// number message and is not saved; the job found again is deleted.
        /// </summary>
        [Fact]
        public void ClearingJobAddFindEditPrintDelete()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmClearingJob", "JOBC", "mnuJobDetail");
                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "10/06/2025");
                Type(frm, "txtInvNo", "J-101");
                Pick(frm, "cboAccId", nParty);
                Type(frm, "txtContainerNo", "MAWB77");
                Type(frm, "txtOrderNo", "COTTON BALES");
                Type(frm, "txtQty", "5");
                Type(frm, "txtNetAmt", "25000");
                Click(frm, "btnSave");

                DataTable job = Rows("Select SaleChlnId,InvNo,Entry,AccId,ContainerNo,OrderNo,NetAmt from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'");
                Assert.Equal(1, job.Rows.Count);
                int nId = Extension.ToInt32(job.Rows[0]["SaleChlnId"]);
                Assert.Equal("J-101", Extension.Tostring(job.Rows[0]["InvNo"]));
                Assert.Equal("SCHL", Extension.Tostring(job.Rows[0]["Entry"]));
                Assert.Equal(nParty, Extension.ToInt32(job.Rows[0]["AccId"]));
                Assert.Equal("COTTON BALES", Extension.Tostring(job.Rows[0]["OrderNo"]));
                Assert.Equal(25000d, Extension.ToDouble(job.Rows[0]["NetAmt"]));

                Click(frm, "btnAdd");
                Click(frm, "btnCancel");
                nPickRows = 1;
                Click(frm, "btnView");
                Assert.Equal("J-101", Ctl<TextBox>(frm, "txtInvNo").Text);
                Click(frm, "btnEdit");
                Type(frm, "txtRemarks", "INV 55");
                Click(frm, "btnSave");
                Assert.Equal("INV 55", Extension.Tostring(BaseClass.ExecScalar("Select Remarks from " + Db + ".dbo.SaleChlnMst where SaleChlnId = " + nId)));

                string cPrinter = SetPrintTemplate("frmClearingJob", "mnuJobDetail", "SaleChlnId", "InvNo", "OrderNo");
                Click(frm, "btnPrint");
                Pump(1000);
                Assert.Equal("J-101|COTTON BALES", PrintedText(cPrinter, "frmClearingJob"));

                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "11/06/2025");
                Type(frm, "txtInvNo", "J-101");
                Pick(frm, "cboAccId", nParty);
                Click(frm, "btnSave");
                Assert.Contains(Messages, m => m.Contains("This number alreay Exists"));
                Click(frm, "btnCancel");
                Assert.Equal(1, Rows("Select SaleChlnId from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'").Rows.Count);

                Click(frm, "btnView");
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select SaleChlnId from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Clearing job printed for a job delivered to another account than its customer: the
        /// delivery area, city, state and country are the delivery account's.
        /// </summary>
        [Fact]
        public void ClearingJobPrintsTheDeliveryAccountsPlace()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'");
            int nArea = Insert("AreaMst", "AreaName", "'RING ROAD'");
            int nCity = Insert("CityMst", "CityName", "'PUNE'");
            int nState = Insert("StateMst", "StateName", "'KARNATAKA'");
            int nCountry = Insert("CountryMst", "CountryName", "'NEPAL'");
            int nDelivery = Insert("AccMst", "AccName,AccType,IsActive,AreaId,CityId,StateId,CountryId", "'BR DELIVERY','SALES','Y'," + nArea + "," + nCity + "," + nState + "," + nCountry);
            Insert("SaleChlnMst", "Entry,Code,InvNo,ChlDt,Mode,AccId,DAccId,BranchId,OrderNo", "'SCHL','JOBC','J-301','20250610','Export'," + nParty + "," + nDelivery + ",0,'COTTON BALES'");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmClearingJob", "JOBC", "mnuJobDetail");
                Assert.Equal("J-301", Ctl<TextBox>(frm, "txtInvNo").Text);
                string cPrinter = SetPrintTemplate("frmClearingJob", "mnuJobDetail", "SaleChlnId", "DAccName", "DAreaName", "DCityName", "DStateName", "DCountryName");
                Click(frm, "btnPrint");
                Pump(1000);
                Assert.Equal("BR DELIVERY|RING ROAD|PUNE|KARNATAKA|NEPAL", PrintedText(cPrinter, "frmClearingJob"));
                frm.Close();
            }
            answering.Stop();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'");
        }

        /// <summary>
        /// Clearing job printed when its lines are billed on two invoices, the first line partly
        /// on each: each line prints once and the job's totals count each line once.
        /// </summary>
        [Fact]
        public void ClearingJobBilledOnTwoInvoicesPrintsEachLineOnce()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'");
            int nJob = Insert("SaleChlnMst", "Entry,Code,InvNo,ChlDt,Mode,AccId,BranchId", "'SCHL','JOBC','J-302','20250610','Export'," + nParty + ",0");
            BaseClass.ExecuteSQL("Insert into " + Db + ".dbo.SaleChlnDet (SaleChlnId,SrNo,ItemId,PCase,Amt) Values (" + nJob + ",1," + nItem + ",2,200),(" + nJob + ",2," + nItem2 + ",3,300)");
            int nLine1 = Extension.ToInt32(BaseClass.ExecScalar("Select min(SaleChlnDetId) from " + Db + ".dbo.SaleChlnDet where SaleChlnId = " + nJob));
            int nLine2 = Extension.ToInt32(BaseClass.ExecScalar("Select max(SaleChlnDetId) from " + Db + ".dbo.SaleChlnDet where SaleChlnId = " + nJob));
            int nSale1 = Insert("SaleMst", "Entry,Code,InvNo,BillNoStr", "'SALE','SALE',701,'B-701'");
            int nSale2 = Insert("SaleMst", "Entry,Code,InvNo,BillNoStr", "'SALE','SALE',702,'B-702'");
            BaseClass.ExecuteSQL("Insert into " + Db + ".dbo.SaleDet (SaleId,ItemId,PCase,SaleChlnDetId) Values (" + nSale1 + "," + nItem + ",1," + nLine1 + "),(" + nSale2 + "," + nItem + ",1," + nLine1 + "),(" + nSale2 + "," + nItem2 + ",3," + nLine2 + ")");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmClearingJob", "JOBC", "mnuJobDetail");
                string cPrinter = SetPrintTemplate("frmClearingJob", "mnuJobDetail", "SaleChlnId", "ItemName", "TotPCase", "TotAmt");
                Click(frm, "btnPrint");
                Pump(1000);
                using (var pck = new OfficeOpenXml.ExcelPackage(new FileInfo(Directory.GetFiles(cPrinter, "frmClearingJobTest_*").Single())))
                    Assert.Equal(new[] { "COTTON YARN|5|500", "POLY YARN|5|500" }, Enumerable.Range(1, pck.Workbook.Worksheets[1].Dimension.End.Row).Select(r => string.Join("|", Enumerable.Range(1, 3).Select(c => Extension.Tostring(pck.Workbook.Worksheets[1].Cells[r, c].Value)))).ToArray());
                frm.Close();
            }
            answering.Stop();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleDet where SaleId in (" + nSale1 + "," + nSale2 + ")");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleMst where SaleId in (" + nSale1 + "," + nSale2 + ")");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnDet where SaleChlnId = " + nJob);
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'");
        }

        /// <summary>
        /// Clearing job opened with the OPEN parameter (job opening): the screen lists and shows
        /// the opening jobs, not the year's jobs (JOBC).
        /// </summary>
        [Fact]
        public void ClearingJobOpeningListsOpeningJobs()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst where Code in ('JOBC','OPEN')");
            Insert("SaleChlnMst", "Entry,Code,InvNo,ChlDt,Mode,AccId,BranchId", "'SCHL','OPEN','OP-1','20250310','Export'," + nParty + ",0");
            Insert("SaleChlnMst", "Entry,Code,InvNo,ChlDt,Mode,AccId,BranchId", "'SCHL','JOBC','J-401','20250610','Export'," + nParty + ",0");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmClearingJob", "OPEN", "mnuJobDetail");
                Assert.Equal("Job Opening", frm.Text);
                Assert.Equal("OP-1", Ctl<TextBox>(frm, "txtInvNo").Text);
                var list = (DataTable)frm.GetType().GetField("TblSaleChlnMst", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                Assert.Equal(new[] { "OP-1" }, list.AsEnumerable().Select(r => Extension.Tostring(r["JobNo"])).ToArray());
                frm.Close();
            }
            answering.Stop();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst where Code in ('JOBC','OPEN')");
        }

        // No clearing jobs or invoices, and the branch's two export charge heads (the company open).
        static void ClearingHeads()
        {
            OpenTestCompany();
            foreach (string cTable in new[] { "SaleDet", "SaleMst", "PartyItemMst" })
                BaseClass.ExecuteSQL("Delete from " + Db + ".dbo." + cTable);
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC'");
            foreach (int n in new[] { nItem, nItem2 })
                Insert("PartyItemMst", "Entry,Code,ItemId,BranchId", "'HEAD','EHED'," + n + ",0");
        }

        /// <summary>
        /// Clearing invoice (menu code JOBI) from the menu: picking a clearing job fills the
        /// invoice from it and its lines from the branch's charge heads at the party's rate for
        /// the job's risk (B: the second rate); GST goes as SGST and CGST to a party in the
        /// branch's state and as IGST to one outside it; the net is rounded to the rupee with the
        /// difference kept as round-off; saved, found again, a line's amount changed (its GST
        /// worked out again, split the same way) and deleted. Once: an invoice without a job gives
        /// the job message and saves nothing; the invoice prints; the job it was made from can no
        /// longer be changed or deleted.
        /// </summary>
        [Theory]
        [InlineData(false, 90d, 0d, 1717d, 0.1)]
        [InlineData(true, 0d, 180d, 1717d, 0.1)]
        public void ClearingInvoiceFromJob(bool lOtherState, double nSGst1, double nIGst1, double nNetAmt, double nRndOff)
        {
            ClearingHeads();
            int nBillTo = lOtherState ? nOtherParty : nParty;
            Insert("PartyItemMst", "AccId,Code,ItemId,DiscPer,DiscPer1", nBillTo + ",'EHED'," + nItem + ",900,1000");
            Insert("PartyItemMst", "AccId,Code,ItemId,DiscPer,DiscPer1", nBillTo + ",'EHED'," + nItem2 + ",400,455");
            int nJob = Insert("SaleChlnMst", "Entry,Code,InvNo,ChlDt,Mode,AccId,OwnerRisk,BranchId,ERIRNo,OrderNo,NetAmt",
                "'SCHL','JOBC','201','20250610','Export'," + nBillTo + ",'B',0,'','COTTON BALES',25000");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmClearingInvoice", "JOBI", "mnuJobInvoice");
                if (!lOtherState)
                {
                    Click(frm, "btnAdd");
                    Type(frm, "txtInvDt", "12/06/2025");
                    Click(frm, "btnSave");
                    Assert.Contains(Messages, m => m.Contains("Job no cannot be Blank"));
                    Click(frm, "btnCancel");
                    Assert.Equal(0, Rows("Select SaleId from " + Db + ".dbo.SaleMst").Rows.Count);
                }
                Click(frm, "btnAdd");
                Pick(frm, "cboSaleChlnId", nJob);
                Pump(300);
                Type(frm, "txtInvDt", "12/06/2025");
                Click(frm, "btnSave");

                DataTable inv = Rows("Select SaleId,Entry,Code,InvNo,SaleChlnId,AccId,TSGstAmt,TCGstAmt,TIGstAmt,TGAmt,NetAmt,RndOff from " + Db + ".dbo.SaleMst");
                Assert.Equal(1, inv.Rows.Count);
                int nId = Extension.ToInt32(inv.Rows[0]["SaleId"]);
                Assert.Equal("SALE", Extension.Tostring(inv.Rows[0]["Entry"]));
                Assert.Equal("JOBI", Extension.Tostring(inv.Rows[0]["Code"]));
                Assert.Equal(1, Extension.ToInt32(inv.Rows[0]["InvNo"]));
                Assert.Equal(nJob, Extension.ToInt32(inv.Rows[0]["SaleChlnId"]));
                Assert.Equal(nBillTo, Extension.ToInt32(inv.Rows[0]["AccId"]));
                Assert.Equal(nNetAmt, Extension.ToDouble(inv.Rows[0]["NetAmt"]));
                Assert.Equal(nRndOff, Math.Round(Extension.ToDouble(inv.Rows[0]["RndOff"]), 2));
                DataTable lines = Rows("Select ItemId,Amt,SGstAmt,CGstAmt,IGstAmt,GAmt from " + Db + ".dbo.SaleDet where SaleId = " + nId + " order by SrNo");
                Assert.Equal(new[] { nItem, nItem2 }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])).ToArray());
                Assert.Equal(1000d, Extension.ToDouble(lines.Rows[0]["Amt"]));
                Assert.Equal(nSGst1, Extension.ToDouble(lines.Rows[0]["SGstAmt"]));
                Assert.Equal(nSGst1, Extension.ToDouble(lines.Rows[0]["CGstAmt"]));
                Assert.Equal(nIGst1, Extension.ToDouble(lines.Rows[0]["IGstAmt"]));
                Assert.Equal(1180d, Extension.ToDouble(lines.Rows[0]["GAmt"]));
                Assert.Equal(536.9, Extension.ToDouble(lines.Rows[1]["GAmt"]));

                Click(frm, "btnAdd");
                Click(frm, "btnCancel");
                nPickRows = 1;
                Click(frm, "btnView");
                Assert.Equal(1, Extension.ToInt32(Ctl<TextBox>(frm, "txtInvNo").Text));
                // A line's amount changed: its GST worked out again, split as before, and the net.
                Click(frm, "btnEdit");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                GridType(grd, 0, "colAmt", 2000);
                Click(frm, "btnSave");
                lines = Rows("Select ItemId,Amt,SGstAmt,CGstAmt,IGstAmt,GAmt from " + Db + ".dbo.SaleDet where SaleId = " + nId + " order by SrNo");
                Assert.Equal(2000d, Extension.ToDouble(lines.Rows[0]["Amt"]));
                Assert.Equal(2 * nSGst1, Extension.ToDouble(lines.Rows[0]["CGstAmt"]));
                Assert.Equal(2 * nIGst1, Extension.ToDouble(lines.Rows[0]["IGstAmt"]));
                Assert.Equal(2897d, Extension.ToDouble(BaseClass.ExecScalar("Select NetAmt from " + Db + ".dbo.SaleMst where SaleId = " + nId)));

                if (!lOtherState)
                {
                    string cPrinter = SetPrintTemplate("frmClearingInvoice", "mnuJobInvoice", "SaleId", "BillNo", "JobNo", "Amount");
                    Click(frm, "btnPrint");
                    Pump(1000);
                    Assert.Equal("1|201|2000", PrintedText(cPrinter, "frmClearingInvoice"));

                    // The job an invoice was made from may no longer be changed or deleted.
                    Form job = OpenFromMenu(mdi, "Transaction.frmClearingJob", "JOBC", "mnuJobDetail");
                    Click(job, "btnView");
                    Click(job, "btnEdit");
                    Click(job, "btnDelete");
                    Assert.Contains(Messages, m => m.Contains("This job Linked with Invoice No.1\nModification  not possible"));
                    Assert.Contains(Messages, m => m.Contains("This job Linked with Invoice No.1\nDeletion  not possible"));
                    Assert.Equal(1, Rows("Select SaleChlnId from " + Db + ".dbo.SaleChlnMst where SaleChlnId = " + nJob).Rows.Count);
                    job.Close();
                }
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select SaleId from " + Db + ".dbo.SaleMst").Rows.Count);
                Assert.Equal(0, Rows("Select SaleDetId from " + Db + ".dbo.SaleDet").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Insurance entry (INSE) from the menu: picking the insurer fills the policy and its
        /// opening balance (the cover amount while no entry exists); the sale invoices of the
        /// period are taken in as lines, and the balance left is the opening balance less their
        /// gross; saved, found again, its deduction percent changed (the deduction and the
        /// balance rounded to the rupee), printed and deleted with its lines. Leaving the insurer
        /// blank gives its message.
        /// </summary>
        [Fact]
        public void InsuranceEntryFromInvoices()
        {
            OpenTestCompany();
            foreach (string cTable in new[] { "SaleDet", "SaleMst", "LRLoadDet", "LRLoadMst", "InsCompMst" })
                BaseClass.ExecuteSQL("Delete from " + Db + ".dbo." + cTable);
            int nIns = Insert("InsCompMst", "InsCompName,PolicyName,PolicyNo,Amount,date,enddate,DeductionPer", "'NEW INDIA','marine','p-9',100000,'20250401','20260331',0");
            int nSale1 = Insert("SaleMst", "Entry,Code,InvNo,InvDt,AccId,TGAmt,NetAmt", "'SALE','SALE',1,'20250610'," + nParty + ",1180,1180");
            int nSale2 = Insert("SaleMst", "Entry,Code,InvNo,InvDt,AccId,TGAmt,NetAmt", "'SALE','SALE',2,'20250612'," + nParty + ",536.9,537");
            Insert("SaleMst", "Entry,Code,InvNo,InvDt,AccId,TGAmt,NetAmt", "'SALE','SALE',3,'20250710'," + nParty + ",999,999");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmInsuranceEntry", "INSE", "mnuInsuranceEntry");
                Click(frm, "btnAdd");
                ComboBox cboIns = Ctl<ComboBox>(frm, "cboInsCompId");
                cboIns.Focus();
                Pump(50);
                cboIns.SelectedIndex = -1;
                cboIns.Text = "";
                frm.SelectNextControl(cboIns, true, true, true, true);
                Pump(100);
                Assert.Contains(Messages, m => m.Contains("Ins.Name should not be blank"));

                Pick(frm, "cboInsCompId", nIns);
                Assert.Equal("P-9", Ctl<TextBox>(frm, "txtPolicyNo").Text);
                Type(frm, "txtChlDt", "30/06/2025");
                Type(frm, "txtStartDate", "01/06/2025");
                Type(frm, "txtEndDate", "30/06/2025");
                nPickRows = -1;
                ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromChl");
                cboFrom.Focus();
                cboFrom.Text = "Invoice";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                Click(frm, "btnSave");

                DataTable ins = Rows("Select LRLoadId,ChlNo,Entry,Code,InsCompId,PolicyNo,InsBalAmt,GrossAmt,BalAmt from " + Db + ".dbo.LRLoadMst");
                Assert.Equal(1, ins.Rows.Count);
                int nId = Extension.ToInt32(ins.Rows[0]["LRLoadId"]);
                Assert.Equal("INSE", Extension.Tostring(ins.Rows[0]["Entry"]));
                Assert.Equal(1, Extension.ToInt32(ins.Rows[0]["ChlNo"]));
                Assert.Equal(nIns, Extension.ToInt32(ins.Rows[0]["InsCompId"]));
                Assert.Equal(100000d, Extension.ToDouble(ins.Rows[0]["InsBalAmt"]));
                Assert.Equal(1716.9, Extension.ToDouble(ins.Rows[0]["GrossAmt"]));
                Assert.Equal(98283d, Extension.ToDouble(ins.Rows[0]["BalAmt"]));
                Assert.Equal(new[] { nSale1, nSale2 }, Rows("Select SaleId from " + Db + ".dbo.LRLoadDet where LRLoadId = " + nId + " order by SaleId").AsEnumerable().Select(r => Extension.ToInt32(r["SaleId"])).ToArray());

                Click(frm, "btnAdd");
                Click(frm, "btnCancel");
                nPickRows = 1;
                Click(frm, "btnView");
                Assert.Equal(1, Extension.ToInt32(Ctl<TextBox>(frm, "txtChlNo").Text));
                // The deduction: its percent of the gross, rounded to the rupee (17.169 -> 17),
                // comes off the balance, which is rounded to the rupee (98266.1 -> 98266).
                Click(frm, "btnEdit");
                Type(frm, "txtLessPer", "1");
                Click(frm, "btnSave");
                ins = Rows("Select LessAmt,BalAmt from " + Db + ".dbo.LRLoadMst");
                Assert.Equal(17d, Extension.ToDouble(ins.Rows[0]["LessAmt"]));
                Assert.Equal(98266d, Extension.ToDouble(ins.Rows[0]["BalAmt"]));
                Assert.Equal(2, Rows("Select LRLoadDetId from " + Db + ".dbo.LRLoadDet where LRLoadId = " + nId).Rows.Count);

                string cPrinter = SetPrintTemplate("frmInsuranceEntry", "mnuInsuranceEntry", "LRLoadId", "SerialNo", "PolicyNo", "GrossAmt");
                Click(frm, "btnPrint");
                Pump(1000);
                Assert.Equal("1|p-9|1716.9", PrintedText(cPrinter, "frmInsuranceEntry"));

                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select LRLoadId from " + Db + ".dbo.LRLoadMst").Rows.Count);
                Assert.Equal(0, Rows("Select LRLoadDetId from " + Db + ".dbo.LRLoadDet").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        // Puts a value in a grid cell as a user's entry does: the cell made current, its value
        // set, and the cell left (its CellValidated handler runs).
        static void TypeCell(DataGridView grd, string cColumn, int nRow, object oValue)
        {
            grd.Focus();
            grd.CurrentCell = grd[cColumn, nRow];
            grd.CurrentCell.Value = oValue;
            grd.CurrentCell = grd[grd.Columns[cColumn].Index == 0 ? 1 : 0, nRow];
            Pump(50);
        }

        /// <summary>
        /// Production (PROD) from the menu: a production of two consumed items is added through
        /// the grid, saved with its number and lines; a second under the same number gives the
        /// number message; the first found again, a line changed, printed (the total consumed)
        /// and deleted with its lines.
        /// </summary>
        [Fact]
        public void ProductionAddFindEditPrintDelete()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.ProdDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.ProdMst");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmProdMst", "PROD", "mnuProdMst");
                Click(frm, "btnAdd");
                Type(frm, "txtSerialDt", "10/06/2025");
                Pick(frm, "cboItemGrpId", nGrp);
                Pick(frm, "cboItemId", nProduct);
                Type(frm, "txtNetQty", "250");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurcChln");
                TypeCell(grd, "colItemId", 0, nItem);
                TypeCell(grd, "ColQty", 0, 10d);
                TypeCell(grd, "ColScreenId", 0, nScreen);
                // The second line: Mono's grid cannot take entry on its new row, so the line is
                // added to the lines' source as that row would.
                ((BindingSource)frm.GetType().GetField("bindingSourceDet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).AddNew();
                Pump(50);
                TypeCell(grd, "colItemId", 1, nItem2);
                TypeCell(grd, "ColQty", 1, 15d);
                TypeCell(grd, "ColSrNo", 1, 2);
                Click(frm, "btnSave");

                DataTable prod = Rows("Select ProdId,SerialNo,Entry,Code,ItemId,NetQty from " + Db + ".dbo.ProdMst");
                Assert.Equal(1, prod.Rows.Count);
                int nId = Extension.ToInt32(prod.Rows[0]["ProdId"]);
                Assert.Equal(1, Extension.ToInt32(prod.Rows[0]["SerialNo"]));
                Assert.Equal("PROD", Extension.Tostring(prod.Rows[0]["Entry"]));
                Assert.Equal(nProduct, Extension.ToInt32(prod.Rows[0]["ItemId"]));
                Assert.Equal(250d, Extension.ToDouble(prod.Rows[0]["NetQty"]));
                string cLines = "Select ItemId,Qty,ProdPer from " + Db + ".dbo.ProdDet where ProdId = " + nId + " order by ItemId";
                Assert.Equal(new[] { nItem + ":10", nItem2 + ":15" }, Rows(cLines).AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"]) + ":" + Extension.ToDouble(r["Qty"])).ToArray());

                // A second production under the same number is refused (nothing saved), then the
                // first found again through View's list, a line changed.
                Click(frm, "btnAdd");
                Type(frm, "txtSerialNo", "1");
                Assert.Contains(Messages, m => m.Contains("Same Serial No alreay exists"));
                Ctl<ComboBox>(frm, "cboItemGrpId").SelectedIndex = -1;
                Pick(frm, "cboItemId", nItem);
                Click(frm, "btnCancel");
                Assert.Equal(1, Rows("Select ProdId from " + Db + ".dbo.ProdMst").Rows.Count);
                nPickRows = 1;
                Click(frm, "btnView");
                Assert.Equal(1, Extension.ToInt32(Ctl<TextBox>(frm, "txtSerialNo").Text));
                Click(frm, "btnEdit");
                TypeCell(grd, "ColQty", 1, 20d);
                TypeCell(grd, "ColScreenId", 1, nScreen);
                Click(frm, "btnSave");
                Assert.Equal(nProduct, Extension.ToInt32(Rows("Select ItemId from " + Db + ".dbo.ProdMst").Rows[0]["ItemId"]));
                Assert.Equal(new[] { nItem + ":10", nItem2 + ":20" }, Rows(cLines).AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"]) + ":" + Extension.ToDouble(r["Qty"])).ToArray());

                string cPrinter = SetPrintTemplate("frmProdMst", "mnuProdMst", "ProdId", "SerialNo", "Product", "TotQty");
                Click(frm, "btnPrint");
                Pump(1000);
                Assert.StartsWith("1|DYED FABRIC|30", PrintedText(cPrinter, "frmProdMst"));

                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select ProdId from " + Db + ".dbo.ProdMst").Rows.Count);
                Assert.Equal(0, Rows("Select ProdDetId from " + Db + ".dbo.ProdDet").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Each screen opens from its item in frmMDI's menu, with the entry code its handler
        /// passes, and Add then Cancel leaves nothing saved.
        /// </summary>
        [Theory]
        [InlineData("frmBranchIssue", "ISSU", "mnuBranchIssue", "IssueMst")]
        [InlineData("frmBranchRec", "RCVD", "mnuBranchRec", "RcvdMst")]
        [InlineData("frmProdMst", "PROD", "mnuProdMst", "ProdMst")]
        [InlineData("frmInsuranceEntry", "INSE", "mnuInsuranceEntry", "LRLoadMst")]
        [InlineData("frmClearingJob", "JOBC", "mnuJobDetail", "SaleChlnMst")]
        [InlineData("frmClearingInvoice", "JOBI", "mnuJobInvoice", "SaleMst")]
        public void OpensFromMdiMenuAddCancel(string cForm, string cCode, string cMenu, string cTable)
        {
            OpenTestCompany();
            int nBefore = Rows("Select * from " + Db + ".dbo." + cTable).Rows.Count;
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                ToolStripMenuItem item = MenuItems(mdi.MainMenuStrip.Items).Single(i => i.Name == cMenu);
                item.PerformClick();
                Pump();
                var frm = (frmNavigation)mdi.MdiChildren.Last();
                Assert.Equal(cForm, frm.Name);
                Assert.Equal(cCode, frm.Param_NewInstance);
                Click(frm, "btnAdd");
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
            Assert.Equal(nBefore, Rows("Select * from " + Db + ".dbo." + cTable).Rows.Count);
        }
    }
}
