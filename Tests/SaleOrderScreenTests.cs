/*
 * Drives the sale order, sale challan and sale inquiry screens end to end under xUnit. Every test
 * first calls OpenTestCompany, which builds the SQL Server company once per process and reopens it
 * on each call. The test then opens a screen inside its own MDI form, fills header boxes and grid
 * cells as a user would, and clicks toolbar buttons. Afterwards it reads what was saved straight
 * from the company database through Id and Rows. A timer from StartAnswering acts at every modal
 * window and records message box texts in Messages, which failing assertions print. Tests remove
 * what they save, either through the screen's Delete or in finally blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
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
    /// The sale order (frmSaleOrdMst) as frmMDI opens it, on the SQL Server stand-in, with a
    /// company made by frmUpdateTables and the sample masters (SampleData.sql).
    /// </summary>
    [Collection("Sale order screens")]
    public class SaleOrderScreenTests
    {
        /// <summary>
        /// Name of the common database. CurDb appends the year and company id to it, giving
        /// SaleOrdTestYr2025Id1, the database that every "Cur." query is rewritten to.
        /// </summary>
        const string ComDb = "SaleOrdTest";
        const string CurDb = ComDb + "Yr2025Id1";
        /// <summary>
        /// Port of the SQL Server reached on the local address. It comes from SQLSERVER_PORT when
        /// that is set, and is 1433 otherwise.
        /// </summary>
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        /// <summary>
        /// Static, so it is shared by every instance, since xUnit makes a new instance for each
        /// test. It makes the global settings and the one-time database build happen one caller at
        /// a time.
        /// </summary>
        static readonly object SetupLock = new object();
        /// <summary>
        /// Set only after the whole build in OpenTestCompany has run. The databases are therefore
        /// dropped and rebuilt once per test process, and a build that throws is tried again by the
        /// next test.
        /// </summary>
        static bool lCompanyReady;

        // Message boxes the screens showed (caption: text), answered by Answer.
        readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Decides each message box's result from its "caption: text" string. It returns No when
        /// that string contains Print anywhere, in caption or body, and Yes otherwise. Because it
        /// is an instance field, a test that replaces it changes the answers for that test only.
        /// </summary>
        Func<string, DialogResult> Answer = text => text.Contains("Print") ? DialogResult.No : DialogResult.Yes;
        // The print options' button StartAnswering clicks.
        string PrintOption = "btnPrint";

        /// <summary>
        /// Climbs from the test binaries' folder toward the root until some folder holds
        /// 001_Liabrary/src/Sql/&lt;cName&gt;, so the scripts are found however deep the build
        /// output sits. At the root GetDirectoryName gives null, the loop stops, and Path.Combine
        /// then throws on the null folder.
        /// </summary>
        static string SqlFile(string cName)
        {
            string cDir = AppDomain.CurrentDomain.BaseDirectory;
            // The trailing separator is trimmed first because GetDirectoryName of a path such as
            // "a/b/" returns "a/b" itself. Without the trim the loop would never climb from a base
            // directory ending in a separator.
            while (cDir != null && !File.Exists(Path.Combine(cDir, "001_Liabrary", "src", "Sql", cName)))
                cDir = Path.GetDirectoryName(cDir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(cDir, "001_Liabrary", "src", "Sql", cName);
        }

        /// <summary>
        /// Runs SampleData.sql against the named database. The shared connection string is copied
        /// with only its catalog changed, the script is split by frmUpdateTables.SplitBatches, and
        /// the batches run in order on one open connection. A batch that throws stops the rest, and
        /// the exception reaches OpenTestCompany, which then never marks the company ready.
        /// </summary>
        static void LoadSampleData(string cDatabase)
        {
            var csb = new SqlConnectionStringBuilder(GlobalVars.connectionString) { InitialCatalog = cDatabase };
            using (var cn = new SqlConnection(csb.ConnectionString))
            {
                cn.Open();
                foreach (string cBatch in frmUpdateTables.SplitBatches(File.ReadAllText(SqlFile("SampleData.sql"))))
                    using (var cmd = new SqlCommand(cBatch, cn))
                        cmd.ExecuteNonQuery();
            }
        }

        // The common database and one company (CompId 1, 2025-26, in Gujarat) with its database
        // made by frmUpdateTables "C" and the sample masters, opened as Program opens it.
        static void OpenTestCompany()
        {
            lock (SetupLock)
            {
                // en-GB makes the screens read and show dates day first, which the "15/06/2025"
                // style dates typed by the tests rely on. It is set on the calling thread only,
                // the thread the screens run on.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                // Points at master on the local server at SqlPort. The drops and creates below
                // therefore need no database of their own, and later queries name their database
                // explicitly through ComDb.dbo. or the Cur. prefix.
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                GlobalVars.gnBranchId = 0;
                // The build runs once. The company database is dropped before the common one, then
                // the common tables are made again and filled with the sample masters, so nothing
                // from an earlier run is left.
                if (!lCompanyReady)
                {
                    BaseClass.ExecuteSQL("Drop Database " + CurDb);
                    BaseClass.ExecuteSQL("Drop Database " + ComDb);
                    GENERAL.Program.CreateCommonTables();
                    LoadSampleData(ComDb);
                    // Identity insert is on just for this one insert, so the company gets CompId
                    // 1, the id that gnCompId is set to below.
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
                    // DbName ties the company to CurDb, and CompSymbol ST is the prefix of the
                    // order number texts. StateId is the lowest-id GUJARAT row of the sample
                    // states, the state that the GST test compares parties against.
                    BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName,CompSymbol,StateId) Values (1,'SALE ORDER TEST CO','20250401','20260331','" + CurDb + "','ST'," +
                                         "(Select min(StateId) from " + ComDb + ".dbo.StateMst where StateName = 'GUJARAT'))");
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
                    // gCurDatabase is set to the new, empty database before frmUpdateTables "C"
                    // builds its tables there. The sample masters are loaded only after those
                    // tables exist.
                    BaseClass.ExecuteSQL("Create Database " + CurDb);
                    GlobalVars.gCurDatabase = CurDb;
                    using (var frm = new frmUpdateTables("C"))
                        frm.UpdateTables();
                    LoadSampleData(CurDb);
                    lCompanyReady = true;
                }
                // Company 1 is opened on every call, also when the databases were already built,
                // so each test starts from what Program.OpenCompany sets up.
                GlobalVars.gnCompId = 1;
                GENERAL.Program.OpenCompany();
            }
        }

        /// <summary>
        /// Runs a scalar query and turns its value into an int with Extension.ToInt32. Every "Cur."
        /// in the text becomes the company database's dbo prefix, so "Select AccId from Cur.AccMst"
        /// runs as "Select AccId from SaleOrdTestYr2025Id1.dbo.AccMst". Tests use it for lookups by
        /// name, counts, and the max id after a save.
        /// </summary>
        static int Id(string cSql)
        {
            return Extension.ToInt32(BaseClass.ExecScalar(cSql.Replace("Cur.", CurDb + ".dbo.")));
        }

        /// <summary>
        /// Applies the same prefix rewrite as Id, but fills a fresh DataTable with all rows. Tests
        /// read it by column name, or compare ItemArray in the select list's column order.
        /// </summary>
        static DataTable Rows(string cSql)
        {
            DataTable tbl = new DataTable();
            BaseClass.FillTable(tbl, cSql.Replace("Cur.", CurDb + ".dbo."));
            return tbl;
        }

        /// <summary>
        /// Starts a 50 ms WinForms timer that acts for the user at modal windows. Its Tick runs on
        /// the UI thread whenever messages are pumped, including inside a modal dialog's own loop,
        /// so it can answer a box the screen is waiting on. The caller must Stop it at the end of
        /// the test, or it keeps acting on later windows.
        /// </summary>
        Timer StartAnswering()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first because picking, clicking or closing changes that
                // collection during the loop, and enumerating a changing collection throws.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    // For a visible selection list, every row is selected and its non-public Pick
                    // is invoked, as if the user chose all listed rows. A challan made from an
                    // order gets every open order line of the party this way.
                    if (f is frmSelectionList && f.Visible)
                    {
                        DataGridView grdList = (DataGridView)f.Controls["grdList"];
                        foreach (DataGridViewRow row in grdList.Rows)
                            row.Selected = true;
                        typeof(frmSelectionList).GetMethod("Pick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                        continue;
                    }
                    // The print options window gets the button named by PrintOption clicked:
                    // btnPrint by default, or btnMail in the mail test.
                    if (f is frmPrintOption && f.Visible)
                    {
                        ((Button)f.Controls[PrintOption]).PerformClick();
                        continue;
                    }
                    // The mail status window is simply closed once it is visible.
                    if (f is frmeMailStatus && f.Visible)
                    {
                        f.Close();
                        continue;
                    }
                    // Any other form that is not a visible message box form is left alone. The
                    // type is matched by its name because that class is not referenced here.
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible)
                        continue;
                    // The body text comes from the non-public msgbox_text field. If that field is
                    // missing, the body part is empty and only the caption is recorded.
                    FieldInfo fText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string text = f.Text + ": " + (fText?.GetValue(f) as string ?? "");
                    Messages.Add(text);
                    // Setting DialogResult on a modal form closes it and hands that value back to
                    // the code that showed the box.
                    f.DialogResult = Answer(text);
                }
            };
            timer.Start();
            return timer;
        }

        // Puts a value into a cell of the line grid as a user does: a lookup cell takes it picked
        // from its list, a text cell typed; the cell is left (CellValidated works the line out).
        static void SetCell(DataGridView grd, int nRow, string cColumn, object oValue)
        {
            // Combo-box columns have to be chosen from their list, so their value goes through
            // Pick. Every other column is typed through GridType.
            if (grd.Columns[cColumn] is DataGridViewComboBoxColumn)
                Pick(grd, nRow, cColumn, oValue);
            else
                GridType(grd, nRow, cColumn, oValue);
        }

        // A new order of the party on the date with the lines (item name, pieces, rate) typed in,
        // the form left in add mode.
        static DataGridView NewOrder(Form frm, string cParty, string cDate, params (string cItem, double nPcs, double nRate)[] aLines)
        {
            // Add comes first so the header and grid are blank and editable before anything is
            // set.
            Click(frm, "btnAdd");
            // The party is set by the AccId looked up from its name, since that bound value is
            // what the combo holds.
            Ctl<ComboBox>(frm, "cboAccId").SelectedValue = Id("Select AccId from Cur.AccMst where AccName = '" + cParty + "'");
            var txtOrdDt = Ctl<MaskedTextBox>(frm, "txtOrdDt");
            txtOrdDt.Text = cDate;
            // Setting Text from code does not push the value into the bound record, so WriteValue
            // writes it now. Without it, the record would keep the date that Add put in.
            txtOrdDt.DataBindings["Text"].WriteValue();
            var grd = Ctl<DataGridView>(frm, "grdPurc");
            // Row i takes line i, filled in this order: item, rate basis Pcs, pieces, then rate.
            // The rate comes last so it replaces any rate the item pick filled in. With no lines
            // passed, the grid is returned untouched for the caller to fill.
            for (int i = 0; i < aLines.Length; i++)
            {
                SetCell(grd, i, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = '" + aLines[i].cItem + "'"));
                SetCell(grd, i, "ColRateApp", "Pcs");
                SetCell(grd, i, "ColPcs", aLines[i].nPcs);
                SetCell(grd, i, "ColRate", aLines[i].nRate);
            }
            return grd;
        }

        static Form OpenOrder(Form mdi, string cParam, string cMenu)
        {
            // cParam is the screen's code (SORD for orders, OPEN for opening orders) and cMenu the
            // menu it is opened for. After one pump, the newest MDI child is taken to be the
            // screen just opened.
            BaseClass.OpenChildForm(mdi, "Transaction.frmSaleOrdMst", cParam, null, cMenu);
            Pump();
            return mdi.MdiChildren.Last();
        }

        /// <summary>
        /// Sale order from the menu: an order is saved with its header (number, the number text
        /// made of company symbol, month, padded number and year) and its two lines, found again
        /// through View, a line changed, printed, and deleted with its lines.
        /// </summary>
        [Fact]
        public void SaleOrderAddFindEditDelete()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenOrder(mdi, "SORD", "mnuSaleOrder");
                Assert.Equal("frmSaleOrdMst", frm.Name);
                // Two lines of the same item, 10 and 3 pieces at 450, for the Gujarat party on a
                // date inside the company year.
                DataGridView grd = NewOrder(frm, "RAMESH TRADERS", "15/06/2025", ("COTTON SHIRT", 10, 450), ("COTTON SHIRT", 3, 450));
                // Moving through the blank row without typing leaves no line behind.
                grd.CurrentCell = grd["ColPcs", grd.NewRowIndex];
                // Save numbers the order, and 1 is expected here. The count check below then
                // expects this to be the only SORD order in the company database.
                Click(frm, "btnSave");
                Assert.Equal("1", Ctl<TextBox>(frm, "txtOrdNo").Text.Trim());

                // Newest first. The single row is this order, whose id the rest of the test uses.
                DataTable mst = Rows("Select SaleOrdId,OrdNo,OrdNoStr,AccId,Entry,Code from Cur.SaleOrdMst where Code = 'SORD' order by SaleOrdId desc");
                Assert.Equal(1, mst.Rows.Count);
                int nSaleOrdId = Extension.ToInt32(mst.Rows[0]["SaleOrdId"]);
                Assert.Equal(Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'"), Extension.ToInt32(mst.Rows[0]["AccId"]));
                Assert.Equal("SORD", Extension.Tostring(mst.Rows[0]["Entry"]));
                // How the number text is made: ST is the company symbol, Jun the order date's
                // month, 00001 the number 1 padded to five digits, and 2025-2026 the company year.
                Assert.Equal("ST/Jun/00001/2025-2026", Extension.Tostring(mst.Rows[0]["OrdNoStr"]));
                // Lines are read in SrNo order so the pieces compare in the order they were typed.
                // Exactly two rows shows that passing through the blank row added no line.
                string cDet = "Select ItemId,Pcs,Rate from Cur.SaleOrdDet where SaleOrdId = " + nSaleOrdId + " order by SrNo";
                DataTable det = Rows(cDet);
                Assert.Equal(2, det.Rows.Count);
                Assert.Equal(Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"), Extension.ToInt32(det.Rows[0]["ItemId"]));
                Assert.Equal(new[] { 10d, 3d }, det.Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r["Pcs"])));

                // Found again: View with the record buttons' filter brings the order back.
                Click(frm, "btnAdd");
                // A second Add must clear the party left from the saved order. Cancel then drops
                // back to the saved record without saving.
                Assert.Equal(-1, Ctl<ComboBox>(frm, "cboAccId").SelectedIndex);
                Click(frm, "btnCancel");
                ToolStrip nav = Ctl<ToolStrip>(frm, "bindingNavigator");
                // The View button's Tag is taken as extra SQL added to its search, here narrowing
                // it to this order's id. It is cleared right after the click so later searches are
                // not filtered.
                nav.Items["btnView"].Tag = " And isnull(SaleOrdMst.SaleOrdId,0) = " + nSaleOrdId;
                Click(frm, "btnView");
                nav.Items["btnView"].Tag = null;
                Assert.Equal("1", Ctl<TextBox>(frm, "txtOrdNo").Text.Trim());

                Click(frm, "btnEdit");
                // In edit mode the first line's pieces go from 10 to 6. The second line must stay
                // at 3.
                SetCell(Ctl<DataGridView>(frm, "grdPurc"), 0, "ColPcs", 6d);
                Click(frm, "btnSave");
                det = Rows(cDet);
                Assert.Equal(new[] { 6d, 3d }, det.Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r["Pcs"])));

                // Print: the order's print file, with its number and its line's item.
                string cTemplate = PrintExcelFile.TemplatePath("SaleOrdTest.xlsx");
                // The template is written fresh each run. Row 1 holds the number text placeholder
                // and row 2 the line placeholders, which the print fills from the order.
                Directory.CreateDirectory(Path.GetDirectoryName(cTemplate));
                using (var pkg = new OfficeOpenXml.ExcelPackage())
                {
                    var ws = pkg.Workbook.Worksheets.Add("Order");
                    ws.Cells[1, 1].Value = "#OrdNoStr#";
                    ws.Cells[2, 1].Value = "#SrNo#";
                    ws.Cells[2, 2].Value = "#ItemName#";
                    pkg.SaveAs(new FileInfo(cTemplate));
                }
                // The form's FormExcel row is replaced so the print uses this template and the
                // printer name SaleOrdTestPrinter. Output for that name lands in a folder of that
                // name under PrinterFolder.
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmSaleOrdMst'");
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefPrinter,DefCopy) Values ('frmSaleOrdMst','mnuSaleOrder','SaleOrdTest.xlsx','SaleOrdTestPrinter',1)");
                string cPrinterDir = Path.Combine(PrintExcelFile.PrinterFolder, "SaleOrdTestPrinter");
                // The printer folder is emptied so that Single, below, finds only the file of this
                // print and throws if there is none or more than one.
                if (Directory.Exists(cPrinterDir))
                    Directory.Delete(cPrinterDir, true);
                Click(frm, "btnPrint");
                // A second of pumping lets the print run, with its windows answered by the timer,
                // before the folder is read.
                Pump(1000);
                using (var pkg = new OfficeOpenXml.ExcelPackage(new FileInfo(Directory.GetFiles(cPrinterDir).Single())))
                {
                    var ws = pkg.Workbook.Worksheets.First();
                    Assert.Equal("ST/Jun/00001/2025-2026", Extension.Tostring(ws.Cells[1, 1].Value));
                    Assert.Equal("COTTON SHIRT", Extension.Tostring(ws.Cells[2, 2].Value));
                }

                // Any confirmation is answered Yes by the timer. Then the header and its lines
                // must both be gone, and the number box blank.
                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(0, Rows("Select SaleOrdId from Cur.SaleOrdMst where SaleOrdId = " + nSaleOrdId).Rows.Count);
                Assert.Equal(0, Rows("Select SaleOrdDetId from Cur.SaleOrdDet where SaleOrdId = " + nSaleOrdId).Rows.Count);
                Assert.Equal("", Ctl<TextBox>(frm, "txtOrdNo").Text.Trim());
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Print > Mail on a sale order, whose print table has no e-mail: the mail form sends the
        /// order, its template filled, to its party's e-mail in the account master.
        /// </summary>
        [Fact]
        public void SaleOrderIsMailedToItsParty()
        {
            OpenTestCompany();
            // A unique temp folder per run, into which the SMTP server below writes each message
            // it receives as a file, so Single finds only this mail.
            string cMailDir = Path.Combine(Path.GetTempPath(), "soMail" + Guid.NewGuid().ToString("N"));
            // Set before the timer starts, so the print options window is answered with Mail. The
            // field belongs to this test's instance, so other tests keep btnPrint.
            PrintOption = "btnMail";
            Timer answering = StartAnswering();
            // The server listens on the SmtpPort app setting, the port the mail form sends to. It
            // is disposed before the timer stops.
            using (new SmtpStandIn.SmtpServer(int.Parse(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]), cMailDir))
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenOrder(mdi, "SORD", "mnuSaleOrder");
                NewOrder(frm, "RAMESH TRADERS", "15/06/2025", ("COTTON SHIRT", 2, 450));
                Click(frm, "btnSave");
                // The highest id is the order just saved. It is used below to recognise the
                // attachment's name.
                int nSaleOrdId = Id("Select max(SaleOrdId) from Cur.SaleOrdMst");
                Click(frm, "btnPrint");
                Pump(1000);
                Click(frm, "btnDelete");
                frm.Close();
                // The message must name the party's account-master address as its envelope
                // recipient and carry a file name ending in _<SaleOrdId>.xlsx.
                string cMail = File.ReadAllText(Directory.GetFiles(cMailDir).Single());
                Assert.Contains("X-Envelope-To: ramesh.traders@example.com", cMail);
                Assert.Contains("_" + nSaleOrdId + ".xlsx", cMail);
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale challan from the menu: Add, after the screen has bound its first note, gives a blank
        /// line and the first book; a challan of two lines is saved with its number, found again
        /// through View, a line edited, printed through its print file and deleted with its lines.
        /// </summary>
        [Fact]
        public void SaleChallanAddFindEditPrintDelete()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                // SCHL is the challan code and mnuSaleChln the menu it is opened for.
                BaseClass.OpenChildForm(mdi, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChln");
                Pump();
                Form frm = mdi.MdiChildren.Last();
                Assert.Equal("frmSaleChlnMst", frm.Name);
                Click(frm, "btnAdd");
                // No message box may appear on Add. The first grid row must be a real blank line,
                // not the grid's new-row placeholder, and the book combo must sit at its first
                // entry.
                Assert.Empty(Messages);
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Assert.True(grd.Rows.Count > 0 && !grd.Rows[0].IsNewRow);
                Assert.Equal(0, Ctl<ComboBox>(frm, "cboBookId").SelectedIndex);

                // A challan of two lines is saved, found again through View and deleted.
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'");
                var txtChlDt = Ctl<MaskedTextBox>(frm, "txtChlDt");
                txtChlDt.Text = "16/06/2025";
                txtChlDt.DataBindings["Text"].WriteValue();
                // Each tuple gives the row index, the item and the pieces. Both lines use the Pcs
                // basis and a rate of 450.
                foreach (var (i, cItem, nPcs) in new[] { (0, "COTTON SHIRT", 10d), (1, "COTTON SHIRT", 4d) })
                {
                    SetCell(grd, i, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = '" + cItem + "'"));
                    SetCell(grd, i, "ColRateApp", "Pcs");
                    SetCell(grd, i, "ColPcs", nPcs);
                    SetCell(grd, i, "ColRate", 450d);
                }
                Click(frm, "btnSave");
                Pump(1000);
                int nSaleChlnId = Id("Select max(SaleChlnId) from Cur.SaleChlnMst where Code = 'SCHL'");
                // The recorded messages are the failure text, which shows why the save was refused
                // when no challan was written.
                Assert.True(nSaleChlnId > 0, string.Join(" | ", Messages));
                // ItemId > 0 skips any blank line stored with the challan, so only real lines are
                // compared, in SrNo order.
                string cDet = "Select Pcs from Cur.SaleChlnDet where isnull(ItemId,0) > 0 and SaleChlnId = " + nSaleChlnId + " order by SrNo";
                Assert.Equal(new[] { 10d, 4d }, Rows(cDet).Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r["Pcs"])));

                Click(frm, "btnAdd");
                Assert.Equal("16/06/2025", txtChlDt.Text); // the next challan shows the date carried over
                Click(frm, "btnCancel");
                ToolStrip nav = Ctl<ToolStrip>(frm, "bindingNavigator");
                nav.Items["btnView"].Tag = " And isnull(SaleChlnMst.SaleChlnId,0) = " + nSaleChlnId;
                Click(frm, "btnView");
                nav.Items["btnView"].Tag = null;
                // The challan number is not fixed in this test, so the box is compared with the
                // ChlNo that was saved.
                Assert.Equal(Id("Select ChlNo from Cur.SaleChlnMst where SaleChlnId = " + nSaleChlnId).ToString(), Ctl<TextBox>(frm, "txtChlNo").Text.Trim());

                // The second line edited.
                Click(frm, "btnEdit");
                // The second line goes from 4 to 7 pieces, and the first stays at 10.
                SetCell(Ctl<DataGridView>(frm, "grdPurc"), 1, "ColPcs", 7d);
                Click(frm, "btnSave");
                Pump(1000);
                Assert.Equal(new[] { 10d, 7d }, Rows(cDet).Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r["Pcs"])));

                // Print: the challan's print file, with its number and its lines.
                string cTemplate = PrintExcelFile.TemplatePath("SaleChlnTest.xlsx");
                Directory.CreateDirectory(Path.GetDirectoryName(cTemplate));
                using (var pkg = new OfficeOpenXml.ExcelPackage())
                {
                    var ws = pkg.Workbook.Worksheets.Add("Challan");
                    // Row 1 holds the number and row 2 the line placeholders. In the output each
                    // line takes its own row, so the second line lands on row 3, and cell (3,3) is
                    // checked for its 7 pieces.
                    ws.Cells[1, 1].Value = "#ChlNo#";
                    ws.Cells[2, 1].Value = "#SrNo#";
                    ws.Cells[2, 2].Value = "#ItemName#";
                    ws.Cells[2, 3].Value = "#Pcs#";
                    pkg.SaveAs(new FileInfo(cTemplate));
                }
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmSaleChlnMst'");
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefPrinter,DefCopy) Values ('frmSaleChlnMst','mnuSaleChln','SaleChlnTest.xlsx','SaleChlnTestPrinter',1)");
                string cPrinterDir = Path.Combine(PrintExcelFile.PrinterFolder, "SaleChlnTestPrinter");
                if (Directory.Exists(cPrinterDir))
                    Directory.Delete(cPrinterDir, true);
                Click(frm, "btnPrint");
                Pump(1000);
                using (var pkg = new OfficeOpenXml.ExcelPackage(new FileInfo(Directory.GetFiles(cPrinterDir).Single())))
                {
                    var ws = pkg.Workbook.Worksheets.First();
                    Assert.Equal(Ctl<TextBox>(frm, "txtChlNo").Text.Trim(), Extension.Tostring(ws.Cells[1, 1].Value));
                    Assert.Equal("COTTON SHIRT", Extension.Tostring(ws.Cells[2, 2].Value));
                    Assert.Equal("7", Extension.Tostring(ws.Cells[3, 3].Value));
                }

                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(0, Rows("Select SaleChlnId from Cur.SaleChlnMst where SaleChlnId = " + nSaleChlnId).Rows.Count);
                Assert.Equal(0, Rows("Select SaleChlnDetId from Cur.SaleChlnDet where SaleChlnId = " + nSaleChlnId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale challan of an item whose VAT rate ended before the challan's date (its GST rate
        /// runs): the line takes the GST rate and no VAT or cess, and the note no VAT.
        /// </summary>
        [Fact]
        public void SaleChallanLineTakesNoVatPastItsDates()
        {
            OpenTestCompany();
            // A VAT master row of 5% with 1% cess whose TDate ends long before the challan's date.
            // The max VatId then picks up this row.
            BaseClass.ExecuteSQL("Insert into " + CurDb + ".dbo.VatMst (VatPer,CessPer,FDate,TDate) Values (5,1,'20050401','20170630')");
            int nVat = Id("Select max(VatId) from Cur.VatMst");
            // Removed first, so a rerun against the same databases leaves only one item of this
            // name.
            BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.ItemMst where ItemName = 'OLD VAT SHIRT'");
            // The item carries both the lowest-id "GST 5%" row and the VAT row whose dates have
            // ended.
            BaseClass.ExecuteSQL("Insert into " + CurDb + ".dbo.ItemMst (ItemName,ItemCode,HsnCode,GstId,VatId,SaleRate,IsActive) Values ('OLD VAT SHIRT','OVS','5208'," +
                                 Id("Select min(GstId) from Cur.GstMst where GstName = 'GST 5%'") + "," + nVat + ",100,'Y')");
            Timer answering = StartAnswering();
            // Stays 0 until the save is found. The finally block deletes by whatever id was read.
            int nSaleChlnId = 0;
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    BaseClass.OpenChildForm(mdi, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChln");
                    Pump();
                    Form frm = mdi.MdiChildren.Last();
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'");
                    var txtChlDt = Ctl<MaskedTextBox>(frm, "txtChlDt");
                    txtChlDt.Text = "19/06/2025";
                    txtChlDt.DataBindings["Text"].WriteValue();
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    SetCell(grd, 0, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = 'OLD VAT SHIRT'"));
                    SetCell(grd, 0, "ColRateApp", "Pcs");
                    SetCell(grd, 0, "ColPcs", 10d);
                    SetCell(grd, 0, "ColRate", 100d);
                    Click(frm, "btnSave");
                    Pump(1000);
                    nSaleChlnId = Id("Select max(SaleChlnId) from Cur.SaleChlnMst where ChlDt = '20250619'");
                    Assert.True(nSaleChlnId > 0, string.Join(" | ", Messages));
                    DataTable det = Rows("Select VatPer,VatAmt,CessPer,CessAmt,SGstPer,CGstPer,GAmt from Cur.SaleChlnDet where isnull(ItemId,0) > 0 and SaleChlnId = " + nSaleChlnId);
                    // 1000 at 2.5% SGST and 2.5% CGST, no VAT: gross 1050.
                    Assert.Equal(new[] { 0d, 0d, 0d, 0d, 2.5d, 2.5d, 1050d }, det.Rows[0].ItemArray.Select(Extension.ToDouble));
                    // Header check: no VAT total and a net of 1050, equal to the line's gross,
                    // compared after rounding to two places.
                    Assert.Equal(new[] { 0d, 1050d }, Rows("Select TVatAmt,NetAmt from Cur.SaleChlnMst where SaleChlnId = " + nSaleChlnId).Rows[0].ItemArray.Select(o => Math.Round(Extension.ToDouble(o), 2)));
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnDet where SaleChlnId = " + nSaleChlnId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnMst where SaleChlnId = " + nSaleChlnId);
            }
        }

        /// <summary>
        /// Sale inquiry from the menu: an inquiry of two lines is saved with its number text and
        /// its lines, found again through View, a line changed and another deleted, printed through
        /// its print file, and deleted with its lines.
        /// </summary>
        [Fact]
        public void SaleInquiryAddFindEditPrintDelete()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                BaseClass.OpenChildForm(mdi, "Transaction.frmSaleInquiryMst", "SINQ", null, "mnuSaleInquiry");
                Pump();
                Form frm = mdi.MdiChildren.Last();
                Assert.Equal("frmSaleInquiryMst", frm.Name);
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'");
                var txtOrdDt = Ctl<MaskedTextBox>(frm, "txtOrdDt");
                txtOrdDt.Text = "17/06/2025";
                txtOrdDt.DataBindings["Text"].WriteValue();
                // The remark typed on the header must come back both in SaleInqMst and in the box
                // after View.
                Ctl<TextBox>(frm, "txtRemarks").Text = "RATE ASKED";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                foreach (var (i, nPcs) in new[] { (0, 10d), (1, 4d) })
                {
                    SetCell(grd, i, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
                    SetCell(grd, i, "ColRateApp", "Pcs");
                    SetCell(grd, i, "ColPcs", nPcs);
                    SetCell(grd, i, "ColRate", 450d);
                }
                Click(frm, "btnSave");
                Pump(1000);

                // Entry is expected to be SORD while Code is SINQ. OrdNoStr follows the same
                // symbol/month/number/year pattern as the order, with 00001 because this is the
                // only SINQ inquiry.
                DataTable mst = Rows("Select SaleInqId,OrdNo,OrdNoStr,AccId,Entry,Code,Remarks from Cur.SaleInqMst where Code = 'SINQ' order by SaleInqId desc");
                Assert.True(mst.Rows.Count == 1, string.Join(" | ", Messages));
                int nSaleInqId = Extension.ToInt32(mst.Rows[0]["SaleInqId"]);
                Assert.Equal("SORD", Extension.Tostring(mst.Rows[0]["Entry"]));
                Assert.Equal("RATE ASKED", Extension.Tostring(mst.Rows[0]["Remarks"]));
                Assert.Equal("ST/Jun/00001/2025-2026", Extension.Tostring(mst.Rows[0]["OrdNoStr"]));
                string cDet = "Select ItemId,Pcs,Amount from Cur.SaleInqDet where isnull(ItemId,0) > 0 and SaleInqId = " + nSaleInqId + " order by SrNo";
                DataTable rows = Rows(cDet);
                Assert.Equal(new[] { 10d, 4d }, rows.Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r["Pcs"])));
                // Amounts are pieces times rate: 10 × 450 = 4500 and 4 × 450 = 1800.
                Assert.Equal(new[] { 4500d, 1800d }, rows.Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r["Amount"])));

                // Found again through View with the record buttons' filter.
                Click(frm, "btnAdd");
                Click(frm, "btnCancel");
                ToolStrip nav = Ctl<ToolStrip>(frm, "bindingNavigator");
                nav.Items["btnView"].Tag = " And isnull(SaleInqMst.SaleInqId,0) = " + nSaleInqId;
                Click(frm, "btnView");
                nav.Items["btnView"].Tag = null;
                Assert.Equal("1", Ctl<TextBox>(frm, "txtOrdNo").Text.Trim());
                Assert.Equal("RATE ASKED", Ctl<TextBox>(frm, "txtRemarks").Text.Trim());

                // The second line edited, the first deleted with the Delete key (Mono's grid takes
                // the line off the list without raising UserDeletingRow, so the screen's question
                // is not asked; the save deletes the line).
                Click(frm, "btnEdit");
                grd = Ctl<DataGridView>(frm, "grdPurc");
                SetCell(grd, 1, "ColPcs", 6d);
                // Row 0 is made current and the only selected row, so the Delete key acts on it.
                // ProcessDeleteKey is non-public, so it is reached by reflection.
                grd.CurrentCell = grd["ColPcs", 0];
                grd.ClearSelection();
                grd.Rows[0].Selected = true;
                typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grd, new object[] { Keys.Delete });
                Pump(500);
                Click(frm, "btnSave");
                Pump(1000);
                rows = Rows(cDet);
                // One line is left, the former second line, now at 6 pieces: 6 × 450 = 2700.
                Assert.Equal(new[] { 6d }, rows.Rows.Cast<DataRow>().Select(r => Extension.ToDouble(r["Pcs"])));
                Assert.Equal(2700d, Extension.ToDouble(rows.Rows[0]["Amount"]));

                // Print: the inquiry's print file, with its number and its lines' items.
                string cTemplate = PrintExcelFile.TemplatePath("SaleInqTest.xlsx");
                Directory.CreateDirectory(Path.GetDirectoryName(cTemplate));
                using (var pkg = new OfficeOpenXml.ExcelPackage())
                {
                    var ws = pkg.Workbook.Worksheets.Add("Inquiry");
                    // This template prints the plain number, so cell (1,1) is expected to be "1".
                    // The one remaining line prints on row 2 with its 6 pieces.
                    ws.Cells[1, 1].Value = "#OrdNo#";
                    ws.Cells[2, 1].Value = "#SrNo#";
                    ws.Cells[2, 2].Value = "#ItemName#";
                    ws.Cells[2, 3].Value = "#Pcs#";
                    pkg.SaveAs(new FileInfo(cTemplate));
                }
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = 'frmSaleInquiryMst'");
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefPrinter,DefCopy) Values ('frmSaleInquiryMst','mnuSaleInquiry','SaleInqTest.xlsx','SaleInqTestPrinter',1)");
                string cPrinterDir = Path.Combine(PrintExcelFile.PrinterFolder, "SaleInqTestPrinter");
                if (Directory.Exists(cPrinterDir))
                    Directory.Delete(cPrinterDir, true);
                Click(frm, "btnPrint");
                Pump(1000);
                using (var pkg = new OfficeOpenXml.ExcelPackage(new FileInfo(Directory.GetFiles(cPrinterDir).Single())))
                {
                    var ws = pkg.Workbook.Worksheets.First();
                    Assert.Equal("1", Extension.Tostring(ws.Cells[1, 1].Value));
                    Assert.Equal("COTTON SHIRT", Extension.Tostring(ws.Cells[2, 2].Value));
                    Assert.Equal("6", Extension.Tostring(ws.Cells[2, 3].Value));
                }

                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(0, Rows("Select SaleInqId from Cur.SaleInqMst where SaleInqId = " + nSaleInqId).Rows.Count);
                Assert.Equal(0, Rows("Select SaleInqDetId from Cur.SaleInqDet where SaleInqId = " + nSaleInqId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale challan: a line given both SGST and IGST is refused at Save with the screen's
        /// message, and nothing is saved.
        /// </summary>
        [Fact]
        public void SaleChallanWithSGstAndIGstIsNotSaved()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                BaseClass.OpenChildForm(mdi, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChln");
                Pump();
                Form frm = mdi.MdiChildren.Last();
                // Challans counted before the attempt, so a refused save shows as an unchanged
                // count.
                int nBefore = Id("Select count(*) from Cur.SaleChlnMst");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'");
                var txtChlDt = Ctl<MaskedTextBox>(frm, "txtChlDt");
                txtChlDt.Text = "16/06/2025";
                txtChlDt.DataBindings["Text"].WriteValue();
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                SetCell(grd, 0, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
                SetCell(grd, 0, "ColRateApp", "Pcs");
                SetCell(grd, 0, "ColPcs", 10d);
                SetCell(grd, 0, "ColRate", 450d);
                SetCell(grd, 0, "ColSGstPer", 2.5d);
                SetCell(grd, 0, "ColIGstPer", 5d);
                // IGST at 5% of 10 × 450 = 4500 gives 225, worked out on the line before Save is
                // clicked.
                Assert.Equal(225d, Extension.ToDouble(grd["ColIGstAmt", 0].Value));
                Click(frm, "btnSave");
                Pump(500);
                // The timer records the refusal text, and Answer returns Yes to it because it
                // contains no Print.
                Assert.Contains(Messages, m => m.Contains("Invalid Gst Details"));
                Assert.Equal(nBefore, Id("Select count(*) from Cur.SaleChlnMst"));
                // Cancel leaves add mode, so the unsaved challan is dropped before the screen
                // closes.
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale challan from an order: with "Order" chosen as its source, the challan takes the
        /// party's open order line picked from the list (item, balance pieces, rate, amount) and
        /// saves it pointing to the order line.
        /// </summary>
        [Fact]
        public void SaleChallanFromOrder()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            int nSaleOrdId = 0, nSaleChlnId = 0;
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    Form frmOrd = OpenOrder(mdi, "SORD", "mnuSaleOrder");
                    // An open order of 12 pieces at 400 for the other-state party. The challan
                    // below has to take this line.
                    NewOrder(frmOrd, "MUMBAI FASHIONS", "15/06/2025", ("COTTON SHIRT", 12, 400));
                    Click(frmOrd, "btnSave");
                    nSaleOrdId = Id("Select max(SaleOrdId) from Cur.SaleOrdMst where AccId = (Select AccId from Cur.AccMst where AccName = 'MUMBAI FASHIONS')");
                    int nSaleOrdDetId = Id("Select max(SaleOrdDetId) from Cur.SaleOrdDet where SaleOrdId = " + nSaleOrdId);
                    Assert.True(nSaleOrdDetId > 0);
                    frmOrd.Close();

                    BaseClass.OpenChildForm(mdi, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChln");
                    Pump();
                    Form frm = mdi.MdiChildren.Last();
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = Id("Select AccId from Cur.AccMst where AccName = 'MUMBAI FASHIONS'");
                    var txtChlDt = Ctl<MaskedTextBox>(frm, "txtChlDt");
                    txtChlDt.Text = "16/06/2025";
                    txtChlDt.DataBindings["Text"].WriteValue();
                    // Index 1 of the source combo is the order choice. Focus sits on the combo
                    // first and then moves to the grid. After that move, the timer selects and
                    // picks the party's order lines from the list that is shown.
                    var cboFromOrdChl = Ctl<ComboBox>(frm, "cboFromOrdChl");
                    cboFromOrdChl.Focus();
                    cboFromOrdChl.SelectedIndex = 1;
                    Pump(100);
                    Ctl<DataGridView>(frm, "grdPurc").Focus();
                    Pump(1000);
                    Click(frm, "btnSave");
                    Pump(1000);
                    nSaleChlnId = Id("Select max(SaleChlnId) from Cur.SaleChlnMst where AccId = (Select AccId from Cur.AccMst where AccName = 'MUMBAI FASHIONS')");
                    Assert.True(nSaleChlnId > 0, string.Join(" | ", Messages));
                    DataTable det = Rows("Select SaleOrdDetId,ItemId,Pcs,Rate,Amt from Cur.SaleChlnDet where isnull(ItemId,0) > 0 and SaleChlnId = " + nSaleChlnId);
                    Assert.Equal(1, det.Rows.Count);
                    // The saved line must point at the order line and take its 12 pieces, with an
                    // amount of 12 × 400 = 4800.
                    Assert.Equal(nSaleOrdDetId, Extension.ToInt32(det.Rows[0]["SaleOrdDetId"]));
                    Assert.Equal(12d, Extension.ToDouble(det.Rows[0]["Pcs"]));
                    Assert.Equal(4800d, Extension.ToDouble(det.Rows[0]["Amt"]));
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                // Detail rows are removed before their headers, the challan before the order it
                // was made from.
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnDet where SaleChlnId = " + nSaleChlnId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnMst where SaleChlnId = " + nSaleChlnId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdDet where SaleOrdId = " + nSaleOrdId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdMst where SaleOrdId = " + nSaleOrdId);
            }
        }

        /// <summary>
        /// Sale order lines take the item's GST as the party's state asks: SGST and CGST for a
        /// party of the company's state (Gujarat), IGST for one of another state; the line's
        /// gross is its amount with the tax.
        /// </summary>
        [Fact]
        public void SaleOrderLineGstFollowsPartyState()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenOrder(mdi, "SORD", "mnuSaleOrder");
                // Each tuple holds a party and the expected SGST, CGST and IGST. The Gujarat party
                // gets 2.5% twice on 4500, 112.5 each. The other party gets 5% as IGST, 225. The
                // gross is 4500 + 225 = 4725 either way.
                foreach (var (cParty, nSGst, nCGst, nIGst) in new[] { ("RAMESH TRADERS", 112.5, 112.5, 0d), ("MUMBAI FASHIONS", 0d, 0d, 225d) })
                {
                    // NewOrder with no lines fills only the header. The item is then picked on row
                    // 0 through PickItem.
                    DataGridView grd = NewOrder(frm, cParty, "15/06/2025");
                    PickItem(grd, 0, Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
                    SetCell(grd, 0, "ColRateApp", "Pcs");
                    SetCell(grd, 0, "ColPcs", 10d);
                    SetCell(grd, 0, "ColRate", 450d);
                    Assert.Equal(nSGst, Extension.ToDouble(grd["ColSGstAmt", 0].Value));
                    Assert.Equal(nCGst, Extension.ToDouble(grd["ColCGstAmt", 0].Value));
                    Assert.Equal(nIGst, Extension.ToDouble(grd["ColIGstAmt", 0].Value));
                    Assert.Equal(4725d, Extension.ToDouble(grd["ColGAmt", 0].Value));
                    // Cancel drops the unsaved order, so the next pass's Add starts clean. This
                    // test saves nothing.
                    Click(frm, "btnCancel");
                }
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Sale challan line and note totals: the second discount is taken on what the first
        /// leaves, GST on what both leave, the line's gross is its amount less discounts plus GST,
        /// and the note keeps the sums of its lines with its net amount at two places.
        /// </summary>
        [Fact]
        public void SaleChallanDiscountsGstAndTotals()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            int nSaleChlnId = 0;
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    BaseClass.OpenChildForm(mdi, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChln");
                    Pump();
                    Form frm = mdi.MdiChildren.Last();
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'");
                    var txtChlDt = Ctl<MaskedTextBox>(frm, "txtChlDt");
                    txtChlDt.Text = "18/06/2025";
                    txtChlDt.DataBindings["Text"].WriteValue();
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    foreach (var (i, nPcs, nDiscPer, nDisc1Per) in new[] { (0, 10d, 10d, 5d), (1, 3d, 0d, 0d) })
                    {
                        SetCell(grd, i, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
                        SetCell(grd, i, "ColRateApp", "Pcs");
                        SetCell(grd, i, "ColPcs", nPcs);
                        SetCell(grd, i, "ColRate", 450d);
                        SetCell(grd, i, "ColDiscPer", nDiscPer);
                        SetCell(grd, i, "ColDisc1Per", nDisc1Per);
                        SetCell(grd, i, "ColSGstPer", 2.5d);
                        SetCell(grd, i, "ColCGstPer", 2.5d);
                    }
                    Click(frm, "btnSave");
                    Pump(1000);
                    nSaleChlnId = Id("Select max(SaleChlnId) from Cur.SaleChlnMst where ChlDt = '20250618'");
                    Assert.True(nSaleChlnId > 0, string.Join(" | ", Messages));
                    DataTable det1 = Rows("Select Amt,DiscAmt,Disc1Amt,SGstAmt,CGstAmt,GAmt from Cur.SaleChlnDet where isnull(ItemId,0) > 0 and SaleChlnId = " + nSaleChlnId + " order by SrNo");
                    // 4500 less 10% (450) less 5% of 4050 (202.5) leaves 3847.5; SGST and CGST
                    // at 2.5% of that, 96.19 each; gross 4039.88.
                    Assert.Equal(new[] { 4500d, 450d, 202.5d, 96.19d, 96.19d, 4039.88d }, det1.Rows[0].ItemArray.Select(Extension.ToDouble));
                    Assert.Equal(new[] { 1350d, 0d, 0d, 33.75d, 33.75d, 1417.5d }, det1.Rows[1].ItemArray.Select(Extension.ToDouble));
                    DataTable mst = Rows("Select TAmt,TDiscAmt,TDisc1Amt,TSGstAmt,TCGstAmt,TIGstAmt,TGAmt,NetAmt from Cur.SaleChlnMst where SaleChlnId = " + nSaleChlnId);
                    // Totals: 4500 + 1350 = 5850. SGST 96.19 + 33.75 = 129.94. Gross 4039.88 +
                    // 1417.5 = 5457.38, which is also the net. Each value is rounded to two places
                    // before the comparison.
                    Assert.Equal(new[] { 5850d, 450d, 202.5d, 129.94d, 129.94d, 0d, 5457.38d, 5457.38d }, mst.Rows[0].ItemArray.Select(o => Math.Round(Extension.ToDouble(o), 2)));
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnDet where SaleChlnId = " + nSaleChlnId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnMst where SaleChlnId = " + nSaleChlnId);
            }
        }

        /// <summary>
        /// Sale order opening (OPEN) from its menu: leaving the date box with a date inside the
        /// financial year gives the screen's message, one before the year none; the order dated
        /// before the year is saved as an opening order.
        /// </summary>
        [Fact]
        public void SaleOrderOpeningDatedBeforeYear()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            int nSaleOrdId = 0;
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    Form frm = OpenOrder(mdi, "OPEN", "mnuSaleOrdOpen");
                    // OPEN shows the same screen captioned for opening orders.
                    Assert.Equal("Sale Order Opening", frm.Text);
                    // The order is typed with a date before the company year.
                    NewOrder(frm, "RAMESH TRADERS", "10/03/2025", ("COTTON SHIRT", 5, 400));
                    var txtOrdDt = Ctl<MaskedTextBox>(frm, "txtOrdDt");
                    // ProcessTabKey is non-public on ContainerControl. Called with forward set to
                    // true, it moves focus off the date box as Tab does, so the box's leave checks
                    // run.
                    var processTab = typeof(ContainerControl).GetMethod("ProcessTabKey", BindingFlags.NonPublic | BindingFlags.Instance);
                    // The first pass types an in-year date and expects the message. The second
                    // puts back the before-year date and expects none. Messages is cleared on each
                    // pass so every pass sees only its own boxes.
                    foreach (var (cDate, cMessage) in new[] { ("15/06/2025", "Date must be less than financial year"), ("10/03/2025", null) })
                    {
                        Messages.Clear();
                        txtOrdDt.Focus();
                        txtOrdDt.Text = cDate;
                        processTab.Invoke(frm, new object[] { true });
                        Pump(500);
                        if (cMessage == null)
                            Assert.Empty(Messages);
                        else
                            Assert.Contains(Messages, m => m.Contains(cMessage));
                    }
                    Click(frm, "btnSave");
                    nSaleOrdId = Id("Select max(SaleOrdId) from Cur.SaleOrdMst where Code = 'OPEN'");
                    Assert.True(nSaleOrdId > 0, string.Join(" | ", Messages));
                    // The saved date is the before-year date left by the second pass.
                    Assert.Equal(new DateTime(2025, 3, 10), Extension.ToDateTime(Rows("Select OrdDt from Cur.SaleOrdMst where SaleOrdId = " + nSaleOrdId).Rows[0][0]));
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdDet where SaleOrdId = " + nSaleOrdId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdMst where SaleOrdId = " + nSaleOrdId);
            }
        }

        /// <summary>
        /// A sale order for a wholesaler party: the item picked on a line takes the item's
        /// wholesale rate, and the line is saved at that rate.
        /// </summary>
        [Fact]
        public void SaleOrderForAWholesalerKeepsTheWholesaleRate()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            int nSaleOrdId = 0;
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    Form frm = OpenOrder(mdi, "SORD", "mnuSaleOrder");
                    DataGridView grd = NewOrder(frm, "MUMBAI FASHIONS", "16/06/2025");
                    // No rate is typed, so the line keeps the rate the item pick filled in for
                    // this party.
                    PickItem(grd, 0, Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
                    SetCell(grd, 0, "ColRateApp", "Pcs");
                    SetCell(grd, 0, "ColPcs", 10d);
                    Click(frm, "btnSave");
                    nSaleOrdId = Id("Select max(SaleOrdId) from Cur.SaleOrdMst where Code = 'SORD' and OrdDt = '20250616'");
                    Assert.True(nSaleOrdId > 0, string.Join(" | ", Messages));
                    DataTable det = Rows("Select Rate,Amount from Cur.SaleOrdDet where isnull(ItemId,0) > 0 and SaleOrdId = " + nSaleOrdId);
                    // The amount is pieces times that rate: 10 × 427.5 = 4275.
                    Assert.Equal(new[] { 427.5d, 4275d }, det.Rows[0].ItemArray.Select(Extension.ToDouble));
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdDet where SaleOrdId = " + nSaleOrdId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdMst where SaleOrdId = " + nSaleOrdId);
            }
        }

        /// <summary>
        /// A saved sale order whose number is changed to another order's: asked, the screen gives
        /// it a new number, and the order is saved with that number.
        /// </summary>
        [Fact]
        public void SaleOrderEditedToATakenNumberGetsANewOne()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            var aIds = new List<int>();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    Form frm = OpenOrder(mdi, "SORD", "mnuSaleOrder");
                    // Two orders on successive dates. The max id read after each Save is the order
                    // just saved.
                    foreach (string cDate in new[] { "17/06/2025", "18/06/2025" })
                    {
                        NewOrder(frm, "RAMESH TRADERS", cDate, ("COTTON SHIRT", 2, 450));
                        Click(frm, "btnSave");
                        aIds.Add(Id("Select max(SaleOrdId) from Cur.SaleOrdMst where Code = 'SORD'"));
                    }
                    int nFirstNo = Id("Select OrdNo from Cur.SaleOrdMst where SaleOrdId = " + aIds[0]);
                    int nSecondNo = Id("Select OrdNo from Cur.SaleOrdMst where SaleOrdId = " + aIds[1]);
                    Assert.True(nSecondNo > nFirstNo, string.Join(" | ", Messages));

                    Messages.Clear();
                    // Edit acts on the second order, the record shown after its save, and gives it
                    // the first order's number.
                    Click(frm, "btnEdit");
                    Ctl<TextBox>(frm, "txtOrdNo").Text = nFirstNo.ToString();
                    Click(frm, "btnSave");
                    // The message text is matched as the screen spells it. The timer answers Yes,
                    // and the screen then saves with a new number.
                    Assert.Contains(Messages, m => m.Contains("This number alreay Exists"));
                    // The new number is one past the edited order's old number: if the orders held
                    // 4 and 5, the edited order ends at 6.
                    Assert.Equal(nSecondNo + 1, Id("Select OrdNo from Cur.SaleOrdMst where SaleOrdId = " + aIds[1]));
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                foreach (int nId in aIds)
                {
                    BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdDet where SaleOrdId = " + nId);
                    BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdMst where SaleOrdId = " + nId);
                }
            }
        }

        /// <summary>
        /// A sale challan from an order of one line, that line then deleted (the grid has no new
        /// line after a pick from the order): the challan's totals drop to nothing.
        /// </summary>
        [Fact]
        public void SaleChallanFromOrderWithItsOnlyLineDeletedKeepsNoTotals()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            int nSaleOrdId = 0, nSaleChlnId = 0;
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    Form frmOrd = OpenOrder(mdi, "SORD", "mnuSaleOrder");
                    NewOrder(frmOrd, "MUMBAI FASHIONS", "13/06/2025", ("COTTON SHIRT", 5, 400));
                    Click(frmOrd, "btnSave");
                    nSaleOrdId = Id("Select max(SaleOrdId) from Cur.SaleOrdMst where AccId = (Select AccId from Cur.AccMst where AccName = 'MUMBAI FASHIONS')");
                    frmOrd.Close();

                    BaseClass.OpenChildForm(mdi, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChln");
                    Pump();
                    Form frm = mdi.MdiChildren.Last();
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = Id("Select AccId from Cur.AccMst where AccName = 'MUMBAI FASHIONS'");
                    var txtChlDt = Ctl<MaskedTextBox>(frm, "txtChlDt");
                    txtChlDt.Text = "14/06/2025";
                    txtChlDt.DataBindings["Text"].WriteValue();
                    var cboFromOrdChl = Ctl<ComboBox>(frm, "cboFromOrdChl");
                    cboFromOrdChl.Focus();
                    cboFromOrdChl.SelectedIndex = 1;
                    Pump(100);
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    grd.Focus();
                    Pump(1000);
                    // After the pick, the net is the order line plus GST: 5 × 400 = 2000, plus 5%
                    // IGST for this other-state party, gives 2100.
                    Assert.Equal(2100d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                    grd.CurrentCell = grd["ColPcs", 0];
                    // OnUserDeletingRow is raised by reflection for row 0, as if the user had
                    // deleted it. The screen's own handling then removes the line.
                    typeof(DataGridView).GetMethod("OnUserDeletingRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grd, new object[] { new DataGridViewRowCancelEventArgs(grd.Rows[0]) });
                    Pump(500);
                    // No rows remain at all, since the grid has no new row after a pick from an
                    // order.
                    Assert.Equal(0, grd.Rows.Count);
                    Click(frm, "btnSave");
                    Pump(1000);
                    nSaleChlnId = Id("Select max(SaleChlnId) from Cur.SaleChlnMst where ChlDt = '20250614'");
                    Assert.True(nSaleChlnId > 0, string.Join(" | ", Messages));
                    // Saved with no lines, the header's amount, gross and net must all be 0.
                    Assert.Equal(new[] { 0d, 0d, 0d }, Rows("Select TAmt,TGAmt,NetAmt from Cur.SaleChlnMst where SaleChlnId = " + nSaleChlnId).Rows[0].ItemArray.Select(Extension.ToDouble));
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnDet where SaleChlnId = " + nSaleChlnId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnMst where SaleChlnId = " + nSaleChlnId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdDet where SaleOrdId = " + nSaleOrdId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleOrdMst where SaleOrdId = " + nSaleOrdId);
            }
        }

        /// <summary>
        /// A sale challan line whose item has a scheme for the party (5% discount, 1 free a 10)
        /// changed to an item without one: the line keeps neither the scheme's discount nor free
        /// pieces.
        /// </summary>
        [Fact]
        public void SaleChallanLineChangedToAnItemWithoutSchemeKeepsNoSchemeDiscount()
        {
            OpenTestCompany();
            int nAccId = Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'");
            // A scheme for the party on COTTON SHIRT: 1 free on 10 sold and a 5% discount, with
            // both date ranges covering the company year.
            BaseClass.ExecuteSQL("Insert into " + CurDb + ".dbo.SchemeItemDet (AccId,ItemId,FreePcs,OnSalePcs,DiscPer,DiscAmt,FDate,TDate,DFDate,DTDate) Values (" + nAccId + "," +
                                 Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'") + ",1,10,5,0,'20250401','20260331','20250401','20260331')");
            Timer answering = StartAnswering();
            int nSaleChlnId = 0;
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    BaseClass.OpenChildForm(mdi, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChln");
                    Pump();
                    Form frm = mdi.MdiChildren.Last();
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nAccId;
                    var txtChlDt = Ctl<MaskedTextBox>(frm, "txtChlDt");
                    txtChlDt.Text = "12/06/2025";
                    txtChlDt.DataBindings["Text"].WriteValue();
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    SetCell(grd, 0, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
                    SetCell(grd, 0, "ColRateApp", "Pcs");
                    SetCell(grd, 0, "ColPcs", 20d);
                    // The item is set again after the pieces. The scheme's 5% then shows as
                    // Disc1Per on the bound SaleChlnDet record.
                    SetCell(grd, 0, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
                    Assert.Equal(5d, Extension.ToDouble(((Transaction.Models.SaleChlnMst.SaleChlnDet)grd.Rows[0].DataBoundItem).Disc1Per));
                    // Switching the line to DENIM JEANS at a rate of 100 must clear the second
                    // discount, its amount and the free pieces.
                    SetCell(grd, 0, "ColItemId", Id("Select ItemId from Cur.ItemMst where ItemName = 'DENIM JEANS'"));
                    SetCell(grd, 0, "ColRate", 100d);
                    Click(frm, "btnSave");
                    Pump(1000);
                    nSaleChlnId = Id("Select max(SaleChlnId) from Cur.SaleChlnMst where ChlDt = '20250612'");
                    Assert.True(nSaleChlnId > 0, string.Join(" | ", Messages));
                    DataTable det = Rows("Select Disc1Per,Disc1Amt,FPcs from Cur.SaleChlnDet where isnull(ItemId,0) > 0 and SaleChlnId = " + nSaleChlnId);
                    Assert.Equal(new[] { 0d, 0d, 0d }, det.Rows[0].ItemArray.Select(Extension.ToDouble));
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                // Removes every scheme row of the party, the one added here included.
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SchemeItemDet where AccId = " + nAccId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnDet where SaleChlnId = " + nSaleChlnId);
                BaseClass.ExecuteSQL("Delete from " + CurDb + ".dbo.SaleChlnMst where SaleChlnId = " + nSaleChlnId);
            }
        }
    }
}
