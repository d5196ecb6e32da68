/*
 * Drives the accounting program's screens end to end, the way a user would. Each test sets up the
 * shared company through OpenTestCompany, opens the main window, opens a screen from its menu,
 * types into its controls and clicks its buttons. It then checks the rows the screen wrote to SQL
 * Server or, for the mobile transfer, to MariaDB. A Windows Forms timer answers message boxes and
 * the print dialog while the test pumps messages, and keeps their texts in Messages for
 * assertions. The company master screen ends its process after saving, so its runs start this same
 * test in a child process chosen by an environment variable, and the parent checks the database
 * afterwards. Connection globals and the one-time setup flag are static, and all tests share one
 * xUnit collection, so they run one after another.
 */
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
using MySql.Data.MySqlClient;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    /// <summary>
    /// Liabrary's screens as frmMDI opens them: the company master (frmCompMst), cash and bank
    /// vouchers (frmBankEntry) and the data transfer to the mobile app (frmTransferMobileAppData),
    /// against the SQL Server stand-in and MariaDB (stubs/mobileapp/start.sh).
    /// </summary>
    [Collection("Liabrary screens")]
    public class LiabraryScreenTests
    {
        /// <summary>
        /// Name of the common database. Each company's year database is named from it plus "Yr",
        /// the start year, "Id" and the CompId, as OpenTestCompany builds it and the company master
        /// test checks it.
        /// </summary>
        const string ComDb = "LiabScrTest";
        /// <summary>
        /// Taken from the environment so the run can use any SQL Server port; 1433, SQL Server's
        /// default, is used otherwise.
        /// </summary>
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        /// <summary>
        /// Connection to the mobile app's MariaDB database through MySql.Data. Its port also comes
        /// from the environment, with 3306, the MySQL default, otherwise.
        /// </summary>
        static readonly string MySqlConn = "Server=127.0.0.1;Port=" + (Environment.GetEnvironmentVariable("MYSQL_PORT") ?? "3306") + ";Database=mobileapp;Uid=mobileapp;Pwd=Mobile#2026;SslMode=None";
        /// <summary>
        /// Serialises OpenTestCompany, which sets process-wide globals and runs the one-time setup.
        /// </summary>
        static readonly object SetupLock = new object();
        // frmCompMst ends the program after it saves; its runs go in a child test process.
        const string CompMstChild = "LIAB_COMPMST_CHILD";
        /// <summary>
        /// Set once OpenTestCompany's setup has run in this process. Later calls only reset the
        /// globals and reopen the company. It is static, so it outlives the per-test instances
        /// xUnit creates.
        /// </summary>
        static bool lCompanyReady;
        /// <summary>
        /// CompId of the test company, read during setup and copied into GlobalVars.gnCompId on
        /// every call.
        /// </summary>
        static int nTestCompId;

        // Message boxes the screens showed (caption and text), answered by Answer.
        readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Called by the timer for each message box. The default answers every box Yes, which also
        /// confirms deletes.
        /// </summary>
        Func<string, DialogResult> Answer = text => DialogResult.Yes;

        /// <summary>
        /// Walks up from the folder that holds the test assembly until it finds one with a "stubs"
        /// folder, and returns that folder as the repository root. It returns null if no parent
        /// folder has one.
        /// </summary>
        static string RepoRoot()
        {
            // CodeBase is a file URI; Uri.LocalPath turns it into a file-system path.
            string dir = Path.GetDirectoryName(new Uri(typeof(LiabraryScreenTests).Assembly.CodeBase).LocalPath);
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        // The common database and one company (year 2025-26) with its database made
        // by frmUpdateTables "C", as frmCompMst makes it.
        static void OpenTestCompany()
        {
            // The lock keeps the global settings and the one-time setup together, so no caller
            // sees half-set globals.
            lock (SetupLock)
            {
                // The culture Program.Main sets: dates are day first.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
                // The connection opens master. Every query in this class names its database
                // explicitly (database.dbo.table), so the initial catalog does not matter to them.
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gMySqlConnString = MySqlConn;
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                // Runs only on the first call in this process: in the parent once, and in each
                // child once.
                if (!lCompanyReady)
                {
                    // A run starts from databases made by this build's DDL (not in frmCompMst's
                    // child runs, which work on the parent's).
                    if (Environment.GetEnvironmentVariable(CompMstChild) == null)
                    {
                        // Drops the year database of the test company (id 1) and the one the
                        // company master test's new company gets (id 2). That second name uses the
                        // year the test derives from today: a month from January to March counts
                        // as the previous year. The common database goes last.
                        BaseClass.ExecuteSQL("Drop Database " + ComDb + "Yr2025Id1");
                        BaseClass.ExecuteSQL("Drop Database " + ComDb + "Yr" + (DateTime.Today.Month > 3 ? DateTime.Today.Year : DateTime.Today.Year - 1) + "Id2");
                        BaseClass.ExecuteSQL("Drop Database " + ComDb);
                    }
                    // Builds the common database and its tables from this build's DDL; the company
                    // lookup below needs them.
                    GENERAL.Program.CreateCommonTables();
                    // The company is inserted only when it is missing. A child run skips the
                    // drops, so it finds and reuses the parent's company and year database.
                    if (Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + ComDb + ".dbo.CompMst where CompName = 'LIAB TEST CO'")) == 0)
                    {
                        // The third address line is what the cash voucher print checks. The
                        // ExRCMCNo value is the e-mail under which the mobile transfer tests
                        // register the company in MariaDB.
                        BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompName,FromDate,ToDate,ExRCMCNo,Address2,Address3) Values ('LIAB TEST CO','20250401','20260331','liabtest@mobile','LIAB ADD2','LIAB ADD3')");
                        // The CompId comes from the table's generated id, and the database name
                        // follows from it: id 1 gives the name ending "Id1".
                        int nId = Extension.ToInt32(BaseClass.ExecScalar("Select CompId from " + ComDb + ".dbo.CompMst where CompName = 'LIAB TEST CO'"));
                        string cDbName = ComDb + "Yr2025Id" + nId;
                        // The new CompId is written back into DbName so the company points at its
                        // year database.
                        BaseClass.ExecuteSQL("Update " + ComDb + ".dbo.CompMst set DbName = '" + cDbName + "' where CompId = " + nId);
                        // The year database starts empty. frmUpdateTables in mode "C" then builds
                        // its tables, so gCurDatabase must name the new database before that call.
                        BaseClass.ExecuteSQL("Create Database " + cDbName);
                        GlobalVars.gCurDatabase = cDbName;
                        // Builds the new year database's tables, the way frmCompMst does for a
                        // company it creates.
                        new frmUpdateTables("C").UpdateTables();
                    }
                    // Read whether the company was just made or already existed.
                    nTestCompId = Extension.ToInt32(BaseClass.ExecScalar("Select CompId from " + ComDb + ".dbo.CompMst where CompName = 'LIAB TEST CO'"));
                    // The cash and bank vouchers' add/less setting (one discount), as their setup
                    // saves it: with it the voucher works its bill lines out.
                    BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = 'frmBankEntry'");
                    // The row is deleted and inserted rather than updated, so exactly one user-0
                    // setting exists. BankReceiptDiscountRowNamesTheBill changes this row and puts
                    // it back, because this setup runs only once per process.
                    BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'frmBankEntry','grdBankDet','<AddLess><Row Caption=\"DISCOUNT\" Sign=\"-\"/></AddLess>')");
                    // Marks the one-time setup done, so later calls in this process skip it.
                    lCompanyReady = true;
                }
                // Set on every call, because a child's edit mode points gnCompId at another
                // company.
                GlobalVars.gnCompId = nTestCompId;
                // Reopens the company on every call, so the program's per-company state matches
                // gnCompId before any screen opens.
                GENERAL.Program.OpenCompany();
            }
        }

        /// <summary>
        /// Inserts an active account of the given type into the current year database and returns
        /// its id. Tests may reuse a name; max(AccId) returns the newest row with that name.
        /// </summary>
        static int NewAccount(string cName, string cType)
        {
            // Names are quoted straight into the SQL, so a name containing a quote cannot be
            // passed.
            BaseClass.ExecuteSQL("Insert into " + GlobalVars.gCurDatabase + ".dbo.AccMst (AccName,AccType,IsActive) Values ('" + cName + "','" + cType + "','Y')");
            return Extension.ToInt32(BaseClass.ExecScalar("Select max(AccId) from " + GlobalVars.gCurDatabase + ".dbo.AccMst where AccName = '" + cName + "'"));
        }

        // Answers every message box the code under test shows, and keeps its text.
        Timer StartAnswering()
        {
            // A Windows Forms timer ticks on the UI thread, and only while messages are being
            // pumped. So it fires inside Pump and inside the modal loops the screens run for their
            // dialogs.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Iterates a copy of OpenForms, because clicking a button or setting DialogResult
                // can close a form and change the live collection during the loop.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    // The print dialog is answered with its Print button.
                    if (f is frmPrintOption && f.Visible && f.Controls.Find("btnPrint", true).Length > 0)
                    {
                        ((Button)f.Controls.Find("btnPrint", true)[0]).PerformClick();
                        // The print dialog has been answered, so the test moves on to the next
                        // form.
                        continue;
                    }
                    // Message boxes are recognised by their form type's name, as the runner's
                    // Windows Forms library builds them. Hidden forms are skipped so a box is not
                    // answered twice.
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible)
                        continue;
                    // The message text sits in a private field read by reflection. When the field
                    // is not there, only the caption is recorded.
                    FieldInfo fText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Stored as "caption: text", which the tests match with Contains or EndsWith.
                    string text = f.Text + ": " + (fText?.GetValue(f) as string ?? "");
                    // Messages belongs to this test instance, so each test sees only the boxes its
                    // own screens showed.
                    Messages.Add(text);
                    // Setting DialogResult on a modal form closes it, and its ShowDialog returns
                    // that result to the screen.
                    f.DialogResult = Answer(text);
                }
            };
            // The timer is returned so the test can stop it once its screens are closed.
            timer.Start();
            return timer;
        }

        // Pumps until cond holds (the screens load their document asynchronously), 20 s at most.
        static void WaitFor(Func<bool> cond)
        {
            // The stopwatch bounds the wait at 20 seconds.
            var sw = Stopwatch.StartNew();
            // Checks the condition every 50 ms while pumping. Running out of time does not fail
            // here; the step or assertion that follows shows it.
            while (!cond() && sw.ElapsedMilliseconds < 20000)
                Pump(50);
        }

        // A key pressed in ctl as Windows Forms takes it: as a command key, else as a dialog key,
        // else in its KeyDown.
        static void Press(Control ctl, Keys key)
        {
            // ProcessCmdKey, ProcessDialogKey and OnKeyDown are protected Control members, so they
            // are reached by reflection.
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // Keeps the order Windows Forms uses: a command key that is handled stops there, then
            // a dialog key, and KeyDown runs only if neither took the key.
            if (!(bool)typeof(Control).GetMethod("ProcessCmdKey", flags).Invoke(ctl, new object[] { new Message(), key })
                && !(bool)typeof(Control).GetMethod("ProcessDialogKey", flags).Invoke(ctl, new object[] { key }))
                typeof(Control).GetMethod("OnKeyDown", flags).Invoke(ctl, new object[] { new KeyEventArgs(key) });
            // Pumps so whatever the key opened or posted runs before the caller goes on.
            Pump();
        }

        // A cash or bank voucher entered as a user does: Add, book, account, date, cheque and
        // amount, Adj.Bill Y, then for each amount a line in the grid's blank row (F4 on its bill
        // cell lists the account's open bills, the first is picked, the amount typed); saved.
        static void EnterVoucher(Form frm, int nBook, int nParty, string cAmount, params double[] aLines)
        {
            // Add clears the form for a new voucher before any field is filled.
            Click(frm, "btnAdd");
            // Pick and Type come from ScreenTestHelpers; each sets one field by its control name,
            // in the order a user would tab through them.
            Pick(frm, "cboBookId", nBook);
            Pick(frm, "cboAccId", nParty);
            Type(frm, "txtDate", "30/03/2026");
            Type(frm, "txtChqNo", "778899");
            Type(frm, "txtChqDate", "30/03/2026");
            Type(frm, "txtAmount", cAmount);
            // Adj.Bill "Y" makes the voucher take bill lines in the grid below.
            Type(frm, "txtAdjBill", "Y");
            // The detail grid into which the bill lines go.
            var grd = Ctl<DataGridView>(frm, "grdBankDet");
            foreach (double nAmount in aLines)
            {
                // NewRowIndex is the grid's blank row. Once a line is filled it becomes a real row
                // and the blank row moves down, so each amount lands on a line of its own.
                int nRow = grd.NewRowIndex;
                // F4 acts on the current cell, so the bill column of the blank row is made current
                // first.
                grd.CurrentCell = grd["ColBillNo", nRow];
                Press(grd, Keys.F4);
                // Typed after the bill is picked, so the amount adjusts that bill.
                GridType(grd, nRow, "ColAdjAmt", nAmount);
            }
            // Saves the whole entry. The bank payment test passes an empty cAmount so the voucher
            // total comes from the lines.
            Click(frm, "btnSave");
        }

        // The main window as Program.Main opens it; closing it asks nothing (Tag "Y").
        static Form OpenMdi()
        {
            // The program's main MDI window, which every screen here is opened from.
            var mdi = new GENERAL.frmMDI();
            mdi.Tag = "Y";
            // Shown and then pumped, so its Load has run before any menu item is clicked.
            mdi.Show();
            Pump();
            return mdi;
        }

        // Clicks the main window's menu item and returns the screen it opened.
        static T OpenFromMenu<T>(Form mdi, string cMenu) where T : Form
        {
            // MenuItems walks the whole menu tree. Single fails the test if no item, or more than
            // one, has this name.
            ToolStripMenuItem item = MenuItems(mdi.MainMenuStrip.Items).Single(i => i.Name == cMenu);
            item.PerformClick();
            Pump();
            // Last gives the newest child of that type, so a screen opened a second time returns
            // the new one, not an earlier one still open.
            return mdi.MdiChildren.OfType<T>().Last();
        }

        // The fields typed in are left, as the user tabs on (their bindings write then).
        static void Leave(Form frm)
        {
            // Raises validation for every child control at once, the same events a user's focus
            // leaving each box would raise.
            frm.ValidateChildren();
            Pump(100);
        }

        // One box left as the user tabs out of it: its Validating (the binding writes) and, unless
        // cancelled, its Validated.
        static void Leave(Control ctl)
        {
            var e = new System.ComponentModel.CancelEventArgs();
            // OnValidating and OnValidated are protected and are called by reflection, in the
            // order Windows Forms raises them.
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { e });
            // OnValidated runs only if OnValidating was not cancelled.
            if (!e.Cancel)
                typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { EventArgs.Empty });
            Pump(100);
        }

        /// <summary>
        /// Runs the company master test again in its own process, with a mode in the environment
        /// variable. "ADD" adds a company, and "EDIT:" followed by a CompId renames that company.
        /// </summary>
        static void RunCompMstChild(string cMode)
        {
            // The runner this test runs under (mono xunit.console.exe Tests.dll ...).
            string cRunner = Environment.GetCommandLineArgs()[0];
            // Starts the same runner and test assembly under mono, limited by -method to the
            // company master test alone.
            var psi = new ProcessStartInfo("mono", "\"" + cRunner + "\" \"" + new Uri(typeof(LiabraryScreenTests).Assembly.CodeBase).LocalPath +
                "\" -method Tests.LiabraryScreenTests.CompanyAddCreatesItsDatabaseAndEdit")
            { UseShellExecute = false, RedirectStandardOutput = true };
            // The child sees this variable, takes the child branch of the test, and
            // OpenTestCompany skips its drops.
            psi.EnvironmentVariables[CompMstChild] = cMode;
            using (Process p = Process.Start(psi))
            {
                // The output is read to the end before WaitForExit, so a full output pipe cannot
                // block the child while the parent waits for it.
                string cOutput = p.StandardOutput.ReadToEnd();
                // The child gets at most 300000 ms (five minutes); a child still running after
                // that fails the test.
                Assert.True(p.WaitForExit(300000), "frmCompMst's run did not end");
                // A non-zero exit code fails the test, with the child's output as the message.
                Assert.True(p.ExitCode == 0, cOutput);
            }
        }

        /// <summary>
        /// Company master from the menu: a new company is saved, its database is created through
        /// frmUpdateTables "C" with the schedules of the common database, and the program ends as
        /// the screen says; then the company's name is changed, and the company printed.
        /// </summary>
        [Fact]
        public void CompanyAddCreatesItsDatabaseAndEdit()
        {
            // Null in the parent run; "ADD" or "EDIT:" plus an id in a child run.
            string cChild = Environment.GetEnvironmentVariable(CompMstChild);
            OpenTestCompany();
            if (cChild != null)
            {
                // The CompId follows the five characters of "EDIT:". The screen then opens on that
                // company instead of the test company.
                if (cChild.StartsWith("EDIT:"))
                    GlobalVars.gnCompId = Extension.ToInt32(cChild.Substring(5));
                // The timer is never stopped in a child, because the process ends after the save.
                StartAnswering();
                Form mdi = OpenMdi();
                var frm = OpenFromMenu<frmCompMst>(mdi, "mnuCompany");
                if (cChild == "ADD")
                {
                    // Add starts a new company record, whose name is then typed and left so its
                    // binding writes.
                    Click(frm, "btnAdd");
                    Ctl<TextBox>(frm, "txtCompName").Text = "LIAB NEW CO";
                    Leave(frm);
                }
                else
                {
                    // The screen's binding navigator, found by name, holds the Edit button.
                    ToolStrip nav = (ToolStrip)frm.Controls.Find("bindingNavigator", true)[0];
                    // The navigator's Edit button is enabled only once the record has loaded, so
                    // the test waits for it.
                    WaitFor(() => nav.Items["btnEdit"].Enabled);
                    // Add is clicked and then cancelled before Edit, so the edit runs on the
                    // record the screen shows after a cancelled add.
                    Click(frm, "btnAdd");
                    Click(frm, "btnCancel");
                    Click(frm, "btnEdit");
                    // The new name the parent checks after the child ends.
                    Ctl<TextBox>(frm, "txtCompName").Text = "LIAB NEW CO RENAMED";
                    Leave(frm);
                }
                Click(frm, "btnSave");
                // Gives the save, the database creation and the program's exit time to run. The
                // return is reached only if the process is still alive.
                Pump(2000);
                return;
            }

            // Removes new companies an earlier run left behind, since the test expects exactly one
            // afterwards.
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.CompMst where CompName like 'LIAB NEW CO%'");
            // Adds a schedule to the common database, so the test can see that the new company's
            // database was filled from it.
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.ScheduleMst (Type,SchGroup,SchHead,Schedule,SubSchedule) Values ('B','LIAB','LIAB','LIAB SCHEDULE','LIAB SUB')");
            // The first child adds the new company and ends.
            RunCompMstChild("ADD");
            // The new company's row, looked up by the name the child typed.
            DataTable comp = Rows("Select CompId,DbName,FromDate from " + ComDb + ".dbo.CompMst where CompName = 'LIAB NEW CO'");
            Assert.Equal(1, comp.Rows.Count);
            int nCompId = Extension.ToInt32(comp.Rows[0]["CompId"]);
            string cDbName = Extension.Tostring(comp.Rows[0]["DbName"]);
            // The new company's year starts on the 1st of April before today.
            int nYear = DateTime.Today.Month > 3 ? DateTime.Today.Year : DateTime.Today.Year - 1;
            // The new company's year starts on the date the comment above describes, derived from
            // today's month.
            Assert.Equal(new DateTime(nYear, 4, 1), Extension.ToDateTime(comp.Rows[0]["FromDate"]));
            // The database name follows the id, e.g. CompId 2 gives a name ending "Id2", the one
            // OpenTestCompany drops on the next run.
            Assert.Equal(ComDb + "Yr" + nYear + "Id" + nCompId, cDbName);
            // The new year database has its tables but no vouchers.
            Assert.Equal(0, Rows("Select BankId from " + cDbName + ".dbo.BankMst").Rows.Count);
            // The schedule added above was copied into the new year database.
            Assert.Contains("LIAB SUB", Rows("Select SubSchedule from " + cDbName + ".dbo.ScheduleMst").AsEnumerable().Select(r => Extension.Tostring(r["SubSchedule"])));
            // The save makes sure the Admin user is in the common user table.
            Assert.Contains("Admin", Rows("Select UserName from " + ComDb + ".dbo.UserMst").AsEnumerable().Select(r => Extension.Tostring(r["UserName"])));
            // The second child edits the company just made, by its id.
            RunCompMstChild("EDIT:" + nCompId);
            // The rename reached the common database.
            Assert.Equal("LIAB NEW CO RENAMED", Extension.Tostring(BaseClass.ExecScalar("Select CompName from " + ComDb + ".dbo.CompMst where CompId = " + nCompId)));

            // Print: the logged-in company through its template.
            Directory.CreateDirectory(PrintExcelFile.ReportsFolder);
            // A template workbook whose first cell holds the placeholder the print fills with the
            // company's name.
            using (var pck = new OfficeOpenXml.ExcelPackage())
            {
                pck.Workbook.Worksheets.Add("Company").Cells[1, 1].Value = "#CompName#";
                pck.SaveAs(new FileInfo(Path.Combine(PrintExcelFile.ReportsFolder, "LiabCompany.xlsx")));
            }
            // One FormExcel row links the template to the screen and its menu, with one default
            // copy and the printer whose folder receives the file.
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmCompMst'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFileName,cFormName,MenuName,BookId,DefCopy,DefPrinter) Values ('LiabCompany.xlsx','frmCompMst','mnuCompany',0,1,'LiabCompPrinter')");
            // The folder the print writes to, named after the default printer.
            string cPrinterDir = Path.Combine(PrintExcelFile.PrinterFolder, "LiabCompPrinter");
            // The printer folder is emptied, so exactly one workbook is found after printing.
            if (Directory.Exists(cPrinterDir))
                Directory.Delete(cPrinterDir, true);
            // The print dialog that may appear is answered by the timer with its Print button.
            Timer answering = StartAnswering();
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmCompMst>(mdi, "mnuCompany");
                ToolStrip nav = (ToolStrip)frm.Controls.Find("bindingNavigator", true)[0];
                // Print is enabled only once the record has loaded.
                WaitFor(() => nav.Items["btnPrint"].Enabled);
                Click(frm, "btnPrint");
                frm.Close();
            }
            answering.Stop();
            // Single fails if the print wrote no workbook or more than one. The expected name is
            // the test company's, the one logged in in this process, not the company the child
            // made.
            using (var pck = new OfficeOpenXml.ExcelPackage(new FileInfo(Directory.GetFiles(cPrinterDir, "*.xlsx").Single())))
                Assert.Equal("LIAB TEST CO", Extension.Tostring(pck.Workbook.Worksheets[1].Cells[1, 1].Value));
        }

        /// <summary>
        /// Cash payment (CVP) from the menu: a voucher is added, saved with its journal row (party
        /// debited, cash book credited), printed (the company's third address line too), changed
        /// (the journal follows), and deleted with its journal; the two accounts' running balances
        /// follow each step.
        /// </summary>
        [Fact]
        public void CashPaymentAddEditDeleteWithJournal()
        {
            OpenTestCompany();
            // A cash book and a supplier made fresh for this test.
            int nCash = NewAccount("LIAB CASH", "CASH");
            int nParty = NewAccount("LIAB SUPPLIER", "SUPPLIER");
            // Started before the screen opens, so the delete confirmation later in the test is
            // answered.
            Timer answering = StartAnswering();
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmBankEntry>(mdi, "mnuCashPayment");

                // Each field is set and then left, as a user tabbing out, so its binding writes
                // before the next field is filled.
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nCash;
                Leave(Ctl<ComboBox>(frm, "cboBookId"));
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Leave(Ctl<ComboBox>(frm, "cboAccId"));
                Ctl<MaskedTextBox>(frm, "txtDate").Text = "15/06/2025";
                Leave(Ctl<MaskedTextBox>(frm, "txtDate"));
                Ctl<TextBox>(frm, "txtAmount").Text = "500";
                Leave(Ctl<TextBox>(frm, "txtAmount"));
                Click(frm, "btnSave");

                // The voucher is found by its mode and the party made for this test.
                DataTable bank = Rows("Select BankId,Voucher,Amount,AccId,BookId from " + GlobalVars.gCurDatabase + ".dbo.BankMst where Mode = 'CVP' and AccId = " + nParty);
                Assert.Equal(1, bank.Rows.Count);
                int nBankId = Extension.ToInt32(bank.Rows[0]["BankId"]);
                // The save gives the voucher its number.
                Assert.True(Extension.ToInt32(bank.Rows[0]["Voucher"]) > 0);
                // The journal row is linked to the voucher by code and RecordId. The query is kept
                // as a string so it can be run again after the edit and the delete.
                string cJournal = "Select DrAcId,CrAcId,Amount from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'CVP' and RecordId = " + nBankId;
                DataTable journal = Rows(cJournal);
                // One journal row per voucher.
                Assert.Equal(1, journal.Rows.Count);
                Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["DrAcId"]));
                Assert.Equal(nCash, Extension.ToInt32(journal.Rows[0]["CrAcId"]));
                Assert.Equal(500d, Extension.ToDouble(journal.Rows[0]["Amount"]));
                // Gives the party's balance then the cash book's, each as "balance Dr/Cr"; for
                // example 500 and "Dr" give "500 Dr". Trim drops any padding in the Dr/Cr column.
                string[] Bals() => new[] { nParty, nCash }.Select(n => Rows("Select CurBal,CurCrDr from " + GlobalVars.gCurDatabase + ".dbo.AccMst where AccId = " + n).Rows[0])
                    .Select(r => Extension.ToDouble(r["CurBal"]) + " " + Extension.Tostring(r["CurCrDr"]).Trim()).ToArray();
                // A payment of 500 debits the party and credits the cash book by that amount.
                Assert.Equal(new[] { "500 Dr", "500 Cr" }, Bals());

                // Print: the voucher through its template (FormExcel) to the printer's folder.
                string cTemplate = Path.Combine(PrintExcelFile.ReportsFolder, "LiabCashVoucher.xlsx");
                // The reports folder is created if it does not exist, so the template can be saved
                // there.
                Directory.CreateDirectory(PrintExcelFile.ReportsFolder);
                using (var pck = new OfficeOpenXml.ExcelPackage())
                {
                    // Each cell holds a placeholder that the print replaces with the voucher's
                    // values.
                    var ws = pck.Workbook.Worksheets.Add("Voucher");
                    ws.Cells[1, 1].Value = "#Voucher#";
                    ws.Cells[2, 1].Value = "#AccName#";
                    ws.Cells[3, 1].Value = "#Amount#";
                    ws.Cells[4, 1].Value = "#CompAdd3#";
                    pck.SaveAs(new FileInfo(cTemplate));
                }
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmBankEntry'");
                // Links the template to this screen and the cash payment menu, with one copy and
                // the printer whose folder receives the file.
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFileName,cFormName,MenuName,BookId,DefCopy,DefPrinter) Values ('LiabCashVoucher.xlsx','frmBankEntry','mnuCashPayment',0,1,'LiabPrinter')");
                string cPrinterDir = Path.Combine(PrintExcelFile.PrinterFolder, "LiabPrinter");
                // The printer folder is emptied first, so Single below finds only this print's
                // workbook.
                if (Directory.Exists(cPrinterDir))
                    Directory.Delete(cPrinterDir, true);
                Click(frm, "btnPrint");
                // Gives the print time to write its workbook.
                Pump(500);
                string cPrinted = Directory.GetFiles(cPrinterDir, "*.xlsx").Single();
                using (var pck = new OfficeOpenXml.ExcelPackage(new FileInfo(cPrinted)))
                {
                    // Cell 2 holds the party's name, and cell 4 the company's third address line
                    // set in OpenTestCompany.
                    Assert.Equal("LIAB SUPPLIER", Extension.Tostring(pck.Workbook.Worksheets[1].Cells[2, 1].Value));
                    Assert.Equal("LIAB ADD3", Extension.Tostring(pck.Workbook.Worksheets[1].Cells[4, 1].Value));
                }

                // The same voucher is changed to 750.
                Click(frm, "btnEdit");
                Ctl<TextBox>(frm, "txtAmount").Text = "750";
                Leave(Ctl<TextBox>(frm, "txtAmount"));
                Click(frm, "btnSave");
                journal = Rows(cJournal);
                // Still one row: the edit replaces the voucher's journal row instead of adding a
                // second.
                Assert.Equal(1, journal.Rows.Count);
                Assert.Equal(750d, Extension.ToDouble(journal.Rows[0]["Amount"]));
                // Both balances follow the new amount.
                Assert.Equal(new[] { "750 Dr", "750 Cr" }, Bals());

                // Delete asks for confirmation, which Answer gives as Yes.
                Click(frm, "btnDelete");
                Pump(500);
                // The voucher is gone.
                Assert.Equal(0, Rows("Select BankId from " + GlobalVars.gCurDatabase + ".dbo.BankMst where BankId = " + nBankId).Rows.Count);
                // Its journal row went with it.
                Assert.Equal(0, Rows(cJournal).Rows.Count);
                // Nothing is left on either account, so both read zero, shown as Dr.
                Assert.Equal(new[] { "0 Dr", "0 Dr" }, Bals());
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Tools > Backup Restore: Backup writes the common and the company database, Restore puts
        /// them back: a cash voucher saved after the backup is gone, the one saved before is there.
        /// </summary>
        [Fact]
        public void BackupRestoreTakesBackTheDatabases()
        {
            OpenTestCompany();
            // A cash book and a party made for this test. The assertion looks only at this party's
            // vouchers.
            int nCash = NewAccount("LIAB BKUP CASH", "CASH");
            int nParty = NewAccount("LIAB BKUP PARTY", "SUPPLIER");
            Timer answering = StartAnswering();
            using (Form mdi = OpenMdi())
            {
                // Steps run in order: a voucher of 301, a backup, a voucher of 302, then a
                // restore. A numeric step is a voucher whose amount is that number.
                foreach (string cStep in new[] { "301", "Backup", "302", "Restore" })
                {
                    if (cStep == "Backup" || cStep == "Restore")
                    {
                        // The backup/restore dialog is opened anew for each of its two steps.
                        var dlg = OpenFromMenu<FrmDBBkupRstr>(mdi, "mnuBackupRestore");
                        // Clicks the button whose text equals the step: Backup or Restore.
                        dlg.Controls.OfType<Button>().Single(b => b.Text == cStep).PerformClick();
                        Pump();
                        continue;
                    }
                    var frm = OpenFromMenu<frmBankEntry>(mdi, "mnuCashPayment");
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nCash;
                    Leave(Ctl<ComboBox>(frm, "cboBookId"));
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                    Leave(Ctl<ComboBox>(frm, "cboAccId"));
                    Ctl<MaskedTextBox>(frm, "txtDate").Text = "15/06/2025";
                    Leave(Ctl<MaskedTextBox>(frm, "txtDate"));
                    // The step's own text, 301 or 302, is typed as the amount.
                    Ctl<TextBox>(frm, "txtAmount").Text = cStep;
                    Leave(Ctl<TextBox>(frm, "txtAmount"));
                    Click(frm, "btnSave");
                    // The voucher screen is closed after each voucher, so no screen is open when
                    // the next step runs.
                    frm.Close();
                }
            }
            answering.Stop();
            // Each operation reported its end in a message box.
            Assert.Contains(Messages, m => m.EndsWith("Backup done."));
            Assert.Contains(Messages, m => m.EndsWith("Restore done."));
            // The restore returned the database to the backup, which held only the 301 voucher;
            // the 302 voucher saved after the backup is gone.
            Assert.Equal(new[] { 301d }, Rows("Select Amount from " + GlobalVars.gCurDatabase + ".dbo.BankMst where AccId = " + nParty).AsEnumerable().Select(r => Extension.ToDouble(r["Amount"])));
        }

        /// <summary>
        /// Bank receipt (BVR): the book is debited and the party credited, and a receipt without
        /// cheque number is refused.
        /// </summary>
        [Fact]
        public void BankReceiptNeedsChequeAndPostsBookDebit()
        {
            OpenTestCompany();
            // A bank book and a customer made for this test.
            int nBank = NewAccount("LIAB BANK", "BANK");
            int nParty = NewAccount("LIAB CUSTOMER", "CUSTOMER");
            Timer answering = StartAnswering();
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmBankEntry>(mdi, "mnuBankReceive");

                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nBank;
                Leave(Ctl<ComboBox>(frm, "cboBookId"));
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nParty;
                Leave(Ctl<ComboBox>(frm, "cboAccId"));
                Ctl<MaskedTextBox>(frm, "txtDate").Text = "20/07/2025";
                Leave(Ctl<MaskedTextBox>(frm, "txtDate"));
                Ctl<TextBox>(frm, "txtAmount").Text = "1200";
                Leave(Ctl<TextBox>(frm, "txtAmount"));
                // The first save has no cheque number or date, so it is refused with the message
                // and nothing is written.
                Click(frm, "btnSave");
                Assert.Contains(Messages, m => m.Contains("Cheque number or Date is missing"));
                // The refused save wrote no receipt.
                Assert.Equal(0, Rows("Select BankId from " + GlobalVars.gCurDatabase + ".dbo.BankMst where Mode = 'BVR' and AccId = " + nParty).Rows.Count);

                // The cheque number and date are then filled, and the same entry is saved again.
                Ctl<TextBox>(frm, "txtChqNo").Text = "123456";
                Leave(Ctl<TextBox>(frm, "txtChqNo"));
                Ctl<MaskedTextBox>(frm, "txtChqDate").Text = "20/07/2025";
                Leave(Ctl<MaskedTextBox>(frm, "txtChqDate"));
                Click(frm, "btnSave");
                // The join finds the journal row through its voucher's party, since the BankId is
                // not read here.
                DataTable journal = Rows("Select JournalMst.DrAcId,JournalMst.CrAcId,JournalMst.Amount,JournalMst.Cheque from " + GlobalVars.gCurDatabase + ".dbo.JournalMst " +
                    "join " + GlobalVars.gCurDatabase + ".dbo.BankMst on BankMst.BankId = JournalMst.RecordId where JournalMst.Code = 'BVR' and BankMst.AccId = " + nParty);
                Assert.Equal(1, journal.Rows.Count);
                // A receipt debits the bank book and credits the party, the opposite sides of the
                // cash payment.
                Assert.Equal(nBank, Extension.ToInt32(journal.Rows[0]["DrAcId"]));
                Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["CrAcId"]));
                // Trim drops any padding the column keeps.
                Assert.Equal("123456", Extension.Tostring(journal.Rows[0]["Cheque"]).Trim());
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Bank receipts (BVR) against a customer's two sale bills, in one opening: the first takes
        /// one bill whole and part of the other, the second is offered only what is left open.
        /// Save writes the lines and the bills' received amounts (their balances drop); the
        /// receipt opened again shows its bill, and Delete gives its amount back.
        /// </summary>
        [Fact]
        public void BankReceiptAdjustsTwoSaleBills()
        {
            OpenTestCompany();
            int nBank = NewAccount("LIAB BANK RCPT", "BANK");
            int nParty = NewAccount("LIAB BILL CUSTOMER", "CUSTOMER");
            // Two sale bills for the customer, of 4725 and 5040, the amounts the checks below work
            // from.
            BaseClass.AddToAdjBillMst(9001, "SALE", "SALE", "RCPT", 1, "", new DateTime(2025, 6, 10), nParty, 0, 4725, "", "", "", "S-1", "frmSaleMst");
            BaseClass.AddToAdjBillMst(9002, "SALE", "SALE", "RCPT", 2, "", new DateTime(2025, 6, 12), nParty, 0, 5040, "", "", "", "S-2", "frmSaleMst");
            // One value per bill from the given column, in bill-number order: S-1, then S-2.
            double[] Bills(string cCol) => Rows("Select " + cCol + " from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where DrAcId = " + nParty + " order by BillNoChr")
                .Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r[0])).ToArray();
            Timer answering = ScreenTestHelpers.StartAnswering(Messages, Answer, () => 1);
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmBankEntry>(mdi, "mnuBankReceive");
                // A receipt of 7000: 4725 clears S-1, and the remaining 2275 goes to S-2.
                EnterVoucher(frm, nBank, nParty, "7000", 4725, 2275);
                Assert.Equal(new[] { 4725d, 2275d }, Bills("RecAmt"));
                // S-2's balance is 5040 - 2275 = 2765.
                Assert.Equal(new[] { 0d, 2765d }, Bills("BalAmt"));
                // With S-1 paid off, the first open bill F4 offers is S-2, which takes the 2765
                // left.
                EnterVoucher(frm, nBank, nParty, "2765", 2765);
                // Both bills are now fully received.
                Assert.Equal(new[] { 0d, 0d }, Bills("BalAmt"));
                // Each detail line with its voucher's total and its bill, in the order the lines
                // were saved.
                DataTable lines = Rows("Select BankMst.AdjAmt,AdjBillMst.BillNoChr,BankDet.AdjAmt from " + GlobalVars.gCurDatabase + ".dbo.BankDet " +
                    "join " + GlobalVars.gCurDatabase + ".dbo.BankMst on BankMst.BankId = BankDet.BankId join " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst on AdjBillMst.AdjBillId = BankDet.AdjBillId " +
                    "where BankMst.Mode = 'BVR' and BankMst.AccId = " + nParty + " order by BankDet.BankDetId");
                Assert.Equal(new[] { "7000 S-1 4725", "7000 S-2 2275", "2765 S-2 2765" },
                    lines.Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r[0]) + " " + r[1] + " " + Extension.ToDouble(r[2])));

                // Opened again (on its last receipt), the receipt shows its line's bill.
                frm.Close();
                // Reopened from the menu, the screen shows the last receipt, the 2765 one.
                frm = OpenFromMenu<frmBankEntry>(mdi, "mnuBankReceive");
                Assert.Equal("S-2", Ctl<DataGridView>(frm, "grdBankDet")["ColBillNo", 0].Value);
                // Deleting that receipt gives its 2765 back to S-2, while the 7000 receipt still
                // holds.
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(new[] { 0d, 2765d }, Bills("BalAmt"));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Bank payment (BVP) against a supplier's purchase bill picked in the grid (the list
        /// offers the bills to be paid), no amount typed: the voucher's amount is the adjusted
        /// total, the bill is paid off, and the voucher and its journal row name the bill.
        /// </summary>
        [Fact]
        public void BankPaymentAdjustsPurchaseBill()
        {
            OpenTestCompany();
            int nBank = NewAccount("LIAB BANK PAY", "BANK");
            int nParty = NewAccount("LIAB BILL SUPPLIER", "SUPPLIER");
            // A purchase bill of 400 on the supplier's credit side (CrAcId), which the payment's
            // bill list offers.
            BaseClass.AddToAdjBillMst(9101, "PURC", "PURC", "PMNT", 11, "", new DateTime(2025, 6, 10), 0, nParty, 400, "", "", "", "P-11", "frmPurcMst");
            Timer answering = ScreenTestHelpers.StartAnswering(Messages, Answer, () => 1);
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmBankEntry>(mdi, "mnuBankPayment");
                // No amount is typed, so the voucher's amount comes from its one line of 400.
                EnterVoucher(frm, nBank, nParty, "", 400);
                DataRow bank = Rows("Select BankId,Amount,UnAdjAmt,AdjBills from " + GlobalVars.gCurDatabase + ".dbo.BankMst where Mode = 'BVP' and AccId = " + nParty).Rows.Cast<DataRow>().Single();
                Assert.Equal(400d, Extension.ToDouble(bank["Amount"]));
                // All of the voucher is adjusted against the bill, so nothing is left unadjusted.
                Assert.Equal(0d, Extension.ToDouble(bank["UnAdjAmt"]));
                Assert.Equal("P-11", Extension.Tostring(bank["AdjBills"]));
                // The bill is paid off.
                Assert.Equal(0d, Extension.ToDouble(BaseClass.ExecScalar("Select BalAmt from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where CrAcId = " + nParty)));
                // The journal narration ends with the bill number.
                Assert.EndsWith("B.No:P-11", Extension.Tostring(BaseClass.ExecScalar("Select Narration from " + GlobalVars.gCurDatabase + ".dbo.JournalMst where Code = 'BVP' and RecordId = " + bank["BankId"])));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Data Transfer on Mobile from the menu, on a company with the sample masters and a sale,
        /// a purchase, their bills and journal rows and an inward challan partly sent out: each
        /// transfer lands in the mobile app's tables in MariaDB for the company's entry e-mail
        /// (sale register, ledger annexure, account users, items, sale and purchase outstanding,
        /// inward/outward detail and summary), replacing what was there, with its upload time; the
        /// sale outstanding counts the receipts up to the as-on date only.
        /// </summary>
        [Fact]
        public void TransferSendsTheCompanysDataToMobileApp()
        {
            // Runs the mobile app's MariaDB start script from the repository and waits for it to
            // finish before touching the database.
            Process.Start("bash", Path.Combine(RepoRoot(), "stubs", "mobileapp", "start.sh")).WaitForExit();
            OpenTestCompany();
            string D = GlobalVars.gCurDatabase + ".dbo.";
            // A connection string for the company's year database, built from the global one.
            var csb = new System.Data.SqlClient.SqlConnectionStringBuilder(GlobalVars.connectionString) { InitialCatalog = GlobalVars.gCurDatabase };
            using (var cn = new System.Data.SqlClient.SqlConnection(csb.ConnectionString))
            {
                cn.Open();
                // The sample data script is run batch by batch, as SplitBatches cuts it, on one
                // open connection to that database.
                foreach (string cBatch in frmUpdateTables.SplitBatches(File.ReadAllText(Path.Combine(RepoRoot(), "001_Liabrary", "src", "Sql", "SampleData.sql"))))
                    using (var cmd = new System.Data.SqlClient.SqlCommand(cBatch, cn)) cmd.ExecuteNonQuery();
            }
            // Runs a scalar query and returns the result as an int; used for the ids looked up
            // below.
            Func<string, int> Id = cSql => Extension.ToInt32(BaseClass.ExecScalar(cSql));
            // Accounts and an item from the sample data that the rows below refer to.
            int nCust = Id("Select AccId from " + D + "AccMst where AccName = 'RAMESH TRADERS'");
            int nSupp = Id("Select AccId from " + D + "AccMst where AccName = 'SHREE SUPPLIERS'");
            int nSaleBook = Id("Select AccId from " + D + "AccMst where AccName = 'SALES A/C'");
            int nPurcBook = Id("Select AccId from " + D + "AccMst where AccName = 'PURCHASE A/C'");
            int nItem = Id("Select min(ItemId) from " + D + "ItemMst where IsActive = 'Y'");
            // Clears the transaction tables, each detail table before its master, so only the rows
            // made below are transferred.
            foreach (string cTable in new[] { "SaleDet", "SaleMst", "PurcDet", "PurcMst", "AdjBillMst", "JournalMst", "SaleChlnDet", "SaleChlnMst", "PurcChlnDet", "PurcChlnMst" })
                BaseClass.ExecuteSQL("Delete from " + D + cTable);
            // The sale: a taxable 1000 plus 90 and 90 tax gives 1180.
            BaseClass.ExecuteSQL("Insert into " + D + "SaleMst (InvNo,InvChr,InvDt,AccId,BookId,TAmt,TSGstAmt,TCGstAmt,NetAmt,FinalAmt,Code,Entry,DueDays) " +
                "Values (7,'A','20250610'," + nCust + "," + nSaleBook + ",1000,90,90,1180,1180,'SALE','SALE',30)");
            int nSale = Id("Select max(SaleId) from " + D + "SaleMst");
            // Two lines of quantity 10 and 8, so the register shows 18.
            BaseClass.ExecuteSQL("Insert into " + D + "SaleDet (SaleId,ItemId,Pcs,Qty,Rate,Amt,GstGAmt) Values (" + nSale + "," + nItem + ",2,10,60,600,600),(" + nSale + "," + nItem + ",1,8,50,400,400)");
            // A purchase of 944 from the supplier.
            BaseClass.ExecuteSQL("Insert into " + D + "PurcMst (SerialNo,SerialChr,SerialDt,InvNo,InvDt,AccId,BookId,TAmt,NetAmt,FinalAmt,Code,Entry,DueDays) " +
                "Values (3,'','20250605','P-21','20250605'," + nSupp + "," + nPurcBook + ",800,944,944,'PURC','PURC',30)");
            int nPurc = Id("Select max(PurcId) from " + D + "PurcMst");
            // One open bill for each invoice. The sale's bill number "7A" is its invoice number
            // and character joined.
            BaseClass.ExecuteSQL("Insert into " + D + "AdjBillMst (Entry,Code,Mode,BillNoChr,Date,Amount,DrAcId,CrAcId,RecordId,VouNo) Values " +
                "('SALE','SALE','RCPT','7A','20250610',1180," + nCust + "," + nSaleBook + "," + nSale + ",7)," +
                "('PURC','PURC','PMNT','P-21','20250605',944," + nPurcBook + "," + nSupp + "," + nPurc + ",3)");
            // Receipts against the sale bill: one up to the as-on date, one after it.
            int nSaleBill = Id("Select AdjBillId from " + D + "AdjBillMst where BillNoChr = '7A'");
            // Receipts of 500 and 100 against the sale bill; only the first is up to the as-on
            // date, so 1180 - 500 = 680 stays open.
            foreach (string cDate in new[] { "20250620", "20250705" })
            {
                BaseClass.ExecuteSQL("Insert into " + D + "BankMst (Entry,Mode,Voucher,Date,AccId,Amount) Values ('CASH','CVR',1,'" + cDate + "'," + nCust + "," + (cDate == "20250620" ? 500 : 100) + ")");
                // Each detail line is tied to the receipt just inserted, found as the highest
                // BankId.
                BaseClass.ExecuteSQL("Insert into " + D + "BankDet (BankId,AdjBillId,AdjAmt) Values (" + Id("Select max(BankId) from " + D + "BankMst") + "," + nSaleBill + "," + (cDate == "20250620" ? 500 : 100) + ")");
            }
            // Journal rows for the sale and the purchase feed the ledger annexure.
            BaseClass.ExecuteSQL("Insert into " + D + "JournalMst (RecordId,Entry,Code,VouNo,Date,DrAcId,CrAcId,Amount) Values " +
                "(" + nSale + ",'SALE','SALE',7,'20250610'," + nCust + "," + nSaleBook + ",1180),(" + nPurc + ",'PURC','PURC',3,'20250605'," + nPurcBook + "," + nSupp + ",944)");
            // An inward challan line of 20. The outward line below sends 5 out against it, which
            // leaves 15.
            BaseClass.ExecuteSQL("Insert into " + D + "PurcChlnMst (SerialNo,SerialChr,SerialDt,ChlNo,ChlDt,AccId,BookId,Code,Entry,NetAmt) Values (5,'','20250601',11,'20250601'," + nSupp + "," + nPurcBook + ",'PCHL','PCHL',0)");
            int nInw = Id("Select max(PurcChlnId) from " + D + "PurcChlnMst");
            BaseClass.ExecuteSQL("Insert into " + D + "PurcChlnDet (PurcChlnId,ItemId,Pcs,Qty,Weight,Rate) Values (" + nInw + "," + nItem + ",20,20,100,0)");
            int nInwDet = Id("Select max(PurcChlnDetId) from " + D + "PurcChlnDet");
            BaseClass.ExecuteSQL("Insert into " + D + "SaleChlnMst (ChlNo,ChlDt,AccId,Code,Entry) Values (4,'20250620'," + nSupp + ",'SCHL','SCHL')");
            int nOut = Id("Select max(SaleChlnId) from " + D + "SaleChlnMst");
            BaseClass.ExecuteSQL("Insert into " + D + "SaleChlnDet (SaleChlnId,PurcChlnDetId,ItemId,Pcs,Qty,Weight) Values (" + nOut + "," + nInwDet + "," + nItem + ",5,5,25)");

            const string Email = "liabtest@mobile";
            // The mobile app tables the transfer fills, cleared for this company before it runs.
            string[] aTables = { "saleregmst", "purcregmst", "annexuremst", "itemmst", "saleosmst", "purcosmst", "coldmst", "coldstksummst" };
            int nRemoteComp;
            using (var cn = new MySqlConnection(MySqlConn))
            {
                cn.Open();
                // Clears every row kept under the company's entry e-mail, so the checks see only
                // what this transfer sends.
                string cClear = "Delete from compmst where entryemail = '" + Email + "'; Delete from entryupdatemst where entryemail = '" + Email + "'; Delete from users where entryemail = '" + Email + "'; ";
                foreach (string cTable in aTables)
                    cClear += "Delete from " + cTable + " where entryemail = '" + Email + "'; ";
                // Registers the company with its year and common database names, plus a stale
                // register row with invoice 99 that the transfer is expected to replace.
                new MySqlCommand(cClear + "Insert into compmst (entryemail,compname,compyeardbname,compmaindb) Values ('" + Email + "','LIAB TEST CO','" + GlobalVars.gCurDatabase + "','" + ComDb + "'); " +
                    "Insert into saleregmst (EntryEmail,CompId,InvNo) Select '" + Email + "', compid, 99 from compmst where entryemail = '" + Email + "'", cn).ExecuteNonQuery();
                // The remote company id, which the transferred rows must carry.
                nRemoteComp = Convert.ToInt32(new MySqlCommand("Select compid from compmst where entryemail = '" + Email + "'", cn).ExecuteScalar());
            }

            Timer answering = StartAnswering();
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmTransferMobileAppData>(mdi, "mnuDataTransferOnMobile");
                // The year's date range and the as-on date that limits the outstanding receipts.
                Ctl<MaskedTextBox>(frm, "txtFDate").Text = "01/04/2025";
                Ctl<MaskedTextBox>(frm, "txtTDate").Text = "31/03/2026";
                Ctl<MaskedTextBox>(frm, "txtAsOnDate").Text = "30/06/2025";
                Ctl<Button>(frm, "btnTransfer").PerformClick();
                Pump();
                Ctl<Button>(frm, "btnClose").PerformClick();
                Pump();
                // Close disposes the screen.
                Assert.True(frm.IsDisposed);
            }
            answering.Stop();

            // One message box holds every upload report; the first and last are checked.
            Assert.Contains(Messages, m => m.Contains("Upload Sale Register Data Successfully") && m.Contains("Upload InwOutSumm Data Successfully"));
            using (var cn = new MySqlConnection(MySqlConn))
            {
                cn.Open();
                // Returns all of a remote table's rows for the company's e-mail.
                Func<string, DataTable> Remote = cTable =>
                {
                    var tbl = new DataTable();
                    new MySqlDataAdapter("Select * from " + cTable + " where entryemail = '" + Email + "'", cn).Fill(tbl);
                    return tbl;
                };
                DataTable reg = Remote("saleregmst");
                Assert.Equal(1, reg.Rows.Count);
                Assert.Equal(nRemoteComp, Convert.ToInt32(reg.Rows[0]["CompId"]));
                // Only invoice 7 remains; the stale 99 row is gone.
                Assert.Equal(7, Convert.ToInt32(reg.Rows[0]["InvNo"]));
                Assert.Equal("RAMESH TRADERS", reg.Rows[0]["AccName"].ToString());
                Assert.Equal(1180m, Convert.ToDecimal(reg.Rows[0]["BillAmt"]));
                Assert.Equal(18m, Convert.ToDecimal(reg.Rows[0]["Qty"]));
                // The customer has one ledger row, with the sale's 1180 on the debit side.
                DataRow ledger = Remote("annexuremst").AsEnumerable().Single(r => r["AccName"].ToString() == "RAMESH TRADERS");
                Assert.Equal(1180m, Convert.ToDecimal(ledger["DrAmt"]));
                Assert.Equal("Dr", ledger["CrDr"].ToString());
                DataTable users = Remote("users");
                // Customers are published with Client rights and brokers with Agent rights.
                Assert.Equal("Client", users.AsEnumerable().Single(r => r["Accname"].ToString() == "RAMESH TRADERS")["Accrights"].ToString());
                Assert.Equal("Agent", users.AsEnumerable().Single(r => r["Accname"].ToString() == "MAHESH BROKER")["Accrights"].ToString());
                DataTable items = Remote("itemmst");
                // Every active item is sent, each with the unit PCS.
                Assert.Equal(Id("Select count(*) from " + D + "ItemMst where IsActive = 'Y'"), items.Rows.Count);
                Assert.All(items.AsEnumerable(), r => Assert.Equal("PCS", r["UnitName"].ToString()));
                DataTable saleOs = Remote("saleosmst");
                Assert.Equal("7A", saleOs.Rows.Cast<DataRow>().Single()["InvNoChr"].ToString());
                // Only the 500 receipt up to the as-on date counts, so 680 is left.
                Assert.Equal(500m, Convert.ToDecimal(saleOs.Rows[0]["RecAmt"]));
                Assert.Equal(680m, Convert.ToDecimal(saleOs.Rows[0]["BalAmt"]));
                DataTable purcOs = Remote("purcosmst");
                Assert.Equal("P-21", purcOs.Rows.Cast<DataRow>().Single()["InvNoChr"].ToString());
                // The purchase has no payment, so its whole 944 is open.
                Assert.Equal(944m, Convert.ToDecimal(purcOs.Rows[0]["BalAmt"]));
                // The outward 5 of the inward 20 leaves a summary balance of 15.
                Assert.Equal(5m, Convert.ToDecimal(Remote("coldmst").Rows.Cast<DataRow>().Single()["OutQty"]));
                Assert.Equal(15m, Convert.ToDecimal(Remote("coldstksummst").Rows.Cast<DataRow>().Single()["BalQty"]));
                // One upload-time row per report sent, eight in all, compared by name in sorted
                // order.
                Assert.Equal(new[] { "annexuremst", "coldmst", "coldstksummst", "itemmst", "purcosmst", "saleosmst", "saleregmst", "users" },
                    Remote("entryupdatemst").AsEnumerable().Select(r => r["reportname"].ToString()).OrderBy(n => n).ToArray());
            }
        }

        /// <summary>
        /// Bank receipt (BVR) against a sale bill, with a discount on its line (the add/less
        /// setting names the discount account): the discount's journal row names the bill in
        /// BillNoChr, as the voucher's own row does.
        /// </summary>
        [Fact]
        public void BankReceiptDiscountRowNamesTheBill()
        {
            OpenTestCompany();
            // A bank book, the customer and the discount account made for this test.
            int nBank = NewAccount("LIAB BANK DISC", "BANK");
            int nParty = NewAccount("LIAB DISC CUSTOMER", "CUSTOMER");
            int nDisc = NewAccount("LIAB DISCOUNT", "EXPENSE");
            BaseClass.AddToAdjBillMst(9201, "SALE", "SALE", "RCPT", 21, "", new DateTime(2025, 6, 10), nParty, 0, 1000, "", "", "", "S-21", "frmSaleMst");
            // {0} is filled with an AccId attribute to name the discount account, or with nothing
            // to put the setting back as OpenTestCompany writes it. That setup runs once per
            // process, so it would not restore the setting itself.
            string cSetting = "Update " + ComDb + ".dbo.UserFormXml set XmlData = '<AddLess><Row Caption=\"DISCOUNT\" Sign=\"-\"{0}/></AddLess>' where FormName = 'frmBankEntry' and UserId = 0";
            // The setting is changed before the screen opens, so the voucher reads the discount
            // account.
            BaseClass.ExecuteSQL(string.Format(cSetting, " AccId=\"" + nDisc + "\""));
            Timer answering = ScreenTestHelpers.StartAnswering(Messages, Answer, () => 1);
            try
            {
                using (Form mdi = OpenMdi())
                {
                    var frm = OpenFromMenu<frmBankEntry>(mdi, "mnuBankReceive");
                    Click(frm, "btnAdd");
                    Pick(frm, "cboBookId", nBank);
                    Pick(frm, "cboAccId", nParty);
                    Type(frm, "txtDate", "30/03/2026");
                    Type(frm, "txtChqNo", "778800");
                    Type(frm, "txtChqDate", "30/03/2026");
                    Type(frm, "txtAmount", "950");
                    Type(frm, "txtAdjBill", "Y");
                    var grd = Ctl<DataGridView>(frm, "grdBankDet");
                    int nRow = grd.NewRowIndex;
                    grd.CurrentCell = grd["ColBillNo", nRow];
                    // F4 picks the bill S-21 on the blank row.
                    Press(grd, Keys.F4);
                    GridType(grd, nRow, "ColAdjAmt", 950);
                    // On the same line, a discount of 50: 950 received and 50 allowed together
                    // make up the 1000 bill.
                    GridType(grd, nRow, "ColFld1Amount", 50);
                    Click(frm, "btnSave");
                    frm.Close();
                }
            }
            finally
            {
                // The finally block puts the setting back even if the screen fails, so later tests
                // in this process see the discount row without an account.
                answering.Stop();
                BaseClass.ExecuteSQL(string.Format(cSetting, ""));
            }
            DataTable journal = Rows("Select JournalMst.CrAcId,JournalMst.Amount,JournalMst.BillNoChr from " + GlobalVars.gCurDatabase + ".dbo.JournalMst " +
                "join " + GlobalVars.gCurDatabase + ".dbo.BankMst on BankMst.BankId = JournalMst.RecordId where JournalMst.Code = 'BVR' and BankMst.AccId = " + nParty + " and JournalMst.DrAcId = " + nDisc);
            Assert.Equal(1, journal.Rows.Count);
            Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["CrAcId"]));
            // The discount amount typed on the line.
            Assert.Equal(50d, Extension.ToDouble(journal.Rows[0]["Amount"]));
            // The row names the bill in BillNoChr; Trim drops padding.
            Assert.Equal("S-21", Extension.Tostring(journal.Rows[0]["BillNoChr"]).Trim());
        }

        /// <summary>
        /// Data Transfer on Mobile: a customer with an agent of its own, billed through two others,
        /// has one ledger row (annexure) with all its sales and its own agent; an account hidden
        /// from lists (ShowAc N) is not sent, and an inward challan's summary row carries the
        /// challan's date, not its serial date.
        /// </summary>
        [Fact]
        public void TransferSendsOneLedgerRowPerAccountAndTheChallanDate()
        {
            Process.Start("bash", Path.Combine(RepoRoot(), "stubs", "mobileapp", "start.sh")).WaitForExit();
            OpenTestCompany();
            string D = GlobalVars.gCurDatabase + ".dbo.";
            Func<string, int> Id = cSql => Extension.ToInt32(BaseClass.ExecScalar(cSql));
            int nAgent = NewAccount("LIAB OWN AGENT", "AGENT");
            int nAgent1 = NewAccount("LIAB SALE AGENT 1", "AGENT");
            int nAgent2 = NewAccount("LIAB SALE AGENT 2", "AGENT");
            int nCust = NewAccount("LIAB AGENT CUSTOMER", "CUSTOMER");
            int nHidden = NewAccount("LIAB HIDDEN PARTY", "CUSTOMER");
            int nBook = NewAccount("LIAB SALE BOOK", "SALE");
            // The customer's own agent is set on its account, while each sale names a different
            // agent.
            BaseClass.ExecuteSQL("Update " + D + "AccMst set AgentId = " + nAgent + " where AccId = " + nCust);
            // ShowAc 'N' hides this account from lists.
            BaseClass.ExecuteSQL("Update " + D + "AccMst set ShowAc = 'N' where AccId = " + nHidden);
            foreach (int nSaleAgent in new[] { nAgent1, nAgent2 })
            {
                // Invoice numbers of 700 plus the agent's id keep the two sales apart; each sale
                // is 300.
                BaseClass.ExecuteSQL("Insert into " + D + "SaleMst (InvNo,InvChr,InvDt,AccId,BookId,AgentId,NetAmt,FinalAmt,Code,Entry) " +
                    "Values (" + (700 + nSaleAgent) + ",'L','20250610'," + nCust + "," + nBook + "," + nSaleAgent + ",300,300,'SALE','SALE')");
                BaseClass.ExecuteSQL("Insert into " + D + "JournalMst (RecordId,Entry,Code,VouNo,Date,DrAcId,CrAcId,Amount) Values " +
                    "(" + Id("Select max(SaleId) from " + D + "SaleMst") + ",'SALE','SALE'," + (700 + nSaleAgent) + ",'20250610'," + nCust + "," + nBook + ",300)");
            }
            // A journal row for the hidden account, so it has an amount a ledger row could show.
            BaseClass.ExecuteSQL("Insert into " + D + "JournalMst (RecordId,Entry,Code,VouNo,Date,DrAcId,CrAcId,Amount) Values (0,'JV','JV',1,'20250610'," + nHidden + "," + nBook + ",100)");
            // The challan date differs from the serial date, which shows which one is sent. Serial
            // 905 with character L gives the SrNoChr "905L".
            BaseClass.ExecuteSQL("Insert into " + D + "PurcChlnMst (SerialNo,SerialChr,SerialDt,ChlNo,ChlDt,AccId,BookId,Code,Entry,NetAmt) Values (905,'L','20250601',77,'20250528'," + nCust + "," + nBook + ",'PCHL','PCHL',0)");
            BaseClass.ExecuteSQL("Insert into " + D + "PurcChlnDet (PurcChlnId,Pcs,Qty,Weight,Rate) Values (" + Id("Select max(PurcChlnId) from " + D + "PurcChlnMst") + ",10,10,50,0)");

            const string Email = "liabtest@mobile";
            using (var cn = new MySqlConnection(MySqlConn))
            {
                cn.Open();
                // Clears only the company row and the two tables this test reads, then registers
                // the company again.
                new MySqlCommand("Delete from compmst where entryemail = '" + Email + "'; Delete from annexuremst where entryemail = '" + Email + "'; Delete from coldstksummst where entryemail = '" + Email + "'; " +
                    "Insert into compmst (entryemail,compname,compyeardbname,compmaindb) Values ('" + Email + "','LIAB TEST CO','" + GlobalVars.gCurDatabase + "','" + ComDb + "')", cn).ExecuteNonQuery();
            }

            Timer answering = StartAnswering();
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmTransferMobileAppData>(mdi, "mnuDataTransferOnMobile");
                Ctl<MaskedTextBox>(frm, "txtFDate").Text = "01/04/2025";
                Ctl<MaskedTextBox>(frm, "txtTDate").Text = "31/03/2026";
                Ctl<MaskedTextBox>(frm, "txtAsOnDate").Text = "30/06/2025";
                Ctl<Button>(frm, "btnTransfer").PerformClick();
                Pump();
                Ctl<Button>(frm, "btnClose").PerformClick();
                Pump();
            }
            answering.Stop();

            using (var cn = new MySqlConnection(MySqlConn))
            {
                cn.Open();
                var ledger = new DataTable();
                new MySqlDataAdapter("Select * from annexuremst where entryemail = '" + Email + "'", cn).Fill(ledger);
                DataRow cust = ledger.AsEnumerable().Single(r => r["AccName"].ToString() == "LIAB AGENT CUSTOMER");
                // Both sales of 300 fall in one ledger row: 600.
                Assert.Equal(600m, Convert.ToDecimal(cust["DrAmt"]));
                // The agent comes from the customer's account, not from either sale.
                Assert.Equal("LIAB OWN AGENT", cust["AgentName"].ToString());
                // The hidden account has no ledger row.
                Assert.DoesNotContain(ledger.AsEnumerable(), r => r["AccName"].ToString() == "LIAB HIDDEN PARTY");
                var summ = new DataTable();
                new MySqlDataAdapter("Select ChlDt from coldstksummst where entryemail = '" + Email + "' and SrNoChr = '905L'", cn).Fill(summ);
                // The summary row carries the challan date.
                Assert.Equal(new DateTime(2025, 5, 28), Convert.ToDateTime(summ.Rows.Cast<DataRow>().Single()["ChlDt"]));
            }
        }

        /// <summary>
        /// Data Transfer on Mobile: an inward line (detail and summary) carries its challan's date
        /// and its fractional quantities and weights as they are.
        /// </summary>
        [Fact]
        public void TransferSendsInwardChallanDateAndFractionalQuantities()
        {
            Process.Start("bash", Path.Combine(RepoRoot(), "stubs", "mobileapp", "start.sh")).WaitForExit();
            OpenTestCompany();
            string D = GlobalVars.gCurDatabase + ".dbo.";
            Func<string, int> Id = cSql => Extension.ToInt32(BaseClass.ExecScalar(cSql));
            int nParty = NewAccount("LIAB FRACTION PARTY", "CUSTOMER");
            // An inward challan whose date differs from its serial date, with serial 906 and
            // character F, so the SrNoChr is "906F".
            BaseClass.ExecuteSQL("Insert into " + D + "PurcChlnMst (SerialNo,SerialChr,SerialDt,ChlNo,ChlDt,AccId,Code,Entry,NetAmt) Values (906,'F','20250601',78,'20250528'," + nParty + ",'PCHL','PCHL',0)");
            // Fractional quantity and weight, 10.5 and 50.25.
            BaseClass.ExecuteSQL("Insert into " + D + "PurcChlnDet (PurcChlnId,Pcs,Qty,Weight,Rate) Values (" + Id("Select max(PurcChlnId) from " + D + "PurcChlnMst") + ",10,10.5,50.25,0)");
            int nInwDet = Id("Select max(PurcChlnDetId) from " + D + "PurcChlnDet");
            BaseClass.ExecuteSQL("Insert into " + D + "SaleChlnMst (ChlNo,ChlDt,AccId,Code,Entry) Values (906,'20250620'," + nParty + ",'SCHL','SCHL')");
            // An outward line of 2.5 and 12.75 against that inward line.
            BaseClass.ExecuteSQL("Insert into " + D + "SaleChlnDet (SaleChlnId,PurcChlnDetId,Pcs,Qty,Weight) Values (" + Id("Select max(SaleChlnId) from " + D + "SaleChlnMst") + "," + nInwDet + ",2,2.5,12.75)");

            const string Email = "liabtest@mobile";
            using (var cn = new MySqlConnection(MySqlConn))
            {
                cn.Open();
                new MySqlCommand("Delete from compmst where entryemail = '" + Email + "'; Delete from coldmst where entryemail = '" + Email + "'; Delete from coldstksummst where entryemail = '" + Email + "'; " +
                    "Insert into compmst (entryemail,compname,compyeardbname,compmaindb) Values ('" + Email + "','LIAB TEST CO','" + GlobalVars.gCurDatabase + "','" + ComDb + "')", cn).ExecuteNonQuery();
            }

            Timer answering = StartAnswering();
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmTransferMobileAppData>(mdi, "mnuDataTransferOnMobile");
                Ctl<MaskedTextBox>(frm, "txtFDate").Text = "01/04/2025";
                Ctl<MaskedTextBox>(frm, "txtTDate").Text = "31/03/2026";
                Ctl<MaskedTextBox>(frm, "txtAsOnDate").Text = "30/06/2025";
                Ctl<Button>(frm, "btnTransfer").PerformClick();
                Pump();
                Ctl<Button>(frm, "btnClose").PerformClick();
                Pump();
            }
            answering.Stop();

            using (var cn = new MySqlConnection(MySqlConn))
            {
                cn.Open();
                var det = new DataTable();
                new MySqlDataAdapter("Select ChlDt,Qty,Weight,OutQty,OutWeight from coldmst where entryemail = '" + Email + "' and SrNoChr = '906F'", cn).Fill(det);
                DataRow line = det.Rows.Cast<DataRow>().Single();
                Assert.Equal(new DateTime(2025, 5, 28), Convert.ToDateTime(line["ChlDt"]));
                // The values are compared as decimals, so they must arrive unrounded.
                Assert.Equal(new[] { 10.5m, 50.25m, 2.5m, 12.75m }, new[] { "Qty", "Weight", "OutQty", "OutWeight" }.Select(c => Convert.ToDecimal(line[c])).ToArray());
                var summ = new DataTable();
                new MySqlDataAdapter("Select Qty,OutQty,BalQty from coldstksummst where entryemail = '" + Email + "' and SrNoChr = '906F'", cn).Fill(summ);
                DataRow row = summ.Rows.Cast<DataRow>().Single();
                // The balance is 10.5 - 2.5 = 8.
                Assert.Equal(new[] { 10.5m, 2.5m, 8m }, new[] { "Qty", "OutQty", "BalQty" }.Select(c => Convert.ToDecimal(row[c])).ToArray());
            }
        }

        /// <summary>
        /// Data Transfer on Mobile: accounts without a web password are not published with one
        /// fixed password; each gets its own.
        /// </summary>
        [Fact]
        public void TransferGivesAccountsWithoutWebPasswordNoFixedOne()
        {
            Process.Start("bash", Path.Combine(RepoRoot(), "stubs", "mobileapp", "start.sh")).WaitForExit();
            OpenTestCompany();
            // Two accounts made with no web password.
            NewAccount("LIAB NO PWD PARTY 1", "CUSTOMER");
            NewAccount("LIAB NO PWD PARTY 2", "CUSTOMER");
            const string Email = "liabtest@mobile";
            using (var cn = new MySqlConnection(MySqlConn))
            {
                cn.Open();
                // Only this company's user rows are cleared before the transfer.
                new MySqlCommand("Delete from compmst where entryemail = '" + Email + "'; Delete from users where entryemail = '" + Email + "'; " +
                    "Insert into compmst (entryemail,compname,compyeardbname,compmaindb) Values ('" + Email + "','LIAB TEST CO','" + GlobalVars.gCurDatabase + "','" + ComDb + "')", cn).ExecuteNonQuery();
            }

            Timer answering = StartAnswering();
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmTransferMobileAppData>(mdi, "mnuDataTransferOnMobile");
                Ctl<MaskedTextBox>(frm, "txtFDate").Text = "01/04/2025";
                Ctl<MaskedTextBox>(frm, "txtTDate").Text = "31/03/2026";
                Ctl<MaskedTextBox>(frm, "txtAsOnDate").Text = "30/06/2025";
                Ctl<Button>(frm, "btnTransfer").PerformClick();
                Pump();
                Ctl<Button>(frm, "btnClose").PerformClick();
                Pump();
            }
            answering.Stop();

            using (var cn = new MySqlConnection(MySqlConn))
            {
                cn.Open();
                var users = new DataTable();
                new MySqlDataAdapter("Select Accpwd from users where entryemail = '" + Email + "' and Accname like 'LIAB NO PWD PARTY %'", cn).Fill(users);
                string[] aPwd = users.AsEnumerable().Select(r => r["Accpwd"].ToString()).ToArray();
                // One user row for each of the two accounts.
                Assert.Equal(2, aPwd.Length);
                // Each password is at least eight characters long, and the two differ.
                Assert.All(aPwd, c => Assert.True(c.Length >= 8, c));
                Assert.NotEqual(aPwd[0], aPwd[1]);
            }
        }

        /// <summary>
        /// Bank receipt print: the voucher's net outstanding adds the bills' current additions
        /// (TotAdd) to their previous ones.
        /// </summary>
        [Fact]
        public void BankVoucherPrintAddsTheBillsCurrentAdditions()
        {
            OpenTestCompany();
            string D = GlobalVars.gCurDatabase + ".dbo.";
            int nBank = NewAccount("LIAB BANK ADD", "BANK");
            int nParty = NewAccount("LIAB ADD CUSTOMER", "CUSTOMER");
            // A sale bill of 1000 with previous additions of 10 and current additions of 30,
            // written straight to the table.
            BaseClass.ExecuteSQL("Insert into " + D + "AdjBillMst (Entry,Code,Mode,BillNoChr,Date,Amount,DrAcId,PrevTotAdd,TotAdd) Values ('SALE','SALE','RCPT','S-77','20250610',1000," + nParty + ",10,30)");
            int nBill = Extension.ToInt32(BaseClass.ExecScalar("Select max(AdjBillId) from " + D + "AdjBillMst"));
            // Receipt voucher 9377 of 500 on the bank book, adjusting that bill in full.
            BaseClass.ExecuteSQL("Insert into " + D + "BankMst (Entry,Mode,Voucher,VoucherChr,Date,BookId,AccId,Amount) Values ('BANK','BVR',9377,'','20250615'," + nBank + "," + nParty + ",500)");
            int nBankId = Extension.ToInt32(BaseClass.ExecScalar("Select max(BankId) from " + D + "BankMst"));
            BaseClass.ExecuteSQL("Insert into " + D + "BankDet (BankId,AdjBillId,AdjAmt) Values (" + nBankId + "," + nBill + ",500)");
            Timer answering = StartAnswering();
            DataTable print;
            using (Form mdi = OpenMdi())
            {
                var frm = OpenFromMenu<frmBankEntry>(mdi, "mnuBankReceive");
                // GetPrintTable is private and is called by reflection, with the voucher number
                // 9377 as its first two arguments; the screen is needed only as the instance to
                // call it on.
                print = (DataTable)typeof(frmBankEntry).GetMethod("GetPrintTable", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { 9377, 9377, "", "", "N", 0, "" });
                frm.Close();
            }
            answering.Stop();
            // The voucher's net outstanding follows the line's (NetOsAmt): 1000 + 10 + 30.
            Assert.Equal(1040d, Extension.ToDouble(print.Rows.Cast<DataRow>().Single()["NetOsAmt1"]));
        }

        /// <summary>
        /// Company master saved while the common user table is empty: the Admin and StrongAdmin
        /// users are made, each with a random password of its own (no fixed or empty one).
        /// </summary>
        [Fact]
        public void CompanySaveWithNoUsersGivesTheAdminsRandomPasswords()
        {
            OpenTestCompany();
            // Empties the common user table, so the save has to create the users again.
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserMst");
            try
            {
                // The child's edit mode saves the test company, renaming it on the way.
                RunCompMstChild("EDIT:" + nTestCompId);
            }
            finally
            {
                // The finally block restores the test company's name, which the child's edit
                // changed, and reopens the company in this process even if the child fails.
                BaseClass.ExecuteSQL("Update " + ComDb + ".dbo.CompMst set CompName = 'LIAB TEST CO' where CompId = " + nTestCompId);
                GENERAL.Program.OpenCompany();
            }
            DataTable users = Rows("Select UserName,UserPwd from " + ComDb + ".dbo.UserMst order by UserId");
            // Exactly these two users, in id order.
            Assert.Equal(new[] { "Admin", "StrongAdmin" }, users.AsEnumerable().Select(r => Extension.Tostring(r["UserName"])).ToArray());
            string[] aPwd = users.AsEnumerable().Select(r => Extension.Tostring(r["UserPwd"])).ToArray();
            // Each password is at least eight characters and is not "admin".
            Assert.All(aPwd, c => Assert.True(c.Length >= 8 && c != "admin", c));
            // The two passwords differ.
            Assert.NotEqual(aPwd[0], aPwd[1]);
        }

    }
}
