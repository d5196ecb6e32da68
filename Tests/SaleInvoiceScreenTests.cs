/*
 * Drives the sale invoice, sale return, general sale and barcode invoice screens inside an MDI
 * parent against a SQL Server company database and a local e-invoice service, then checks what
 * they stored with direct SQL. OpenTestCompany builds the databases once per run and reopens the
 * company for every test. StartEInvoiceStandIn starts the service once, and the class fixture
 * stops it after the last test. Each test seeds masters and grid settings with the Insert-based
 * helpers, then starts the StartAnswering timer, which answers every window the screens open.
 * Answer and PrintOption must be set before the click they decide; Messages is read afterwards.
 */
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
using static Tests.ScreenTestHelpers;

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
            /// <summary>
            /// xUnit disposes the class fixture once, after every test of the class has run. The
            /// stop call is made only when a test of this run started the service, and it waits at
            /// most 30 seconds for the script to finish.
            /// </summary>
            public void Dispose()
            {
                if (!lEInvoiceStarted)
                    return;
                // Runs the same start.sh through bash with the stop argument. The script path is
                // wrapped in quotes so a repository path containing spaces stays a single
                // argument.
                using (Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot(), "stubs", "einvoice", "start.sh") + "\" stop") { UseShellExecute = false }))
                    p.WaitForExit(30000);
            }
        }

        /// <summary>
        /// Name of the common database. OpenTestCompany also builds the company database name from
        /// it, so changing it moves both databases together.
        /// </summary>
        const string ComDb = "SaleInvTest";
        /// <summary>
        /// The company's GSTIN. It is stored on the CompMst row and is also the first part of the
        /// IRN that the e-invoice test expects, so changing it changes that expected hash too.
        /// </summary>
        const string CompGstin = "24AAACS1234K1Z5";
        /// <summary>
        /// Both ports come from the environment when it sets them, otherwise from the defaults.
        /// EINVOICE_PORT is passed on to the start script and is also used to build the service
        /// URL, so both sides use the same port.
        /// </summary>
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        static readonly string EInvoicePort = Environment.GetEnvironmentVariable("EINVOICE_PORT") ?? "8095";
        /// <summary>
        /// Guards the one-time database build. xUnit makes a new instance of this class for each
        /// test, so only these static members last from one test to the next.
        /// </summary>
        static readonly object SetupLock = new object();
        /// <summary>
        /// lCompanyReady is set once the company database has been built. lEInvoiceStarted is set
        /// once the start script has exited with 0. Later tests and the fixture's Dispose both read
        /// these flags.
        /// </summary>
        static bool lCompanyReady, lEInvoiceStarted;

        /// <summary>
        /// Every text the answering timer logged during this test. The entries carry prefixes such
        /// as "Result: ", "Print option from " or "Exception: ", and the asserts search for those.
        /// </summary>
        readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs before each test on the thread that then runs it. Dates typed into the masked
        /// boxes, such as the invoice date, are therefore read and shown day first.
        /// </summary>
        public SaleInvoiceScreenTests()
        {
            // As Program.Main sets it for the program: dates are day first.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
        }
        /// <summary>
        /// Chooses each message box's result from its logged caption and text. It answers No by
        /// default, so a test that needs Yes replaces it before the click that raises the question.
        /// </summary>
        Func<string, DialogResult> Answer = text => DialogResult.No;
        // The button the print option window is answered with.
        string PrintOption = "btnPrint";

        /// <summary>
        /// Starts at the folder of the test assembly, turning its CodeBase URI into a local path.
        /// It walks up until it finds a folder that contains a stubs directory, and returns null
        /// when no folder up to the root has one.
        /// </summary>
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
            // The lock stops two tests from building the databases at the same time. The globals
            // are set on every call because every helper and screen below reads them.
            lock (SetupLock)
            {
                // Connects to master on the local SQL Server at the configured port. The code here
                // reaches its tables by three-part names such as ComDb.dbo.CompMst, so the initial
                // catalog does not decide which database is used.
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                // The block below runs once per test run; later calls skip straight to reopening
                // the company.
                if (!lCompanyReady)
                {
                    // The common tables are created first, because the CompMst row below is
                    // written into them.
                    GENERAL.Program.CreateCommonTables();
                    // The company database is named from ComDb plus a year and id suffix. The
                    // CompMst row inserted below stores this name in DbName.
                    string cDbName = ComDb + "Yr2025Id1";
                    // The CompMst row with CompId 1 is inserted only when it is missing, so a row
                    // left by an earlier run is kept as it is.
                    if (Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + ComDb + ".dbo.CompMst where CompId = 1")) == 0)
                    {
                        // Identity insert is switched on around the insert so the row gets CompId
                        // 1, the same id that gnCompId is set to below, rather than the next
                        // identity value.
                        BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
                        BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName,NewGstNo,PinCode) Values (1,'SALE TEST CO','20250401','20260331','" + cDbName + "','" + CompGstin + "','395003')");
                        BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
                    }
                    BaseClass.ExecuteSQL("Create Database " + cDbName);
                    // gCurDatabase points at the new database before UpdateTables runs. Insert,
                    // NewAccount and the queries in the tests also build their table names from
                    // it.
                    GlobalVars.gCurDatabase = cDbName;
                    // frmUpdateTables is created with "C" but never shown; only its UpdateTables
                    // call is used.
                    new frmUpdateTables("C").UpdateTables();
                    // Set only after the build finished without throwing, so a build that failed
                    // is attempted again by the next test.
                    lCompanyReady = true;
                }
                // Company 1 is reopened on every call, so OpenCompany runs for each test whether
                // or not this call built the company.
                GlobalVars.gnCompId = 1;
                GENERAL.Program.OpenCompany();
            }
        }

        /// <summary>
        /// Runs the service's start.sh once per run and waits up to five minutes for it to exit. A
        /// timeout or a non-zero exit code fails the test that called it.
        /// </summary>
        static void StartEInvoiceStandIn()
        {
            if (lEInvoiceStarted)
                return;
            var psi = new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot(), "stubs", "einvoice", "start.sh") + "\"") { UseShellExecute = false };
            // The script receives the port through its environment; the service URL below uses the
            // same value.
            psi.EnvironmentVariables["EINVOICE_PORT"] = EInvoicePort;
            using (Process p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(300000), "the e-invoice stand-in did not start");
                Assert.Equal(0, p.ExitCode);
            }
            // Points the static service address of frmeDocStatus at the service just started, so
            // status windows opened afterwards call it.
            frmeDocStatus.ServiceUrl = "http://127.0.0.1:" + EInvoicePort;
            // Set last, so a start that failed is attempted again by the next test that needs the
            // service, and the fixture stops only a service that actually started.
            lEInvoiceStarted = true;
        }

        /// <summary>
        /// Shorthand for BaseClass.ExecScalar. The queries passed to it name their database in
        /// full, either ComDb or gCurDatabase.
        /// </summary>
        static object Scalar(string cSql) { return BaseClass.ExecScalar(cSql); }

        /// <summary>
        /// Inserts one row into the current company database and returns the largest cIdField of
        /// that table. That value is the new row's id as long as ids grow with each insert. The
        /// values are raw SQL text, so callers quote strings themselves, for example "'EWB PARTY
        /// 12345'". A failed insert fails the test at once.
        /// </summary>
        static int Insert(string cTable, string cIdField, string cColumns, string cValues)
        {
            Assert.True(BaseClass.ExecuteSQL("Insert into " + GlobalVars.gCurDatabase + ".dbo." + cTable + " (" + cColumns + ") Values (" + cValues + ")"));
            return Extension.ToInt32(Scalar("Select max(" + cIdField + ") from " + GlobalVars.gCurDatabase + ".dbo." + cTable));
        }


        // Answers every message box the code under test shows, and keeps its text.
        Timer StartAnswering()
        {
            // Exceptions that reach Application.ThreadException are logged with the "Exception: "
            // prefix. The tests' checks for "xception" match that prefix and also any message box
            // text that mentions an exception. A new handler is added on each call.
            Application.ThreadException += (s, e) => Messages.Add("Exception: " + e.Exception);
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside the
            // message loop of a modal dialog. That lets it answer dialogs that would otherwise
            // block a Click call until someone closed them.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Loops over a copy of OpenForms, because clicking a window's buttons closes it
                // and would change the live collection while it is being walked.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    // The print option window: its txtFInvNo text is logged before the click so a
                    // test can check which invoice the window opened at. The button clicked is
                    // whichever one PrintOption names at the moment the tick runs.
                    if (f is frmPrintOption && f.Visible)
                    {
                        Messages.Add("Print option from " + f.Controls["txtFInvNo"].Text);
                        ((Button)f.Controls[PrintOption]).PerformClick();
                        continue;
                    }
                    // The e-invoice / e-way bill status window: Generate, keep each document's
                    // result, Close.
                    if (f is frmeDocStatus && f.Visible)
                    {
                        ((Button)f.Controls["btnGenerate"]).PerformClick();
                        // TblDocs holds one row per listed document. The Generate click has filled
                        // its Result column, and each result is logged with the "Result: " prefix.
                        foreach (DataRow dr in ((frmeDocStatus)f).TblDocs.Rows)
                            Messages.Add("Result: " + Extension.Tostring(dr["Result"]));
                        ((Button)f.Controls["btnClose"]).PerformClick();
                        continue;
                    }
                    // A pick list (a customer's bills, a bill's items): all its rows selected, Enter.
                    if (f is frmSelectionList && f.Visible)
                    {
                        ((DataGridView)f.Controls["grdList"]).SelectAll();
                        // Pick is a private method of frmSelectionList, called through reflection
                        // after SelectAll so every listed row is taken, for example all of a
                        // customer's bills and then all of a bill's items.
                        f.GetType().GetMethod("Pick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                        continue;
                    }
                    // Any other form counts as a message box only when its type is named
                    // MessageBoxForm and it is visible. All other forms are left alone.
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible)
                        continue;
                    // The body text comes from the private field msgbox_text. If that field is not
                    // found, the logged text is the caption followed by ": " and nothing else.
                    FieldInfo fText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string text = f.Text + ": " + (fText?.GetValue(f) as string ?? "");
                    Messages.Add(text);
                    // Setting DialogResult on a modal form closes it, and the code that showed the
                    // box receives that result, for example Yes to a delete confirmation.
                    f.DialogResult = Answer(text);
                }
            };
            // The timer is returned already running; each test stops it after its MDI block ends.
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Opens a screen the way the menu does, through BaseClass.OpenChildForm with the form's
        /// type name, its parameter and the menu name. It then returns the newest MDI child of type
        /// T. The same menu names are the MenuName keys of the FormExcel rows the tests insert.
        /// </summary>
        static T OpenFromMenu<T>(Form mdi, string cForm, string cParam, string cMenu) where T : Form
        {
            BaseClass.OpenChildForm(mdi, cForm, cParam, null, cMenu);
            Pump();
            return mdi.MdiChildren.OfType<T>().Last();
        }

        /// <summary>
        /// Raises Validating and Validated on the form's child controls without moving focus, then
        /// pumps for 100 ms.
        /// </summary>
        static void Leave(Form frm)
        {
            frm.ValidateChildren();
            Pump(100);
        }

        // Types into a box as a user does: focus, text, then focus moves on (Validating, Validated).
        static void Type(Form frm, string cName, string cText, string cNext)
        {
            // Searches the whole control tree of the form for the name; an unknown name throws at
            // the [0] index.
            Control c = frm.Controls.Find(cName, true)[0];
            // The box takes focus first, so that the later focus move makes it lose focus and run
            // its validation with the new text.
            c.Focus();
            Pump(50);
            c.Text = cText;
            // Moving focus to cNext raises Leave, Validating and Validated on the edited box,
            // which is how the screens pick up typed text, for example a changed invoice number.
            frm.Controls.Find(cNext, true)[0].Focus();
            Pump(100);
        }

        /// <summary>
        /// Replaces any account with the same name, so reruns do not pile up duplicates and name
        /// lookups find a single row. The state is found by name, or made when missing. Returns the
        /// new AccId of an active account with the given type and GSTIN.
        /// </summary>
        static int NewAccount(string cName, string cType, string cGstin = "", string cState = "GUJARAT")
        {
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.AccMst where AccName = '" + cName + "'");
            // min picks one id even if several states share the name. When the lookup gives 0, the
            // state is inserted and its new id is used instead.
            int nState = Extension.ToInt32(Scalar("Select min(StateId) from " + GlobalVars.gCurDatabase + ".dbo.StateMst where StateName = '" + cState + "'"));
            if (nState == 0)
                nState = Insert("StateMst", "StateId", "StateName", "'" + cState + "'");
            return Insert("AccMst", "AccId", "AccName,AccType,NewGstNo,StateId,IsActive", "'" + cName + "','" + cType + "','" + cGstin + "'," + nState + ",'Y'");
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of s and writes the 32-byte digest as 64 lowercase hex
        /// characters, the form in which the IRN check compares it.
        /// </summary>
        static string Sha256(string s)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        // A stored sale invoice of two lines (taxable 1000 + 500 at 18% IGST) for a party in
        // another state, as the sale screen saves it.
        static int StoredInvoice(int nInvNo, string cPartyGstin)
        {
            // An invoice with the same number is deleted first, so the number stays unique in
            // SaleMst for the View lookups by InvNo.
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where InvNo = " + nInvNo);
            // A city is made for each invoice number, carrying the distance that the e-way bill
            // step reads. The invoice number in its name keeps reruns from clashing.
            int nCity = Insert("CityMst", "CityId", "CityName,Distance", "'MUMBAI " + nInvNo + "',285");
            // The party gets the given GSTIN, a block, a pin code and the city. The
            // refused-document test passes a GSTIN here that the service rejects.
            int nAcc = Insert("AccMst", "AccId", "AccName,AccType,NewGstNo,BlockNo,PinCode,CityId,IsActive", "'EINV PARTY " + nInvNo + "','SALES','" + cPartyGstin + "','1 MARKET','400001'," + nCity + ",'Y'");
            int nItem = Insert("ItemMst", "ItemId", "ItemName,HsnCode", "'EINV ITEM " + nInvNo + "','5208'");
            // NetAmt 1770 is the sum of the two lines below: taxable 1000 + 500 = 1500, plus IGST
            // 180 + 90 = 270. It is a DRCT entry with BookId 0.
            int nSale = Insert("SaleMst", "SaleId", "Entry,Code,InvNo,InvChr,InvDt,AccId,BookId,NetAmt,LrNo", "'SALE','DRCT'," + nInvNo + ",'','20251115'," + nAcc + ",0,1770,'GJ05AB1234'");
            Insert("SaleDet", "SaleDetId", "SaleId,SrNo,ItemId,Pcs,Rate,Amt,GstGAmt,IGstPer,IGstAmt", nSale + ",1," + nItem + ",10,100,1000,1000,18,180");
            Insert("SaleDet", "SaleDetId", "SaleId,SrNo,ItemId,Pcs,Rate,Amt,GstGAmt,IGstPer,IGstAmt", nSale + ",2," + nItem + ",5,100,500,500,18,90");
            return nSale;
        }

        /// <summary>
        /// e-invoice from the sale invoice's print option (Print, then its eInvoice button, then
        /// Generate in the status window): the invoice gets the IRN the registration service
        /// makes from the supplier GSTIN, year, type and number, with its acknowledgement; a
        /// second run leaves it as it is; then its e-way bill number (Print, eWayBill, Generate).
        /// </summary>
        [Fact]
        public void EInvoiceAndEWayBill_StoreTheServicesAnswersOnTheInvoice()
        {
            // Both setup calls do their real work only once per run; later tests just reopen the
            // company.
            OpenTestCompany();
            StartEInvoiceStandIn();
            // A number of this run's own: the service keeps the documents it has registered.
            int nInvNo = 10000 + (int)(DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 80000);
            // nInvNo above is 10000 plus the current count of seconds modulo 80000, so it lies
            // between 10000 and 89999; a remainder of 4321, for example, gives 14321. Runs a
            // second or more apart therefore get different numbers, which the service needs
            // because it remembers documents it has already registered.
            int nSale = StoredInvoice(nInvNo, "27AAACX9999Q1Z2");
            // Replaces any FormExcel row for this screen and menu, so the screen has a print file
            // set for mnuEstSaleMst when Print is clicked.
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmSaleMst' and MenuName = 'mnuEstSaleMst'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefCopy) Values ('frmSaleMst','mnuEstSaleMst','EstInvTest.xlsx',1)");
            // From here every dialog is answered, including those raised inside the clicks below.
            Timer answering = StartAnswering();
            // The MDI parent is shown so its children can take focus; it is disposed at the end of
            // the block.
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "DRCT", "mnuEstSaleMst");
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.InvNo,0) = " + nInvNo;
                // The View button's Tag, set just above, holds an extra SQL condition. With it,
                // View loads only the invoice with this number, which the next line checks.
                Click(frm, "btnView");
                Assert.Equal(nInvNo, Extension.ToInt32(Ctl<TextBox>(frm, "txtInvNo").Text));
                // The timer now answers the print option window with its eInvoice button. That
                // opens the document status window, which the timer then generates and closes.
                PrintOption = "btneInvoice";
                Click(frm, "btnPrint");
                // The wait gives the timer's 50 ms ticks time to reach the print option and status
                // windows before the results are checked.
                Pump(500);
                Assert.Contains(Messages, m => m.StartsWith("Result: IRN "));
                DataTable dt = new DataTable();
                BaseClass.FillTable(dt, "Select eInvoiceIrn, eInvoiceAckNo, eInvoiceAckDt From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale);
                // The expected IRN is the SHA-256 hex of four values joined together: the company
                // GSTIN, the year label, "INV" and the invoice number. It matches only if the
                // service built the IRN from those same four values.
                Assert.Equal(Sha256(CompGstin + "2025-26" + "INV" + nInvNo), Extension.Tostring(dt.Rows[0]["eInvoiceIrn"]));
                // The acknowledgement number is checked only for its length of 15 characters, and
                // its date only for being today.
                Assert.Equal(15, Extension.Tostring(dt.Rows[0]["eInvoiceAckNo"]).Length);
                Assert.Equal(DateTime.Today, Extension.ToDateTime(dt.Rows[0]["eInvoiceAckDt"]).Date);

                // Clearing the list means the next check sees only what the second run logged.
                Messages.Clear();
                Click(frm, "btnPrint");
                Pump(500);
                // The second run's result must be exactly "Already generated", meaning the invoice
                // already has an IRN.
                Assert.Contains("Result: Already generated", Messages);

                // Same Print click, now answered with the e-way bill button.
                PrintOption = "btneWayBill";
                Click(frm, "btnPrint");
                Pump(500);
                Assert.Contains(Messages, m => m.StartsWith("Result: ") && m.Contains("valid up to"));
                string cEwb = Extension.Tostring(Scalar("Select eBillNo From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale));
                // The e-way bill number must be exactly 12 digits with no leading zero.
                Assert.Matches("^[1-9][0-9]{11}$", cEwb);

                // Deleted, the invoice's e-invoice is logged with the IRN and acknowledgement it got.
                Answer = text => DialogResult.Yes;
                // With Answer set to Yes just above, every confirmation the delete asks for is
                // accepted.
                Click(frm, "btnDelete");
                Pump(500);
                DataTable del = new DataTable();
                BaseClass.FillTable(del, "Select eInvoiceIrn, eInvoiceAckNo, eInvoiceAckDt From " + GlobalVars.gCurDatabase + ".dbo.SaleMst_EInvDel Where SaleId = " + nSale);
                // The log row must hold the same IRN and acknowledgement number that were read
                // before the delete, and a date equal to DateTime.Today. That means the stored
                // date must carry no time of day.
                Assert.Equal(new object[] { dt.Rows[0]["eInvoiceIrn"], dt.Rows[0]["eInvoiceAckNo"], DateTime.Today }, new object[] { del.Rows[0][0], del.Rows[0][1], del.Rows[0][2] });
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// The print asked after a save opens at the number the save gave the invoice, and the
        /// e-way bill made from it is kept when the invoice is edited and saved again.
        /// </summary>
        [Fact]
        public void EWayBillFromThePrintAfterSaveIsKeptByTheNextSave()
        {
            OpenTestCompany();
            StartEInvoiceStandIn();
            // Names of this run's own; the save gives the invoice its number.
            int nInvNo = 10000 + (int)(DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 80000);
            // A party in another state 285 km off, as the e-way bill needs.
            int nCity = Insert("CityMst", "CityId", "CityName,Distance", "'MUMBAI " + nInvNo + "',285");
            // GSTIN, block, pin code and a city 285 km away give the e-way bill the details of an
            // out-of-state party. nInvNo is used here only to keep names unique, because the save
            // itself numbers the invoice.
            int nParty = Insert("AccMst", "AccId", "AccName,AccType,NewGstNo,BlockNo,PinCode,CityId,IsActive", "'EWB PARTY " + nInvNo + "','SALES','27AAACX9999Q1Z2','1 MARKET','400001'," + nCity + ",'Y'");
            // The grid setting for user 0 is replaced, so each run starts from the same layout.
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleMst' and CtrlName = 'grdPurc'");
            // In this setting, new lines of frmSaleMst take pieces as their rate basis.
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            // Both are new rows, because NewAccount and NewItem replace rows of the same name. The
            // item sells at 100 with 18% GST.
            int nBook = NewAccount("EWB BOOK", "SALES BOOK"), nItem = NewItem("EWB ITEM", 100);
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmSaleMst' and MenuName = 'mnuSaleInvoice'");
            // The print file for mnuSaleInvoice, so the print that follows the save has a file to
            // use.
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefCopy) Values ('frmSaleMst','mnuSaleInvoice','EstInvTest.xlsx',1)");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                // Turned on so the save goes on to ask about printing, which is the path this test
                // checks.
                frm.lPrintAlert = true;
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/11/2025";
                // One line of 10 pieces at 100.
                GridLine(frm, 0, nItem, 10, 100);
                // Saved, the print it asks for makes the e-way bill.
                Answer = text => text.Contains("Print this") ? DialogResult.Yes : DialogResult.No;
                // Answer says Yes only to the print question. The print option window that follows
                // is then answered with the e-way bill button.
                PrintOption = "btneWayBill";
                Click(frm, "btnSave");
                Pump(500);
                // The party was made for this test, so its newest sale is the invoice just saved.
                int nSale = Extension.ToInt32(Scalar("Select max(SaleId) From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where AccId = " + nParty));
                // The print option window must have opened at the number the save stored. The
                // concatenation turns the Scalar value into text for the comparison.
                Assert.Contains("Print option from " + Scalar("Select InvNo From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale), Messages);
                string cEwb = Extension.Tostring(Scalar("Select eBillNo From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale));
                Assert.Matches("^[1-9][0-9]{11}$", cEwb);
                // Back to No for every question, so the edit and second save below lead to no
                // print.
                Answer = text => DialogResult.No;
                Click(frm, "btnEdit");
                Click(frm, "btnSave");
                Pump(500);
                // The second save must leave eBillNo exactly as the e-way bill step stored it.
                Assert.Equal(cEwb, Extension.Tostring(Scalar("Select eBillNo From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale)));
                frm.Close();
            }
            answering.Stop();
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
            // Invoice 7102 for a party whose GSTIN the service turns down.
            int nSale = StoredInvoice(7102, "27XYZ");
            // The status window is built directly and never shown, so no timer is needed to answer
            // it.
            using (var frm = new frmeInvoiceBillStatus(7102, 7102, "", 0, "", "SaleId", "DRCT", "SALE"))
            {
                // FillDocs fills TblDocs, and GenerateAll then writes each row's Result, which
                // holds the service's refusal for this document.
                frm.FillDocs();
                frm.GenerateAll();
                Assert.Contains("Invalid Recipient GSTIN", Extension.Tostring(frm.TblDocs.Rows[0]["Result"]));
            }
            // isnull turns a null IRN into empty text, so the check passes for either a null or an
            // empty IRN, but fails for any stored value.
            Assert.Equal("", Extension.Tostring(Scalar("Select isnull(eInvoiceIrn,'') From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = " + nSale)));
        }

        /// <summary>
        /// General sale (GSAL) from the menu: an invoice of a gross amount is added for a
        /// customer, saved with its journal (customer debited, book credited) and its bill, found
        /// again, changed (the journal follows), its receipts asked for (Detail) and deleted.
        /// </summary>
        [Fact]
        public void GeneralSaleAddEditDeleteWithJournal()
        {
            OpenTestCompany();
            // A sales book and a customer of the default state, both made fresh for this test.
            int nBook = NewAccount("GSAL BOOK", "SALES BOOK");
            int nParty = NewAccount("GSAL CUSTOMER", "SALES");
            // All general sales are removed, so the invoice saved below is the only GSAL row and
            // gets number 1.
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Code = 'GSAL'");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                // GSAL is passed as the screen's parameter, and the queries below find its rows by
                // Code = 'GSAL'.
                var frm = OpenFromMenu<frmGenSaleMst>(mdi, "Transaction.frmGenSaleMst", "GSAL", "mnuGenSaleMst");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/06/2025";
                // The gross amount is typed as text, then focus moves on to cboStatus so the
                // screen's validation takes it up.
                Type(frm, "txtTGAmt", "1000", "cboStatus");
                Click(frm, "btnSave");
                // A save that raised an exception, or showed one in a message box, fails here.
                Assert.Empty(Messages.Where(m => m.Contains("xception")));

                DataTable sale = Rows("Select SaleId,InvNo,NetAmt,AccId,BookId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Code = 'GSAL'");
                Assert.Equal(1, sale.Rows.Count);
                int nSaleId = Extension.ToInt32(sale.Rows[0]["SaleId"]);
                // Number 1 follows from clearing the GSAL rows above.
                Assert.Equal(1, Extension.ToInt32(sale.Rows[0]["InvNo"]));
                Assert.Equal(1000d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
                // This query is kept so it can be run again after the edit.
                string cJournal = "Select DrAcId,CrAcId,Amount from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'GSAL' and RecordId = " + nSaleId;
                DataTable journal = Rows(cJournal);
                Assert.Equal(1, journal.Rows.Count);
                // The journal has a single entry: the customer is debited and the book credited,
                // for the gross amount of 1000.
                Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["DrAcId"]));
                Assert.Equal(nBook, Extension.ToInt32(journal.Rows[0]["CrAcId"]));
                Assert.Equal(1000d, Extension.ToDouble(journal.Rows[0]["Amount"]));
                // The invoice's bill row carries the same 1000.
                Assert.Equal(1000d, Extension.ToDouble(Scalar("Select Amount from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where Code = 'GSAL' and RecordId = " + nSaleId)));

                // Found again by its number, changed: the journal follows.
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.InvNo,0) = 1";
                // View loads invoice 1 through the Tag set just above. The gross box must show
                // 1000, compared at two decimal places.
                Click(frm, "btnView");
                Assert.Equal("1000.00", Extension.ToDouble(Ctl<TextBox>(frm, "txtTGAmt").Text).ToString("0.00"));
                Click(frm, "btnEdit");
                // Changed to 1500 and saved.
                Type(frm, "txtTGAmt", "1500", "cboStatus");
                Click(frm, "btnSave");
                journal = Rows(cJournal);
                // There is still one journal entry, now for 1500, so the save replaced the entry
                // rather than adding a second one.
                Assert.Equal(1, journal.Rows.Count);
                Assert.Equal(1500d, Extension.ToDouble(journal.Rows[0]["Amount"]));

                // Detail lists the receipts against the invoice's bill: none yet.
                Click(frm, "btnDetail");
                // With no receipts against the bill, Detail shows a message box, whose text the
                // timer has logged.
                Assert.Contains(Messages, m => m.Contains("No receipt against this bill."));

                // Yes to every question the delete asks.
                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(500);
                // The invoice row is gone.
                Assert.Equal(0, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSaleId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        // An item at 9% SGST + 9% CGST (18% IGST) from 2017 on.
        static int NewItem(string cName, double nRate)
        {
            // Replaces any item of the same name. The GST 18 row is found by name, or made with 9%
            // SGST, 9% CGST and 18% IGST. The item's name doubles as its code, its HSN is 5208,
            // and nRate becomes its sale rate.
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.ItemMst where ItemName = '" + cName + "'");
            // min returns one GstId even when several rows share the name. When none is found, the
            // insert below makes the row.
            int nGst = Extension.ToInt32(Scalar("Select min(GstId) from " + GlobalVars.gCurDatabase + ".dbo.GstMst where GstName = 'GST 18'"));
            if (nGst == 0)
                nGst = Insert("GstMst", "GstId", "GstName,SGSTPer,CGSTPer,IGSTPer,FDate,TDate", "'GST 18',9,9,18,'20170701','20991231'");
            return Insert("ItemMst", "ItemId", "ItemName,ItemCode,HsnCode,GstId,SaleRate,IsActive", "'" + cName + "','" + cName + "','5208'," + nGst + "," + nRate + ",'Y'");
        }

        // One line: the item is picked in its cell (as the item lookup leaves it), then pieces and
        // rate are typed, so the screen fills the line from the item master and works it out.
        static void GridLine(Form frm, int nRow, int nItemId, double nPcs, double nRate)
        {
            // PickItem, GridType and Ctl come from ScreenTestHelpers. The item goes on the line
            // before pieces and rate, so those two are worked out with the item's data already in
            // place.
            DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
            PickItem(grd, nRow, nItemId);
            GridType(grd, nRow, "ColPcs", nPcs);
            GridType(grd, nRow, "ColRate", nRate);
        }

        /// <summary>
        /// Sale invoice (SALE) from the menu: an invoice of two lines is saved with its number, its
        /// lines, its journal (customer against the sales book) and its bill, found again, a line
        /// changed (journal and bill follow), and deleted with them (its print: PrintTests).
        /// </summary>
        [Fact]
        public void SaleInvoiceWithTwoLinesIsSavedAndDeleted()
        {
            OpenTestCompany();
            int nBook = NewAccount("SALE BOOK T", "SALES BOOK");
            // A customer with a GSTIN in NewAccount's default state.
            int nParty = NewAccount("SALE CUSTOMER T", "SALES", "24AAACT1111A1Z5");
            int nItem1 = NewItem("SALE ITEM A", 100), nItem2 = NewItem("SALE ITEM B", 50);
            // All SALE invoices are cleared, so this one gets number 1 and the Code filter finds
            // only this invoice.
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Code = 'SALE'");
            // The users' grid setting that gives a new line its rate basis ("Per"): the pieces.
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleMst' and CtrlName = 'grdPurc'");
            // Same pieces-based rate setting for frmSaleMst as the other sale tests use.
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/06/2025";
                GridLine(frm, 0, nItem1, 10, 100);
                GridLine(frm, 1, nItem2, 4, 50);
                // 10 x 100 and 4 x 50 at 9% SGST + 9% CGST (party in the company's state).
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                Assert.Equal(new[] { 1000d, 200d }, new[] { Extension.ToDouble(grd.Rows[0].Cells["colAmt"].Value), Extension.ToDouble(grd.Rows[1].Cells["colAmt"].Value) });
                // 1416 = 1200 + 9% SGST of 108 + 9% CGST of 108.
                Assert.Equal(1416d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));

                // Filtering by party as well as Code keeps rows of other tests out of the count.
                DataTable sale = Rows("Select SaleId,InvNo,Entry,BookId,NetAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Code = 'SALE' and AccId = " + nParty);
                Assert.Equal(1, sale.Rows.Count);
                int nSaleId = Extension.ToInt32(sale.Rows[0]["SaleId"]);
                Assert.Equal(1, Extension.ToInt32(sale.Rows[0]["InvNo"]));
                Assert.Equal("SALE", Extension.Tostring(sale.Rows[0]["Entry"]));
                Assert.Equal(nBook, Extension.ToInt32(sale.Rows[0]["BookId"]));
                Assert.Equal(1416d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
                // Ordered by serial number and then id, so the arrays below compare in the order
                // the lines were entered.
                DataTable lines = Rows("Select ItemId,Pcs,Rate,Amt from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where SaleId = " + nSaleId + " order by SrNo, SaleDetId");
                // Items, pieces, rates and amounts must match the two typed lines.
                Assert.Equal(new[] { nItem1, nItem2 }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])).ToArray());
                Assert.Equal(new[] { 10d, 4d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])).ToArray());
                Assert.Equal(new[] { 100d, 50d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Rate"])).ToArray());
                Assert.Equal(new[] { 1000d, 200d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Amt"])).ToArray());
                DataTable journal = Rows("Select DrAcId,CrAcId from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'SALE' and RecordId = " + nSaleId);
                Assert.Equal(1, journal.Rows.Count);
                // The customer is debited and the sales book credited.
                Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["DrAcId"]));
                Assert.Equal(nBook, Extension.ToInt32(journal.Rows[0]["CrAcId"]));

                // Found again by its number, the second line changed to 6 pieces: the line, the
                // net (1300 + 18%), the journal and the bill follow. (Add and Cancel take the
                // screen off the invoice first.)
                Click(frm, "btnAdd");
                Assert.Equal("15/06/2025", Ctl<MaskedTextBox>(frm, "txtInvDt").Text); // the next invoice shows the date carried over
                // Cancel drops the new, empty invoice, leaving the screen free to View.
                Click(frm, "btnCancel");
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.InvNo,0) = 1";
                // View loads invoice 1 through the condition set on its Tag just above.
                Click(frm, "btnView");
                Assert.Equal("1", Ctl<TextBox>(frm, "txtInvNo").Text);
                Assert.Equal(1416d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                Click(frm, "btnEdit");
                // 6 pieces at 50 give 300, so the invoice is taxable on 1000 + 300 = 1300.
                GridType(grd, 1, "ColPcs", 6);
                Assert.Equal(300d, Extension.ToDouble(grd.Rows[1].Cells["colAmt"].Value));
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));
                lines = Rows("Select Pcs,Amt from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where SaleId = " + nSaleId + " order by SrNo, SaleDetId");
                Assert.Equal(new[] { 10d, 6d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])).ToArray());
                Assert.Equal(new[] { 1000d, 300d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Amt"])).ToArray());
                Assert.Equal("Credit", Ctl<ComboBox>(frm, "cboMode").Text); // the mode it holds, not the status
                // 1300 + 117 SGST + 117 CGST = 1534. The header, the journal and the bill must all
                // carry this figure.
                Assert.Equal(1534d, Extension.ToDouble(Scalar("Select NetAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSaleId)));
                // Only the customer's debit entry is selected; it must be single and carry the new
                // net amount.
                journal = Rows("Select Amount from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'SALE' and RecordId = " + nSaleId + " and DrAcId = " + nParty);
                Assert.Equal(1, journal.Rows.Count);
                Assert.Equal(1534d, Extension.ToDouble(journal.Rows[0]["Amount"]));
                // The bill row's Amount follows the edit as well.
                Assert.Equal(1534d, Extension.ToDouble(Scalar("Select Amount from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where Code = 'SALE' and RecordId = " + nSaleId)));

                Answer = text => DialogResult.Yes;
                // With Yes to all questions, the delete removes the header, its lines, its journal
                // and its bill row.
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSaleId).Rows.Count);
                Assert.Equal(0, Rows("Select SaleDetId from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where SaleId = " + nSaleId).Rows.Count);
                // Its journal and bill go with it.
                Assert.Equal(0, Rows("Select RecordId from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Entry = 'SALE' and RecordId = " + nSaleId).Rows.Count);
                // The journal and bill checks filter on Entry = 'SALE' and the invoice's id.
                Assert.Equal(0, Rows("Select RecordId from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where Entry = 'SALE' and RecordId = " + nSaleId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// A sale invoice saved without its customer gives the screen's message and saves
        /// nothing; the screen stays in entry.
        /// </summary>
        [Fact]
        public void SaleInvoiceWithoutCustomerIsNotSaved()
        {
            OpenTestCompany();
            // Only a book is set; no customer is chosen.
            int nBook = NewAccount("SALE BOOK NOPARTY", "SALES BOOK");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/06/2025";
                // The save must stop at the missing customer.
                Click(frm, "btnSave");
                Pump(300);
                // The screen's validation message, as the timer logged it.
                Assert.Contains(Messages, m => m.Contains("Customer or Book Must be enter"));
                // Nothing was stored with this book.
                Assert.Equal(0, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where BookId = " + nBook).Rows.Count);
                // Save still being enabled shows the screen stayed in entry rather than returning
                // to view.
                Assert.True(((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnSave"].Enabled);
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// A saved invoice changed to the number of another one: answered Yes to a new number, it
        /// is saved with the next free number, not without one.
        /// </summary>
        [Fact]
        public void SaleInvoiceEditedToATakenNumberIsSavedWithANewNumber()
        {
            OpenTestCompany();
            int nBook = NewAccount("SALE BOOK RENUM", "SALES BOOK");
            int nParty = NewAccount("SALE CUSTOMER RENUM", "SALES", "24AAACT1111A1Z5");
            int nItem = NewItem("SALE ITEM RENUM", 100);
            // All SALE invoices are removed, so the two saves in the loop get numbers 1 and 2.
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Code = 'SALE'");
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleMst' and CtrlName = 'grdPurc'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                // Invoices 1 and 2.
                for (int i = 0; i < 2; i++)
                {
                    // Each pass adds an invoice with one line of 10 x 100 and saves it.
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                    Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/06/2025";
                    GridLine(frm, 0, nItem, 10, 100);
                    Click(frm, "btnSave");
                    Pump(500);
                }
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.InvNo,0) = 2";
                // View loads invoice 2.
                Click(frm, "btnView");
                Assert.Equal("2", Ctl<TextBox>(frm, "txtInvNo").Text);
                Click(frm, "btnEdit");
                // Its number is typed as 1, which the first invoice already holds; focus then
                // moves to txtRemarks so the screen reads the change.
                Type(frm, "txtInvNo", "1", "txtRemarks");
                // Yes only to the new-number question, No to anything else.
                Answer = text => text.Contains("Generate New Number") ? DialogResult.Yes : DialogResult.No;
                Click(frm, "btnSave");
                Pump(500);
                Assert.Contains(Messages, m => m.Contains("Generate New Number"));
                Assert.Empty(Messages.Where(m => m.Contains("xception")));
                DataTable sale = Rows("Select InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Code = 'SALE' and AccId = " + nParty + " order by SaleId");
                // Ordered by SaleId, the first invoice keeps 1 and the edited one gets 3, the next
                // number after 2, rather than being saved without a number.
                Assert.Equal(new[] { 1, 3 }, sale.AsEnumerable().Select(r => Extension.ToInt32(r["InvNo"])).ToArray());
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// A lot picked on an invoice line with no expiry or package date takes them from the lot
        /// master of the common database, where the screen makes its lots (a lot made as the
        /// screen makes one, its dates then set in the master).
        /// </summary>
        [Fact]
        public void SaleInvoiceLotTakesItsDatesFromTheCommonLotMaster()
        {
            OpenTestCompany();
            int nBook = NewAccount("SALE BOOK LOT", "SALES BOOK");
            int nParty = NewAccount("SALE CUSTOMER LOT", "SALES", "24AAACT1111A1Z5");
            int nItem = NewItem("SALE ITEM LOT", 100);
            // The lot is removed from both the common and the company database, then made again in
            // the common one only.
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.LotMst where LotNo = 'LOT-DATES'");
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.LotMst where LotNo = 'LOT-DATES'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.LotMst (LotNo) Values ('LOT-DATES')");
            // Its id is read back from the common master.
            int nLot = Extension.ToInt32(Scalar("Select LotId from " + ComDb + ".dbo.LotMst where LotNo = 'LOT-DATES'"));
            // UpdateInCurrent is called with the lot's id, the same step the screen takes when it
            // makes a lot.
            BaseClass.UpdateInCurrent("LotMst", "LotId", nLot);
            // The dates are set afterwards, and in the common database only, so any dates the line
            // shows can only have come from the common master.
            BaseClass.ExecuteSQL("Update " + ComDb + ".dbo.LotMst set ExpDt = '20261231', PkgDt = '20250601' where LotId = " + nLot);
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleMst' and CtrlName = 'grdPurc'");
            // The grid setting shows the lot column and keeps pieces as the rate basis.
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"><Column Name=\"ColLotId\" Visible=\"Y\"/></Grid>')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/06/2025";
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                // The item goes on first, then the lot is picked into its cell by id.
                PickItem(grd, 0, nItem);
                Pick(grd, 0, "ColLotId", nLot);
                // The lot number typed in its cell: the screen looks the lot up by its number.
                GridType(grd, 0, "ColLotId", "LOT-DATES");
                // Looked up by its number, the lot resolves to the same id. The expiry and package
                // dates shown in the grid must be the ones set in the common master.
                Assert.Equal(nLot, Extension.ToInt32(grd.Rows[0].Cells["ColLotId"].Value));
                Assert.StartsWith("31/12/2026", Extension.Tostring(grd.Rows[0].Cells["ColExpDt"].Value));
                Assert.StartsWith("01/06/2025", Extension.Tostring(grd.Rows[0].Cells["ColPkgDt"].Value));
                // Cancel drops the unsaved invoice.
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// An invoice line changed from an item with the party's scheme (5% discount, 1 free on
        /// 10) to an item without one keeps neither the scheme's discount nor its free pieces.
        /// </summary>
        [Fact]
        public void SaleInvoiceLineChangedToAnItemWithoutSchemeDropsTheSchemeDiscountAndFreePieces()
        {
            OpenTestCompany();
            int nBook = NewAccount("SALE BOOK SCHEME", "SALES BOOK");
            int nParty = NewAccount("SALE CUSTOMER SCHEME", "SALES", "24AAACT1111A1Z5");
            int nScheme = NewItem("SALE ITEM SCHEME", 100), nPlain = NewItem("SALE ITEM NO SCHEME", 100);
            // This customer's scheme on the item gives 1 free piece on 10 sold and a 5% discount,
            // with both date ranges covering the company year.
            Insert("SchemeItemDet", "SchemeItemDetId", "AccId,ItemId,FDate,TDate,FreePcs,OnSalePcs,DFDate,DTDate,DiscPer,DiscAmt", nParty + "," + nScheme + ",'20250401','20260331',1,10,'20250401','20260331',5,0");
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleMst' and CtrlName = 'grdPurc'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/06/2025";
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                // The scheme item gets 10 pieces, then the plain item, then the scheme item again.
                // Picking the scheme item again must bring the scheme back: 5% and 1 free piece at
                // 10 pieces.
                PickItem(grd, 0, nScheme);
                GridType(grd, 0, "ColPcs", 10);
                PickItem(grd, 0, nPlain);
                PickItem(grd, 0, nScheme);
                Assert.Equal(5d, Extension.ToDouble(grd.Rows[0].Cells["ColDisc1Per"].Value));
                Assert.Equal(1d, Extension.ToDouble(grd.Rows[0].Cells["ColFPcs"].Value));
                // Switched to the plain item, the line must lose both the discount and the free
                // piece.
                PickItem(grd, 0, nPlain);
                Assert.Equal(nPlain, Extension.ToInt32(grd.Rows[0].Cells["ColItemId"].Value));
                Assert.Equal(0d, Extension.ToDouble(grd.Rows[0].Cells["ColDisc1Per"].Value));
                Assert.Equal(0d, Extension.ToDouble(grd.Rows[0].Cells["ColFPcs"].Value));
                // Its pieces changed: still no free pieces.
                GridType(grd, 0, "ColPcs", 20);
                // At 20 pieces the scheme, if it were still on the line, would qualify for free
                // pieces; none may appear.
                Assert.Equal(0d, Extension.ToDouble(grd.Rows[0].Cells["ColFPcs"].Value));
                // No exception while switching items.
                Assert.Empty(Messages.Where(m => m.Contains("xception")));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// A discount amount typed on an invoice line that has no amount yet (its rate not typed)
        /// gives no endless discount percentage: the line's amount, once its rate is typed, and
        /// the net stay numbers; so do tax amounts typed on a line without a rate.
        /// </summary>
        [Fact]
        public void SaleInvoiceDiscountTypedBeforeTheRateKeepsTheLineANumber()
        {
            OpenTestCompany();
            int nBook = NewAccount("SALE BOOK DISC", "SALES BOOK");
            int nParty = NewAccount("SALE CUSTOMER DISC", "SALES", "24AAACT1111A1Z5");
            // An item with sale rate 0, so a picked line has no amount until a rate is typed.
            int nItem = NewItem("SALE ITEM NO RATE", 0);
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleMst' and CtrlName = 'grdPurc'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "15/06/2025";
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, nItem);
                // 10 pieces at rate 0 leave the line amount at 0. The three discount amounts of 10
                // typed next therefore meet a zero amount, and in double arithmetic a percentage
                // of amount over zero would come out infinite or NaN.
                GridType(grd, 0, "ColPcs", 10);
                foreach (string cCol in new[] { "ColDiscAmt", "ColDisc1Amt", "ColDisc2Amt" })
                    GridType(grd, 0, cCol, 10);
                // Rate 100 typed last, giving 10 x 100 = 1000.
                GridType(grd, 0, "ColRate", 100);
                Assert.Equal(1000d, Extension.ToDouble(grd.Rows[0].Cells["colAmt"].Value));
                // Every discount percentage and amount cell must hold a finite number.
                foreach (string cCol in new[] { "ColDiscPer", "ColDisc1Per", "ColDisc2Per", "ColDiscAmt", "ColDisc1Amt", "ColDisc2Amt" })
                    Assert.False(double.IsInfinity(Extension.ToDouble(grd.Rows[0].Cells[cCol].Value)) || double.IsNaN(Extension.ToDouble(grd.Rows[0].Cells[cCol].Value)), cCol);
                // 1180 is 1000 plus 18% GST, so the discount amounts typed earlier must end up not
                // lowering the net.
                Assert.Equal(1180d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                // The same for the tax amounts typed on a second line without a rate.
                PickItem(grd, 1, nItem);
                // The second line gets tax amounts of 10 before its pieces and rate, the same
                // zero-amount case for the tax percentages.
                foreach (string cCol in new[] { "ColVatAmt", "ColCessAmt", "ColSGstAmt", "ColCGstAmt", "ColIGstAmt" })
                    GridType(grd, 1, cCol, 10);
                GridType(grd, 1, "ColPcs", 10);
                GridType(grd, 1, "ColRate", 100);
                // Every tax percentage on that line must be a finite number.
                foreach (string cCol in new[] { "ColVatPer", "ColCessPer", "ColSGstPer", "ColCGstPer", "ColIGstPer" })
                    Assert.False(double.IsInfinity(Extension.ToDouble(grd.Rows[1].Cells[cCol].Value)) || double.IsNaN(Extension.ToDouble(grd.Rows[1].Cells[cCol].Value)), cCol);
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// An e-invoiced sale invoice kept at its delete keeps what it has and logs nothing: No to
        /// the e-invoice warning keeps its service rows; Yes while a lorry load uses it logs no
        /// deletion of the e-invoice.
        /// </summary>
        [Fact]
        public void EInvoicedSaleInvoiceKeptAtDeleteKeepsItsServiceRowsAndLogsNothing()
        {
            OpenTestCompany();
            // Invoice 7103 for a party with a GSTIN the service accepts.
            int nSale = StoredInvoice(7103, "27AAACX9999Q1Z2");
            // Marked as e-invoiced by setting its IRN, acknowledgement number and acknowledgement
            // date directly.
            BaseClass.ExecuteSQL("Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set eInvoiceIrn = 'IRN7103', eInvoiceAckNo = '112510000007103', eInvoiceAckDt = '20251115' where SaleId = " + nSale);
            // A SRVC row that points at the invoice through SaleServiceId, written as text. The
            // delete must leave it in place when the delete is turned down.
            Insert("SaleMst", "SaleId", "Entry,Code,InvNo,InvDt,SaleServiceId", "'SRVC','SRVC',7103,'20251215','" + nSale + "'");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                // The DRCT screen under mnuEstSaleMst, the same one the e-invoice test uses.
                var frm = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "DRCT", "mnuEstSaleMst");
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.InvNo,0) = 7103";
                Click(frm, "btnView");
                Assert.Equal("7103", Ctl<TextBox>(frm, "txtInvNo").Text);
                // No to the e-invoice warning and Yes to every other question, so only that
                // warning stops the delete.
                Answer = text => text.Contains("EInvoice already") ? DialogResult.No : DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Contains(Messages, m => m.Contains("EInvoice already"));
                // The invoice and its SRVC row both remain.
                Assert.Equal(1, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSale).Rows.Count);
                Assert.Equal(1, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where Entry = 'SRVC' and SaleServiceId = '" + nSale + "'").Rows.Count);

                // An LRLoadDet row that uses the invoice. With Yes to everything, the delete must
                // still refuse with its in-use message.
                Insert("LRLoadDet", "SaleId", "SaleId", nSale.ToString());
                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Contains(Messages, m => m.Contains("This entry is used in"));
                // The invoice remains, and SaleMst_EInvDel has no log row for it.
                Assert.Equal(1, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSale).Rows.Count);
                Assert.Equal(0, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst_EInvDel where SaleId = " + nSale).Rows.Count);
                // The LRLoadDet row is removed so it does not outlast this test.
                BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet where SaleId = " + nSale);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale return (SRTN) from the menu: a return of two lines is saved with its serial
        /// number, its lines and its journal (sales book against the customer, the mirror of a
        /// sale), found again, a line changed (the journal follows), printed through its print
        /// file, and deleted with them.
        /// </summary>
        [Fact]
        public void SaleReturnWithTwoLinesIsSavedWithItsJournalAndDeleted()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK T", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER T", "SALES", "24AAACR2222B1Z5");
            int nItem1 = NewItem("SRTN ITEM A", 100), nItem2 = NewItem("SRTN ITEM B", 50);
            // Earlier returns of this customer are removed, so the party filter below finds only
            // the one saved here.
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where AccId = " + nParty);
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleRtnMst' and CtrlName = 'grdPurc'");
            // Pieces as the rate basis for the return screen's lines.
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleRtnMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                // The return's date goes in txtSerialDt.
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
                // 2 x 100 = 200.
                GridLine(frm, 0, nItem1, 2, 100);
                // 1 x 50 = 50, so the return is taxable on 250.
                GridLine(frm, 1, nItem2, 1, 50);
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));

                DataTable rtn = Rows("Select SaleRtnId,SerialNo,BookId,FinalAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where AccId = " + nParty);
                Assert.Equal(1, rtn.Rows.Count);
                int nRtnId = Extension.ToInt32(rtn.Rows[0]["SaleRtnId"]);
                // The serial number only has to be positive.
                Assert.True(Extension.ToInt32(rtn.Rows[0]["SerialNo"]) > 0);
                DataTable lines = Rows("Select ItemId,Pcs,Rate from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet where SaleRtnId = " + nRtnId + " order by SrNo, SaleRtnDetId");
                Assert.Equal(new[] { nItem1, nItem2 }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])).ToArray());
                DataTable journal = Rows("Select DrAcId,CrAcId from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'SRTN' and RecordId = " + nRtnId);
                Assert.Equal(1, journal.Rows.Count);
                // The mirror of a sale: the book is debited and the customer credited.
                Assert.Equal(nBook, Extension.ToInt32(journal.Rows[0]["DrAcId"]));
                Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["CrAcId"]));
                // 295 = 250 + 18%.
                Assert.Equal(295d, Extension.ToDouble(rtn.Rows[0]["FinalAmt"]));

                // Found again by its number, the second line changed to 3 pieces: the line, the
                // amount (350 + 18%) and the journal follow.
                // (Add and Cancel take the screen off the return first.)
                Click(frm, "btnAdd");
                // Add then Cancel takes the screen off the saved return before View.
                Click(frm, "btnCancel");
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleRtnMst.SaleRtnId,0) = " + nRtnId;
                // View finds the return by its id through the Tag set above, and the serial number
                // shown must be the stored one.
                Click(frm, "btnView");
                Assert.Equal(Extension.ToInt32(rtn.Rows[0]["SerialNo"]), Extension.ToInt32(Ctl<TextBox>(frm, "txtSerialNo").Text));
                Click(frm, "btnEdit");
                // 3 pieces at 50 give 150, so the return is taxable on 350, which is 413 with 18%.
                GridType(Ctl<DataGridView>(frm, "grdPurc"), 1, "ColPcs", 3);
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));
                lines = Rows("Select Pcs from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet where SaleRtnId = " + nRtnId + " order by SrNo, SaleRtnDetId");
                Assert.Equal(new[] { 2d, 3d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])).ToArray());
                // The stored final amount and the single journal entry both follow, at 413.
                Assert.Equal(413d, Extension.ToDouble(Scalar("Select FinalAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where SaleRtnId = " + nRtnId)));
                journal = Rows("Select Amount from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'SRTN' and RecordId = " + nRtnId);
                Assert.Equal(1, journal.Rows.Count);
                Assert.Equal(413d, Extension.ToDouble(journal.Rows[0]["Amount"]));

                // Printed through its print file: the serial number on top, a row a line.
                string cTemplate = PrintExcelFile.TemplatePath("SaleRtnTest.xlsx");
                // The template folder is made if missing. EPPlus then writes the serial number
                // placeholder in A1 and, in row 2, the line row of serial, item name and pieces.
                Directory.CreateDirectory(Path.GetDirectoryName(cTemplate));
                using (var pkg = new OfficeOpenXml.ExcelPackage())
                {
                    var ws = pkg.Workbook.Worksheets.Add("Return");
                    ws.Cells[1, 1].Value = "#SerialNo#";
                    ws.Cells[2, 1].Value = "#SrNo#";
                    ws.Cells[2, 2].Value = "#ItemName#";
                    ws.Cells[2, 3].Value = "#Pcs#";
                    pkg.SaveAs(new FileInfo(cTemplate));
                }
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmSaleRtnMst'");
                // The FormExcel row ties the return screen's menu to this template and to a
                // printer named SrtnTestPrinter.
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefPrinter,DefCopy) Values ('frmSaleRtnMst','mnuSaleReturn','SaleRtnTest.xlsx','SrtnTestPrinter',1)");
                // The print is read back as a file from this folder under PrinterFolder. The
                // folder is cleared first so Single below finds only this print.
                string cPrinterDir = Path.Combine(PrintExcelFile.PrinterFolder, "SrtnTestPrinter");
                if (Directory.Exists(cPrinterDir))
                    Directory.Delete(cPrinterDir, true);
                Click(frm, "btnPrint");
                // A second of pumping for the print to be written.
                Pump(1000);
                using (var pkg = new OfficeOpenXml.ExcelPackage(new FileInfo(Directory.GetFiles(cPrinterDir).Single())))
                {
                    var ws = pkg.Workbook.Worksheets.First();
                    // A1 holds the serial number. The template's line row repeats once per line,
                    // on rows 2 and 3 in line order, with item names and the edited pieces.
                    Assert.Equal(Extension.ToInt32(rtn.Rows[0]["SerialNo"]), Extension.ToInt32(ws.Cells[1, 1].Value));
                    Assert.Equal(new[] { "SRTN ITEM A", "SRTN ITEM B" }, new[] { Extension.Tostring(ws.Cells[2, 2].Value), Extension.Tostring(ws.Cells[3, 2].Value) });
                    Assert.Equal(new[] { 2d, 3d }, new[] { Extension.ToDouble(ws.Cells[2, 3].Value), Extension.ToDouble(ws.Cells[3, 3].Value) });
                }

                Answer = text => DialogResult.Yes;
                // With Yes to all, the return is deleted.
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select SaleRtnId from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where SaleRtnId = " + nRtnId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale return From: Bill: the customer's saved invoice picked from the bill list and its
        /// two items from the item list go in as lines with their pieces and rates; the bill
        /// adjusted (Adjust, the return's amount typed against it), a line changed afterwards shows
        /// its difference at once and is refused, and the balanced return is saved with its lines,
        /// its journal and the bill's return amount, which the return's delete takes off the bill
        /// again.
        /// </summary>
        [Fact]
        public void SaleReturnFromBillTakesTheBillsItems()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK B", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER B", "SALES", "24AAACR2222B1Z5");
            int nItem1 = NewItem("SRTN ITEM C", 100), nItem2 = NewItem("SRTN ITEM D", 50);
            // The users' grid setting that gives a new line its rate basis ("Per"): the pieces.
            foreach (string cForm in new[] { "frmSaleMst", "frmSaleRtnMst" })
            {
                // Both screens use pieces as the rate basis: the invoice supplies the bill, and
                // the return takes its lines from that bill.
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = '" + cForm + "' and CtrlName = 'grdPurc'");
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'" + cForm + "','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            }
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var inv = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(inv, "btnAdd");
                Ctl<ComboBox>(inv, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(inv, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(inv, "txtInvDt").Text = "15/06/2025";
                // 10 x 100 and 4 x 50, so the bill is 1200 + 18% = 1416.
                GridLine(inv, 0, nItem1, 10, 100);
                GridLine(inv, 1, nItem2, 4, 50);
                Click(inv, "btnSave");
                Pump(500);
                // Once saved, the invoice screen is closed; only its stored rows are used from
                // here on.
                inv.Close();
                // The party is new, so its newest sale is this invoice.
                int nSaleId = Extension.ToInt32(Scalar("Select max(SaleId) from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where AccId = " + nParty));

                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
                // Choosing Bill opens the customer's bill list and then that bill's item list, and
                // the timer selects every row in each. ScreenTestHelpers.Type is named in full
                // because this class's own four-argument Type hides the imported method.
                ScreenTestHelpers.Type(frm, "cboFromOrdChl", "Bill");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                // The lines are compared sorted, so the check does not depend on the order the
                // items came in.
                Assert.Equal(new[] { "10 x 100", "4 x 50" }, grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Extension.ToDouble(r.Cells["ColPcs"].Value) + " x " + Extension.ToDouble(r.Cells["ColRate"].Value)).OrderBy(c => c));
                // Adjust opens the bill grid, and the return's final amount is typed against the
                // first bill, which brings the difference to 0.00.
                Ctl<Button>(frm, "btnAdjust").PerformClick();
                GridType(Ctl<DataGridView>(frm, "grdAdjBill"), 0, "ColAdjAmt", Ctl<TextBox>(frm, "txtFinalAmt").Text);
                Assert.Equal("0.00", Ctl<TextBox>(frm, "TextDiffAmt").Text);
                // A line changed after the adjustment, 9 pieces instead of 10: Diff.Amt shows the
                // new difference at once (100 + 18%) and Save is refused with nothing stored.
                int nRow = grd.Rows.Cast<DataGridViewRow>().First(r => Extension.ToDouble(r.Cells["ColPcs"].Value) == 10).Index;
                // 9 pieces instead of 10: taxable 900 + 200 = 1100, final 1298, and against the
                // 1416 adjusted the difference is -118.
                GridType(grd, nRow, "ColPcs", 9);
                Assert.Equal(new[] { "1298.00", "-118.00" }, new[] { Ctl<TextBox>(frm, "txtFinalAmt").Text, Ctl<TextBox>(frm, "TextDiffAmt").Text });
                // The save is refused while the difference is not zero.
                Click(frm, "btnSave");
                Pump(500);
                Assert.Contains(Messages, m => m.Contains("Difference amount must be zero"));
                // Nothing has been stored for the party.
                Assert.Equal(0, Extension.ToInt32(Scalar("Select count(*) from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where AccId = " + nParty)));
                // Back to 10 pieces, the difference returns to 0.00 and the save goes through.
                GridType(grd, nRow, "ColPcs", 10);
                Assert.Equal("0.00", Ctl<TextBox>(frm, "TextDiffAmt").Text);
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));

                int nRtnId = Extension.ToInt32(Scalar("Select max(SaleRtnId) from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where AccId = " + nParty));
                // Ordered by ItemId; item C was made before item D, so it comes first as long as
                // ids grow.
                DataTable lines = Rows("Select ItemId,Pcs,Rate from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet where SaleRtnId = " + nRtnId + " order by ItemId");
                Assert.Equal(new[] { nItem1 + ":10:100", nItem2 + ":4:50" }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"]) + ":" + Extension.ToDouble(r["Pcs"]) + ":" + Extension.ToDouble(r["Rate"])));
                DataTable journal = Rows("Select DrAcId,CrAcId,Amount from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'SRTN' and RecordId = " + nRtnId);
                // One journal entry: the book debited and the customer credited for 1416.
                Assert.Equal(new[] { nBook + ":" + nParty + ":1416" }, journal.AsEnumerable().Select(r => Extension.ToInt32(r["DrAcId"]) + ":" + Extension.ToInt32(r["CrAcId"]) + ":" + Extension.ToDouble(r["Amount"])));
                // The invoice's bill row records the 1416 as its return amount.
                Assert.Equal(1416d, Extension.ToDouble(Scalar("Select ReturnAmt from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where Entry = 'SALE' and RecordId = " + nSaleId)));

                // Deleted, the return's amount comes off the bill again.
                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(500);
                // After the delete, the invoice's ReturnAmt and its bill row's ReturnAmt must both
                // read 0, taken in that column order from the single joined row.
                Assert.Equal(new[] { 0d, 0d }, Rows("Select SaleMst.ReturnAmt,AdjBillMst.ReturnAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleMst join " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst on AdjBillMst.RecordId = SaleMst.SaleId and AdjBillMst.Entry = 'SALE' where SaleId = " + nSaleId).Rows[0].ItemArray.Select(v => Extension.ToDouble(v)));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale return: Add, then Save at once (the date box never entered, so the return has no
        /// date): it is saved with its journal, dated 01/01/1900 as the screens' own SQL writes an
        /// empty date.
        /// </summary>
        [Fact]
        public void SaleReturnSavedAtOnceWithoutDate()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                // Add and then Save at once: the date box is never entered, so the return has no
                // date.
                Click(frm, "btnAdd");
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));
                // The newest return with a null SerialDt is the one just saved.
                int nRtnId = Extension.ToInt32(Scalar("Select max(SaleRtnId) from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where SerialDt is null"));
                // The journal's Date must equal SQL Server's zero datetime, which is what an empty
                // string converts to.
                Assert.Equal(new DateTime(1900, 1, 1), Scalar("Select Date from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'SRTN' and RecordId = " + nRtnId));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale return From: Bill, saved, found again and changed: Edit, From: Bill chosen again
        /// and the bill's item picked again: the line is still there, and the return saves with
        /// it (not refused, no line lost).
        /// </summary>
        [Fact]
        public void SaleReturnEditedFromBillKeepsItsLine()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK E", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER E", "SALES", "24AAACR2222B1Z5");
            int nItem = NewItem("SRTN ITEM E", 100);
            // Both screens use pieces as the rate basis, as in the other From: Bill tests.
            foreach (string cForm in new[] { "frmSaleMst", "frmSaleRtnMst" })
            {
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = '" + cForm + "' and CtrlName = 'grdPurc'");
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'" + cForm + "','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            }
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var inv = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(inv, "btnAdd");
                Ctl<ComboBox>(inv, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(inv, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(inv, "txtInvDt").Text = "15/06/2025";
                // One line of 3 x 100.
                GridLine(inv, 0, nItem, 3, 100);
                Click(inv, "btnSave");
                Pump(500);
                inv.Close();

                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
                // A return of the whole bill, adjusted in full so it saves.
                ScreenTestHelpers.Type(frm, "cboFromOrdChl", "Bill");
                Ctl<Button>(frm, "btnAdjust").PerformClick();
                GridType(Ctl<DataGridView>(frm, "grdAdjBill"), 0, "ColAdjAmt", Ctl<TextBox>(frm, "txtFinalAmt").Text);
                Click(frm, "btnSave");
                Pump(500);
                // The party is new, so its newest return is this one.
                int nRtnId = Extension.ToInt32(Scalar("Select max(SaleRtnId) from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst where AccId = " + nParty));

                Click(frm, "btnAdd");
                // Add then Cancel takes the screen off the saved return before View.
                Click(frm, "btnCancel");
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleRtnMst.SaleRtnId,0) = " + nRtnId;
                // View finds the return by its id, then Edit and Bill chosen again run the bill
                // and item lists a second time.
                Click(frm, "btnView");
                Click(frm, "btnEdit");
                ScreenTestHelpers.Type(frm, "cboFromOrdChl", "Bill");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                // Exactly one line of 3 x 100 must be there: the repeated pick neither lost the
                // line nor added a second copy.
                Assert.Equal(new[] { "3 x 100" }, grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Extension.ToDouble(r.Cells["ColPcs"].Value) + " x " + Extension.ToDouble(r.Cells["ColRate"].Value)));
                Click(frm, "btnSave");
                Pump(500);
                // Neither an exception nor the zero-difference refusal may appear.
                Assert.DoesNotContain(Messages, m => m.Contains("xception") || m.Contains("Difference amount must be zero"));
                DataTable lines = Rows("Select ItemId,Pcs,Rate from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet where SaleRtnId = " + nRtnId);
                // The stored line is still item, 3 pieces, rate 100.
                Assert.Equal(new[] { nItem + ":3:100" }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"]) + ":" + Extension.ToDouble(r["Pcs"]) + ":" + Extension.ToDouble(r["Rate"])));
                frm.Close();
            }
            answering.Stop();
        }

        // The users' item grid setting of the sale return screen (and the sale invoice's).
        static void ReturnGrid(string cXml, params string[] aForms)
        {
            // frmSaleRtnMst is always added after the given forms, and each form's row for user 0
            // is replaced with cXml. The XML goes into the SQL text as it is, so it must contain
            // no single quote.
            foreach (string cForm in aForms.Concat(new[] { "frmSaleRtnMst" }))
            {
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = '" + cForm + "' and CtrlName = 'grdPurc'");
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'" + cForm + "','grdPurc','" + cXml + "')");
            }
        }

        /// <summary>
        /// Sale return From: Bill, adjusted against the customer's bill of 590: an amount above its
        /// balance is refused and leaves the bill open; its full balance closes it, and a lower
        /// amount typed afterwards opens it again, in the grid and on the bill's sale.
        /// </summary>
        [Fact]
        public void SaleReturnAdjustmentClosesTheBillOnlyWhenPaid()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK S", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER S", "SALES", "24AAACR2222B1Z5");
            int nItem = NewItem("SRTN ITEM S", 100);
            // Pieces as the rate basis for both the invoice and the return.
            ReturnGrid("<Grid DefRateAppName=\"ColPcs\"/>", "frmSaleMst");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var inv = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(inv, "btnAdd");
                Ctl<ComboBox>(inv, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(inv, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(inv, "txtInvDt").Text = "15/06/2025";
                // 5 x 100 = 500, which is 590 with 18%: the bill's balance.
                GridLine(inv, 0, nItem, 5, 100);
                Click(inv, "btnSave");
                Pump(500);
                inv.Close();

                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
                ScreenTestHelpers.Type(frm, "cboFromOrdChl", "Bill");
                Ctl<Button>(frm, "btnAdjust").PerformClick();
                DataGridView adj = Ctl<DataGridView>(frm, "grdAdjBill");
                // status joins the grid's ColStatus and the Status of the bound line's sale with a
                // colon. The asserts expect P while the bill stays open and C once its full
                // balance is adjusted.
                Func<string> status = () => Extension.Tostring(adj.Rows[0].Cells["ColStatus"].Value) + ":" + Extension.Tostring(((Transaction.Models.SaleRtnMst.SaleRtnAdjDet)adj.Rows[0].DataBoundItem).Sale?.Status);
                // 1000 is above the 590 balance. Refusing it can make the grid throw
                // InvalidOperationException, which is caught so the message and status can still
                // be checked.
                try { GridType(adj, 0, "ColAdjAmt", 1000); } catch (InvalidOperationException) { }
                Assert.Contains(Messages, m => m.Contains("Adjust Amount cannot be > Balance Amount"));
                Assert.Equal("P:P", status());
                // CancelEdit drops the refused value still in the cell before the next amount is
                // typed.
                adj.CancelEdit();
                // 590, the full balance, must close the bill both in the grid and on its sale.
                GridType(adj, 0, "ColAdjAmt", 590);
                Assert.Equal("C:C", status());
                // 472 leaves 118 open, so both go back to P.
                GridType(adj, 0, "ColAdjAmt", 472);
                Assert.Equal("P:P", status());
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale return line at a box rate with net pieces shown, for an item with no pieces per
        /// box: the line's amount is its boxes at the rate (2 x 100), not a division by zero.
        /// </summary>
        [Fact]
        public void SaleReturnBoxRateWithoutPiecesPerBox()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK X", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER X", "SALES", "24AAACR2222B1Z5");
            int nItem = NewItem("SRTN ITEM BOX", 100);
            // Boxes are the rate basis and the net pieces column is shown; NewItem sets no pieces
            // per box for the item.
            ReturnGrid("<Grid DefRateAppName=\"ColBox\"><Column Name=\"ColNetPcs\" Visible=\"Y\"/></Grid>");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, nItem);
                GridType(grd, 0, "ColBox", 2);
                GridType(grd, 0, "ColRate", 100);
                // Read from the bound SaleRtnDet: 2 boxes at 100 must give 200.
                Assert.Equal(200d, Extension.ToDouble(((Transaction.Models.SaleRtnMst.SaleRtnDet)grd.Rows[0].DataBoundItem).Amt));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale return with case and expiry columns shown, of an item without pieces per case:
        /// 24 pieces typed after 2 cases leave the 2 cases (no infinite case count).
        /// </summary>
        [Fact]
        public void SaleReturnPiecesWithoutPiecesPerCase()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK X", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER X", "SALES", "24AAACR2222B1Z5");
            int nItem = NewItem("SRTN ITEM CASE", 100);
            // Case and expiry columns are shown; NewItem sets no pieces per case for the item.
            ReturnGrid("<Grid DefRateAppName=\"ColPcs\"><Column Name=\"colPCase\" Visible=\"Y\"/><Column Name=\"ColExpDt\" Visible=\"Y\"/></Grid>");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, nItem);
                GridType(grd, 0, "colPCase", 2);
                // 24 pieces typed after 2 cases must leave PCase at 2. With no pieces per case, a
                // case count worked out from the pieces would not be a finite number.
                GridType(grd, 0, "ColPcs", 24);
                Assert.Equal(2d, Extension.ToDouble(((Transaction.Models.SaleRtnMst.SaleRtnDet)grd.Rows[0].DataBoundItem).PCase));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale return with a NOCHANGE formula on the cess amount: the line's item's fixed cess
        /// (20) stays the cess amount when its pieces and rate are typed, with its percentage of
        /// the line's 1000.
        /// </summary>
        [Fact]
        public void SaleReturnFixedCessOfTheLinesItem()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK X", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER X", "SALES", "24AAACR2222B1Z5");
            int nItem = NewItem("SRTN ITEM CESS", 100);
            // The item's SpCessPer is set to 20.
            BaseClass.ExecuteSQL("Update " + GlobalVars.gCurDatabase + ".dbo.ItemMst set SpCessPer = 20 where ItemId = " + nItem);
            // NOCHANGE is set as the formula of the cess amount column in the return's grid
            // setting.
            ReturnGrid("<Grid DefRateAppName=\"ColPcs\"><Column Name=\"ColCessAmt\" Formula=\"NOCHANGE\"/></Grid>");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                GridLine(frm, 0, nItem, 10, 100);
                var det = (Transaction.Models.SaleRtnMst.SaleRtnDet)Ctl<DataGridView>(frm, "grdPurc").Rows[0].DataBoundItem;
                // Amount 1000 from 10 x 100, cess amount 20, and cess percentage 2, since 20 /
                // 1000 x 100 = 2.
                Assert.Equal(new[] { 1000d, 20d, 2d }, new[] { Extension.ToDouble(det.Amt), Extension.ToDouble(det.CessAmt), Extension.ToDouble(det.CessPer) });
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Space in a sale return line's pieces opens the line's serial grid with its serial
        /// fields (ProdNo, Remarks, EngineNo, ChasisNo, Colour, KeyNo).
        /// </summary>
        [Fact]
        public void SaleReturnSpaceInPiecesOpensTheSerialGrid()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK X", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER X", "SALES", "24AAACR2222B1Z5");
            int nItem = NewItem("SRTN ITEM SERIAL", 100);
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                GridLine(frm, 0, nItem, 1, 100);
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                // The pieces cell is made current, then the grid's protected OnKeyPress is called
                // through reflection with a space, just as a key press in that cell would arrive.
                grd.CurrentCell = grd.Rows[0].Cells["ColPcs"];
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grd, new object[] { new KeyPressEventArgs(' ') });
                DataGridView sub = Ctl<DataGridView>(frm, "grdSubDet");
                // The serial grid must be visible and have every serial column listed.
                Assert.True(sub.Visible);
                Assert.All(new[] { "ProdNo", "Remarks", "EngineNo", "ChasisNo", "Colour", "KeyNo" }, c => Assert.NotNull(sub.Columns[c]));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Discount amounts typed on a sale return line that has no amount yet give no endless
        /// percentage: once the rate is typed the line's discounts stay numbers.
        /// </summary>
        [Fact]
        public void SaleReturnDiscountTypedBeforeTheRateKeepsTheLineANumber()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK X", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER X", "SALES", "24AAACR2222B1Z5");
            // Sale rate 0, so the line has no amount until its rate is typed.
            int nItem = NewItem("SRTN ITEM NO RATE", 0);
            ReturnGrid("<Grid DefRateAppName=\"ColPcs\"/>");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, nItem);
                // 10 pieces at rate 0 leave the amount at 0 when the discount amounts of 10 are
                // typed.
                GridType(grd, 0, "ColPcs", 10);
                foreach (string cCol in new[] { "ColDiscAmt", "ColDisc1Amt", "ColDisc2Amt" })
                    GridType(grd, 0, cCol, 10);
                GridType(grd, 0, "ColRate", 100);
                // The rate typed last gives 10 x 100 = 1000 on the bound line.
                Assert.Equal(1000d, Extension.ToDouble(((Transaction.Models.SaleRtnMst.SaleRtnDet)grd.Rows[0].DataBoundItem).Amt));
                // Every discount percentage and amount must be a finite number.
                foreach (string cCol in new[] { "ColDiscPer", "ColDisc1Per", "ColDisc2Per", "ColDiscAmt", "ColDisc1Amt", "ColDisc2Amt" })
                    Assert.False(double.IsInfinity(Extension.ToDouble(grd.Rows[0].Cells[cCol].Value)) || double.IsNaN(Extension.ToDouble(grd.Rows[0].Cells[cCol].Value)), cCol);
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale return From: Bill, adjusted against the customer's bill of 590 in full: the saved
        /// return leaves the bill a balance of 0, and its delete gives the bill its 590 again.
        /// </summary>
        [Fact]
        public void SaleReturnFromBillKeepsTheBillsBalance()
        {
            OpenTestCompany();
            int nBook = NewAccount("SRTN BOOK L", "SALES BOOK");
            int nParty = NewAccount("SRTN CUSTOMER L", "SALES", "24AAACR2222B1Z5");
            int nItem = NewItem("SRTN ITEM L", 100);
            ReturnGrid("<Grid DefRateAppName=\"ColPcs\"/>", "frmSaleMst");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var inv = OpenFromMenu<frmSaleMst>(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(inv, "btnAdd");
                Ctl<ComboBox>(inv, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(inv, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(inv, "txtInvDt").Text = "15/06/2025";
                // 5 x 100 = 500, so the bill is 590 with 18%.
                GridLine(inv, 0, nItem, 5, 100);
                Click(inv, "btnSave");
                Pump(500);
                inv.Close();
                // Reads the balance of the bill of the party's newest sale, which is the invoice
                // just saved. The query is run again after the save and again after the delete.
                string cBalance = "Select BalAmt from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where Entry = 'SALE' and RecordId = " + Extension.ToInt32(Scalar("Select max(SaleId) from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where AccId = " + nParty));

                var frm = OpenFromMenu<frmSaleRtnMst>(mdi, "Transaction.frmSaleRtnMst", "SRTN", "mnuSaleReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
                ScreenTestHelpers.Type(frm, "cboFromOrdChl", "Bill");
                Ctl<Button>(frm, "btnAdjust").PerformClick();
                // The whole final amount of 590 is typed against the bill.
                GridType(Ctl<DataGridView>(frm, "grdAdjBill"), 0, "ColAdjAmt", Ctl<TextBox>(frm, "txtFinalAmt").Text);
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));
                // The full adjustment leaves the bill a balance of 0.
                Assert.Equal(0d, Extension.ToDouble(Scalar(cBalance)));
                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(500);
                // The delete gives the bill back its 590.
                Assert.Equal(590d, Extension.ToDouble(Scalar(cBalance)));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Barcode invoice (mnuSaleInvBarcode): scanning a purchased piece's barcode (its purchase
        /// sub-line id) adds a one-piece line of that item at the purchase line's sale rate; a
        /// second scan of the same piece is refused; an invoice of two scanned pieces is saved
        /// with the barcodes on its lines, its journal and its bill, found again, a line's rate
        /// changed (journal and bill follow), printed through its print file, and deleted.
        /// </summary>
        [Fact]
        public void BarcodeInvoiceScanAddsTheLineAndSaves()
        {
            OpenTestCompany();
            int nBook = NewAccount("BRCD BOOK T", "SALES BOOK");
            // The screen's account list holds the bank accounts (its designer's query).
            int nParty = NewAccount("BRCD BANK T", "BANK", "24AAACB3333C1Z5");
            int nItem1 = NewItem("BRCD ITEM A", 80), nItem2 = NewItem("BRCD ITEM B", 40);
            // Two purchase lines with sale rates 75 and 25; no purchase header is inserted, so
            // their PurcId is 0.
            int nPurcDet1 = Insert("PurcDet", "PurcDetId", "PurcId,SrNo,ItemId,Pcs,Rate,SaleRate,Mrp", "0,1," + nItem1 + ",1,60,75,90");
            int nPurcDet2 = Insert("PurcDet", "PurcDetId", "PurcId,SrNo,ItemId,Pcs,Rate,SaleRate,Mrp", "0,2," + nItem2 + ",1,30,25,30");
            // One sub-line for each purchase line. These sub-line ids are the barcodes scanned
            // below.
            int nBarcode1 = Insert("PurcSubDet", "PurcSubDetId", "PurcDetId,SrNo,ProdNo", nPurcDet1 + ",1,'P-1'");
            int nBarcode2 = Insert("PurcSubDet", "PurcSubDetId", "PurcDetId,SrNo,ProdNo", nPurcDet2 + ",1,'P-2'");
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleBrcdMst' and CtrlName = 'grdPurc'");
            // Pieces as the rate basis for the barcode screen's lines.
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleBrcdMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleBrcdMst>(mdi, "Transaction.frmSaleBrcdMst", "SALE", "mnuSaleInvBarcode");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "16/06/2025";
                // The mode is set by its text to Credit.
                Ctl<ComboBox>(frm, "cboMode").Text = "Credit";
                // New-row editing is switched off, so grd.Rows.Count below counts only the scanned
                // lines.
                Ctl<DataGridView>(frm, "grdPurc").AllowUserToAddRows = false;
                TextBox txtBarcode = Ctl<TextBox>(frm, "TextPurcSubDetId");
                // OnKeyDown is protected on Control, so it is invoked through reflection with
                // Return, as the Enter key after a scan would raise it.
                MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                // The first barcode is scanned twice and then the second once. The repeat must be
                // refused with a message, leaving two lines.
                foreach (int nBarcode in new[] { nBarcode1, nBarcode1, nBarcode2 })
                {
                    txtBarcode.Text = nBarcode.ToString();
                    onKeyDown.Invoke(txtBarcode, new object[] { new KeyEventArgs(Keys.Return) });
                    Pump(100);
                }
                Assert.Contains(Messages, m => m.Contains("is already in this invoice"));
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                Assert.Equal(2, grd.Rows.Count);
                Assert.Equal(new[] { nItem1, nItem2 }, new[] { Extension.ToInt32(grd.Rows[0].Cells["ColItemId"].Value), Extension.ToInt32(grd.Rows[1].Cells["ColItemId"].Value) });
                Assert.Equal(new[] { 1d, 1d }, new[] { Extension.ToDouble(grd.Rows[0].Cells["ColPcs"].Value), Extension.ToDouble(grd.Rows[1].Cells["ColPcs"].Value) });
                // Each line takes its purchase line's SaleRate, 75 and 25, rather than the
                // purchase Rate or the item's own sale rate.
                Assert.Equal(new[] { 75d, 25d }, new[] { Extension.ToDouble(grd.Rows[0].Cells["ColRate"].Value), Extension.ToDouble(grd.Rows[1].Cells["ColRate"].Value) });
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));

                DataTable sale = Rows("Select SaleId,InvNo,NetAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where AccId = " + nParty);
                Assert.Equal(1, sale.Rows.Count);
                int nSaleId = Extension.ToInt32(sale.Rows[0]["SaleId"]);
                int nInvNo = Extension.ToInt32(sale.Rows[0]["InvNo"]);
                // 75 + 25 at 18% GST.
                Assert.Equal(118d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
                DataTable lines = Rows("Select ItemId,PurcSubDetId,Rate,Amt from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where SaleId = " + nSaleId + " order by SrNo, SaleDetId");
                // Each saved line stores its scanned sub-line id in PurcSubDetId.
                Assert.Equal(new[] { nBarcode1, nBarcode2 }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["PurcSubDetId"])).ToArray());
                Assert.Equal(new[] { nItem1, nItem2 }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])).ToArray());
                Assert.Equal(new[] { 75d, 25d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Amt"])).ToArray());
                // The party must be debited and the book credited in a single entry. This query
                // and the bill query are reused after the edit.
                string cJournal = "Select Amount from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'SALE' and RecordId = " + nSaleId + " and DrAcId = " + nParty + " and CrAcId = " + nBook;
                string cBill = "Select Amount from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where Code = 'SALE' and RecordId = " + nSaleId;
                Assert.Equal(new[] { 118d }, Rows(cJournal).AsEnumerable().Select(r => Extension.ToDouble(r["Amount"])).ToArray());
                Assert.Equal(118d, Extension.ToDouble(Scalar(cBill)));

                // Found again by its number, the second line's rate changed to 35.
                Click(frm, "btnAdd");
                // After Add, the new invoice starts with the saved invoice's date.
                Assert.Equal("16/06/2025", Ctl<MaskedTextBox>(frm, "txtInvDt").Text); // the next invoice shows the date carried over
                Click(frm, "btnCancel");
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.SaleId,0) = " + nSaleId;
                // View finds the invoice by its SaleId through the Tag set above.
                Click(frm, "btnView");
                Assert.Equal(nInvNo, Extension.ToInt32(Ctl<TextBox>(frm, "txtInvNo").Text));
                Click(frm, "btnEdit");
                GridType(grd, 1, "ColRate", 35);
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));
                lines = Rows("Select Rate,Amt from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where SaleId = " + nSaleId + " order by SrNo, SaleDetId");
                Assert.Equal(new[] { 75d, 35d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Amt"])).ToArray());
                // Compared to two decimal places, because 129.8 is not exact as a double.
                Assert.Equal(129.8, Extension.ToDouble(Scalar("Select NetAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSaleId)), 2);
                Assert.Equal(new[] { 129.8 }, Rows(cJournal).AsEnumerable().Select(r => Math.Round(Extension.ToDouble(r["Amount"]), 2)).ToArray());
                Assert.Equal(129.8, Extension.ToDouble(Scalar(cBill)), 2);

                // Printed through its print file: a row a line.
                string cTemplate = PrintExcelFile.TemplatePath("SaleBrcdTest.xlsx");
                // The template puts the invoice number in A1 and, in row 2, the line row of item
                // name, rate and serial.
                Directory.CreateDirectory(Path.GetDirectoryName(cTemplate));
                using (var pkg = new OfficeOpenXml.ExcelPackage())
                {
                    var ws = pkg.Workbook.Worksheets.Add("Invoice");
                    ws.Cells[1, 1].Value = "#InvNo#";
                    ws.Cells[2, 1].Value = "#ItemName#";
                    ws.Cells[2, 2].Value = "#Rate#";
                    ws.Cells[2, 3].Value = "#SrNo#";
                    pkg.SaveAs(new FileInfo(cTemplate));
                }
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmSaleBrcdMst'");
                // Ties the barcode screen's menu to this template and to a printer named
                // BrcdTestPrinter.
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefPrinter,DefCopy) Values ('frmSaleBrcdMst','mnuSaleInvBarcode','SaleBrcdTest.xlsx','BrcdTestPrinter',1)");
                // The folder is cleared first so that after the print it holds only this output
                // file.
                string cPrinterDir = Path.Combine(PrintExcelFile.PrinterFolder, "BrcdTestPrinter");
                if (Directory.Exists(cPrinterDir))
                    Directory.Delete(cPrinterDir, true);
                Click(frm, "btnPrint");
                Pump(1000);
                // Single fails unless exactly one file was printed.
                string cPrinted = Directory.GetFiles(cPrinterDir).Single();
                using (var pkg = new OfficeOpenXml.ExcelPackage(new FileInfo(cPrinted)))
                {
                    var ws = pkg.Workbook.Worksheets.First();
                    // A1 holds the invoice number, and the line row repeats on rows 2 and 3 with
                    // item names and the edited rates.
                    Assert.Equal(nInvNo, Extension.ToInt32(ws.Cells[1, 1].Value));
                    Assert.Equal(new[] { "BRCD ITEM A", "BRCD ITEM B" }, new[] { Extension.Tostring(ws.Cells[2, 1].Value), Extension.Tostring(ws.Cells[3, 1].Value) });
                    Assert.Equal(new[] { 75d, 35d }, new[] { Extension.ToDouble(ws.Cells[2, 2].Value), Extension.ToDouble(ws.Cells[3, 2].Value) });
                }

                // With Yes to all, the invoice and its lines are deleted.
                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSaleId).Rows.Count);
                Assert.Equal(0, Rows("Select SaleDetId from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where SaleId = " + nSaleId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        // A barcode invoice of the party in the book (Credit, 16/06/2025) with the pieces scanned
        // in, saved; its SaleId.
        int SaveScannedInvoice(frmSaleBrcdMst frm, int nBook, int nParty, params int[] aBarcodes)
        {
            // Follows the same steps as the first barcode test: add, fill, scan each barcode, then
            // save. It returns the party's newest SaleId, which is this invoice when only one test
            // uses the party.
            Click(frm, "btnAdd");
            Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBook;
            Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
            Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "16/06/2025";
            Ctl<ComboBox>(frm, "cboMode").Text = "Credit";
            Ctl<DataGridView>(frm, "grdPurc").AllowUserToAddRows = false;
            TextBox txtBarcode = Ctl<TextBox>(frm, "TextPurcSubDetId");
            // OnKeyDown is reached through reflection because it is protected.
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int nBarcode in aBarcodes)
            {
                txtBarcode.Text = nBarcode.ToString();
                onKeyDown.Invoke(txtBarcode, new object[] { new KeyEventArgs(Keys.Return) });
                Pump(100);
            }
            Click(frm, "btnSave");
            Pump(500);
            // A save that logged any exception fails the calling test here.
            Assert.Empty(Messages.Where(m => m.Contains("xception")));
            return Extension.ToInt32(Scalar("Select max(SaleId) from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where AccId = " + nParty));
        }

        // A purchased piece of the item (its purchase line at the sale rate) with its barcode; the
        // barcode (its purchase sub-line id).
        static int NewPiece(int nItemId, double nSaleRate, string cProdNo)
        {
            // The purchase rate, sale rate and Mrp are all nSaleRate, so the scanned line's rate
            // is this value.
            int nPurcDet = Insert("PurcDet", "PurcDetId", "PurcId,SrNo,ItemId,Pcs,Rate,SaleRate,Mrp", "0,1," + nItemId + ",1," + nSaleRate + "," + nSaleRate + "," + nSaleRate);
            // Returns the sub-line id, which is the piece's barcode.
            return Insert("PurcSubDet", "PurcSubDetId", "PurcDetId,SrNo,ProdNo", nPurcDet + ",1,'" + cProdNo + "'");
        }

        /// <summary>
        /// Barcode invoice of pieces at 18% GST: their taxable value is kept in the 18% slab and
        /// none in the 0% slab.
        /// </summary>
        [Fact]
        public void BarcodeInvoiceKeepsGstPiecesOutOfTheZeroSlab()
        {
            OpenTestCompany();
            int nBook = NewAccount("BRCD BOOK S", "SALES BOOK");
            int nParty = NewAccount("BRCD BANK S", "BANK", "24AAACB3333C1Z5");
            int nItem = NewItem("BRCD ITEM S", 80);
            // Two pieces of an 18% item, at 75 and 25.
            int nBarcode1 = NewPiece(nItem, 75, "S-1"), nBarcode2 = NewPiece(nItem, 25, "S-2");
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleBrcdMst' and CtrlName = 'grdPurc'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleBrcdMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleBrcdMst>(mdi, "Transaction.frmSaleBrcdMst", "SALE", "mnuSaleInvBarcode");
                int nSaleId = SaveScannedInvoice(frm, nBook, nParty, nBarcode1, nBarcode2);
                DataTable sale = Rows("Select gAmt0,gAmt18,NetAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = " + nSaleId);
                // Values in select order: 0 taxable in the 0% slab, 100 in the 18% slab, and a net
                // of 118.
                Assert.Equal(new[] { 0d, 100d, 118d }, sale.Rows[0].ItemArray.Select(Extension.ToDouble));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Barcode invoice edited to the number of another invoice: Save asks, and on Yes the
        /// invoice is saved with a new number of its series.
        /// </summary>
        [Fact]
        public void BarcodeInvoiceEditedToATakenNumberGetsANewOne()
        {
            OpenTestCompany();
            int nBook = NewAccount("BRCD BOOK N", "SALES BOOK");
            int nParty = NewAccount("BRCD BANK N", "BANK", "24AAACB3333C1Z5");
            int nItem = NewItem("BRCD ITEM N", 80);
            int nBarcode1 = NewPiece(nItem, 75, "N-1"), nBarcode2 = NewPiece(nItem, 25, "N-2");
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmSaleBrcdMst' and CtrlName = 'grdPurc'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmSaleBrcdMst','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            // Set before the timer starts, so for the whole test it answers Yes to the new-number
            // question and No to anything else.
            Answer = text => text.Contains("Generate New Number") ? DialogResult.Yes : DialogResult.No;
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu<frmSaleBrcdMst>(mdi, "Transaction.frmSaleBrcdMst", "SALE", "mnuSaleInvBarcode");
                // Two invoices with one piece each.
                int nSaleId1 = SaveScannedInvoice(frm, nBook, nParty, nBarcode1);
                int nSaleId2 = SaveScannedInvoice(frm, nBook, nParty, nBarcode2);
                string cInvNo = "Select InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where SaleId = ";
                int nInvNo2 = Extension.ToInt32(Scalar(cInvNo + nSaleId2));
                // The second invoice is newer and has the higher number.
                Assert.True(nSaleId2 > nSaleId1 && nInvNo2 > Extension.ToInt32(Scalar(cInvNo + nSaleId1)));

                // The first invoice found again and given the second one's number.
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.SaleId,0) = " + nSaleId1;
                // View loads the first invoice through the Tag set above.
                Click(frm, "btnView");
                Click(frm, "btnEdit");
                // Its number is typed as the second invoice's, which is taken; focus then moves to
                // txtRemarks so the screen reads it.
                Type(frm, "txtInvNo", nInvNo2.ToString(), "txtRemarks");
                Click(frm, "btnSave");
                Pump(500);
                Assert.Contains(Messages, m => m.Contains("Generate New Number"));
                // On Yes the first invoice is saved with the second's number plus one, and the
                // second keeps its own number.
                Assert.Equal(nInvNo2 + 1, Extension.ToInt32(Scalar(cInvNo + nSaleId1)));
                Assert.Equal(nInvNo2, Extension.ToInt32(Scalar(cInvNo + nSaleId2)));
                frm.Close();
            }
            answering.Stop();
        }
    }
}
