using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Liabrary;
using Transaction;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sale screens as frmMDI opens them (sale invoice, sale return, barcode invoice, general
    /// sale) and the e-invoice / e-way bill calls of their print options, against the SQL Server
    /// stand-in and the e-invoice stand-in (stubs/einvoice/start.sh).
    /// </summary>
    [Collection("Sale screens")]
    public class SaleInvoiceScreenTests : IClassFixture<SaleInvoiceScreenTests.EInvoiceStandIn>
    {
        /// <summary>
        /// Stops the e-invoice stand-in that the tests started, when they are done.
        /// </summary>
        public class EInvoiceStandIn : IDisposable
        {
            public void Dispose()
            {
                if (!lEInvoiceStarted)
                    return;
                using (Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot(), "stubs", "einvoice", "start.sh") + "\" stop") { UseShellExecute = false }))
                    p.WaitForExit(30000);
            }
        }

        const string ComDb = "SaleInvTest";
        const string CompGstin = "24AAACS1234K1Z5";
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        static readonly string EInvoicePort = Environment.GetEnvironmentVariable("EINVOICE_PORT") ?? "8095";
        static readonly object SetupLock = new object();
        static bool lCompanyReady, lEInvoiceStarted;

        readonly List<string> Messages = new List<string>();

        public SaleInvoiceScreenTests()
        {
            // As Program.Main sets it for the program: dates are day first.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
        }
        Func<string, DialogResult> Answer = text => DialogResult.No;

        static string RepoRoot()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(SaleInvoiceScreenTests).Assembly.CodeBase).LocalPath);
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        // The common database and one company (CompId 1, year 2025-26) whose database
        // frmUpdateTables "C" makes, as frmCompMst makes it.
        static void OpenTestCompany()
        {
            lock (SetupLock)
            {
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                if (!lCompanyReady)
                {
                    GENERAL.Program.CreateCommonTables();
                    string cDbName = ComDb + "Yr2025Id1";
                    if (Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + ComDb + ".dbo.CompMst where CompId = 1")) == 0)
                    {
                        BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
                        BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName,NewGstNo,PinCode) Values (1,'SALE TEST CO','20250401','20260331','" + cDbName + "','" + CompGstin + "','395003')");
                        BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
                    }
                    BaseClass.ExecuteSQL("Create Database " + cDbName);
                    GlobalVars.gCurDatabase = cDbName;
                    new frmUpdateTables("C").UpdateTables();
                    lCompanyReady = true;
                }
                GlobalVars.gnCompId = 1;
                GENERAL.Program.OpenCompany();
            }
        }

        static void StartEInvoiceStandIn()
        {
            if (lEInvoiceStarted)
                return;
            var psi = new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot(), "stubs", "einvoice", "start.sh") + "\"") { UseShellExecute = false };
            psi.EnvironmentVariables["EINVOICE_PORT"] = EInvoicePort;
            using (Process p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(300000), "the e-invoice stand-in did not start");
                Assert.Equal(0, p.ExitCode);
            }
            frmeDocStatus.ServiceUrl = "http://127.0.0.1:" + EInvoicePort;
            lEInvoiceStarted = true;
        }

        static object Scalar(string cSql) { return BaseClass.ExecScalar(cSql); }

        static int Insert(string cTable, string cIdField, string cColumns, string cValues)
        {
            Assert.True(BaseClass.ExecuteSQL("Insert into " + GlobalVars.gCurDatabase + ".dbo." + cTable + " (" + cColumns + ") Values (" + cValues + ")"));
            return Extension.ToInt32(Scalar("Select max(" + cIdField + ") from " + GlobalVars.gCurDatabase + ".dbo." + cTable));
        }


        static DataTable Rows(string cSql)
        {
            DataTable tbl = new DataTable();
            BaseClass.FillTable(tbl, cSql);
            return tbl;
        }

        // Answers every message box the code under test shows, and keeps its text.
        Timer StartAnswering()
        {
            Application.ThreadException += (s, e) => Messages.Add("Exception: " + e.Exception);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible)
                        continue;
                    FieldInfo fText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string text = f.Text + ": " + (fText?.GetValue(f) as string ?? "");
                    Messages.Add(text);
                    f.DialogResult = Answer(text);
                }
            };
            timer.Start();
            return timer;
        }

        static void Pump(int ms = 300)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        static T OpenFromMenu<T>(Form mdi, string cForm, string cParam, string cMenu) where T : Form
        {
            BaseClass.OpenChildForm(mdi, cForm, cParam, null, cMenu);
            Pump();
            return mdi.MdiChildren.OfType<T>().Last();
        }

        static void Click(Form frm, string cButton)
        {
            ToolStrip nav = (ToolStrip)frm.Controls.Find("bindingNavigator", true)[0];
            nav.Items[cButton].PerformClick();
            Pump();
        }

        static void Leave(Form frm)
        {
            frm.ValidateChildren();
            Pump(100);
        }

        // Types into a box as a user does: focus, text, then focus moves on (Validating, Validated).
        static void Type(Form frm, string cName, string cText, string cNext)
        {
            Control c = frm.Controls.Find(cName, true)[0];
            c.Focus();
            Pump(50);
            c.Text = cText;
            frm.Controls.Find(cNext, true)[0].Focus();
            Pump(100);
        }

        static T Ctl<T>(Form frm, string cName) where T : Control
        {
            return (T)frm.Controls.Find(cName, true)[0];
        }

        static int NewAccount(string cName, string cType, string cGstin = "", string cState = "GUJARAT")
        {
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.AccMst where AccName = '" + cName + "'");
            int nState = Extension.ToInt32(Scalar("Select min(StateId) from " + GlobalVars.gCurDatabase + ".dbo.StateMst where StateName = '" + cState + "'"));
            if (nState == 0)
                nState = Insert("StateMst", "StateId", "StateName", "'" + cState + "'");
            return Insert("AccMst", "AccId", "AccName,AccType,NewGstNo,StateId,IsActive", "'" + cName + "','" + cType + "','" + cGstin + "'," + nState + ",'Y'");
        }

        static string Sha256(string s)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        // A stored sale invoice of two lines (taxable 1000 + 500 at 18% IGST) for a party in
        // another state, as the sale screen saves it.
        static int StoredInvoice(int nInvNo, string cPartyGstin)
        {
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where InvNo = " + nInvNo);
            int nCity = Insert("CityMst", "CityId", "CityName,Distance", "'MUMBAI " + nInvNo + "',285");
            int nAcc = Insert("AccMst", "AccId", "AccName,AccType,NewGstNo,BlockNo,PinCode,CityId,IsActive", "'EINV PARTY " + nInvNo + "','SALES','" + cPartyGstin + "','1 MARKET','400001'," + nCity + ",'Y'");
            int nItem = Insert("ItemMst", "ItemId", "ItemName,HsnCode", "'EINV ITEM " + nInvNo + "','5208'");
            int nSale = Insert("SaleMst", "SaleId", "Entry,Code,InvNo,InvChr,InvDt,AccId,BookId,NetAmt,LrNo", "'SALE','DRCT'," + nInvNo + ",'','20251115'," + nAcc + ",0,1770,'GJ05AB1234'");
            Insert("SaleDet", "SaleDetId", "SaleId,SrNo,ItemId,Pcs,Rate,Amt,GstGAmt,IGstPer,IGstAmt", nSale + ",1," + nItem + ",10,100,1000,1000,18,180");
            Insert("SaleDet", "SaleDetId", "SaleId,SrNo,ItemId,Pcs,Rate,Amt,GstGAmt,IGstPer,IGstAmt", nSale + ",2," + nItem + ",5,100,500,500,18,90");
            return nSale;
        }

        /// <summary>
        /// e-invoice from the sale invoice's print option: the invoice gets the IRN the
        /// registration service makes from the supplier GSTIN, year, type and number, with its
        /// acknowledgement; a second run leaves it as it is; then its e-way bill number.
        /// </summary>
        [Fact]
        public void EInvoiceAndEWayBill_StoreTheServicesAnswersOnTheInvoice()
        {
            OpenTestCompany();
            StartEInvoiceStandIn();
            int nSale = StoredInvoice(7101, "27AAACX9999Q1Z2");

            using (var frm = new frmeInvoiceBillStatus(7101, 7101, "", 0, "", "SaleId", "DRCT", "SALE"))
            {
                frm.FillDocs();
                Assert.Equal(1, frm.TblDocs.Rows.Count);
                frm.GenerateAll();
                Assert.StartsWith("IRN ", Extension.Tostring(frm.TblDocs.Rows[0]["Result"]));
            }
            DataTable dt = new DataTable();
            BaseClass.FillTable(dt, "Select eInvoiceIrn, eInvoiceAckNo, eInvoiceAckDt From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale);
            Assert.Equal(Sha256(CompGstin + "2025-26" + "INV" + "7101"), Extension.Tostring(dt.Rows[0]["eInvoiceIrn"]));
            Assert.Equal(15, Extension.Tostring(dt.Rows[0]["eInvoiceAckNo"]).Length);
            Assert.Equal(DateTime.Today, Extension.ToDateTime(dt.Rows[0]["eInvoiceAckDt"]).Date);

            using (var frm = new frmeInvoiceBillStatus(7101, 7101, "", 0, "", "SaleId", "DRCT", "SALE"))
            {
                frm.FillDocs();
                frm.GenerateAll();
                Assert.Equal("Already generated", Extension.Tostring(frm.TblDocs.Rows[0]["Result"]));
            }

            using (var frm = new frmeWayBillStatus(7101, 7101, "", 0, "", "SaleId", "DRCT", "SALE"))
            {
                frm.FillDocs();
                frm.GenerateAll();
                Assert.Contains("valid up to", Extension.Tostring(frm.TblDocs.Rows[0]["Result"]));
            }
            string cEwb = Extension.Tostring(Scalar("Select eBillNo From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale));
            Assert.Matches("^[1-9][0-9]{11}$", cEwb);
        }

        /// <summary>
        /// A document the service refuses (the party's GSTIN is not one) keeps no IRN, and the
        /// window shows the service's reason.
        /// </summary>
        [Fact]
        public void EInvoice_RefusedDocumentKeepsNoIrnAndShowsTheReason()
        {
            OpenTestCompany();
            StartEInvoiceStandIn();
            int nSale = StoredInvoice(7102, "27XYZ");
            using (var frm = new frmeInvoiceBillStatus(7102, 7102, "", 0, "", "SaleId", "DRCT", "SALE"))
            {
                frm.FillDocs();
                frm.GenerateAll();
                Assert.Contains("Invalid Recipient GSTIN", Extension.Tostring(frm.TblDocs.Rows[0]["Result"]));
            }
            Assert.Equal("", Extension.Tostring(Scalar("Select isnull(eInvoiceIrn,'') From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale)));
        }

        /// <summary>
        /// General sale (GSAL) from the menu: an invoice of a gross amount is added for a
        /// customer, saved with its journal (customer debited, book credited) and its bill, found
        /// again, changed (the journal follows) and deleted.
        /// </summary>
        [Fact]
        public void GeneralSaleAddEditDeleteWithJournal()
        {
            OpenTestCompany();
            int nBook = NewAccount("GSAL BOOK", "SALES BOOK");
            int nParty = NewAccount("GSAL CUSTOMER", "SALES");
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Code = 'GSAL'");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmGenSaleMst>(mdi, "Transaction.frmGenSaleMst", "GSAL", "mnuGenSaleMst");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/06/2025";
                Type(frm, "txtTGAmt", "1000", "cboStatus");
                Click(frm, "btnSave");
                Assert.Empty(Messages.Where(m => m.Contains("xception")));

                DataTable sale = Rows("Select SaleId,InvNo,NetAmt,AccId,BookId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Code = 'GSAL'");
                Assert.Equal(1, sale.Rows.Count);
                int nSaleId = Extension.ToInt32(sale.Rows[0]["SaleId"]);
                Assert.Equal(1, Extension.ToInt32(sale.Rows[0]["InvNo"]));
                Assert.Equal(1000d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
                string cJournal = "Select DrAcId,CrAcId,Amount from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'GSAL' and RecordId = " + nSaleId;
                DataTable journal = Rows(cJournal);
                Assert.Equal(1, journal.Rows.Count);
                Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["DrAcId"]));
                Assert.Equal(nBook, Extension.ToInt32(journal.Rows[0]["CrAcId"]));
                Assert.Equal(1000d, Extension.ToDouble(journal.Rows[0]["Amount"]));
                Assert.Equal(1000d, Extension.ToDouble(Scalar("Select Amount from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where Code = 'GSAL' and RecordId = " + nSaleId)));

                // Found again by its number, changed: the journal follows.
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.InvNo,0) = 1";
                Click(frm, "btnView");
                Assert.Equal("1000.00", Extension.ToDouble(Ctl<TextBox>(frm, "txtTGAmt").Text).ToString("0.00"));
                Click(frm, "btnEdit");
                Type(frm, "txtTGAmt", "1500", "cboStatus");
                Click(frm, "btnSave");
                journal = Rows(cJournal);
                Assert.Equal(1, journal.Rows.Count);
                Assert.Equal(1500d, Extension.ToDouble(journal.Rows[0]["Amount"]));

                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSaleId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }
    }
}
