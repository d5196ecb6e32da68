using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using OfficeOpenXml;
using Xunit;

// The program keeps its connection and databases in static GlobalVars, and WinForms wants one
// form thread at a time: test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The rules the entry screens rest on: the toolbar's Before/After events and their order,
    // a cancelling Before handler, Save/Cancel staying Checked, and the grid footer totals.
    public class FrameworkTests
    {
        // A screen as the designers build one: events wired, a document bound in InsertAfter.
        private class TestScreen : frmNavigation
        {
            public readonly List<string> Log = new List<string>();
            public bool lCancelSave;
            public TestScreen()
            {
                EntityName = "TestMst";
                InsertBefore_Click += (s, e) => Log.Add("InsertBefore:" + nAddEditMode);
                InsertAfter_Click += (s, e) => { Log.Add("InsertAfter:" + nAddEditMode); bindingSource.DataSource = new TestMst(); Controls["txtName"].Focus(); };
                EditBefore_Click += (s, e) => Log.Add("EditBefore:" + nAddEditMode);
                EditAfter_Click += (s, e) => Log.Add("EditAfter:" + nAddEditMode);
                SaveBefore_Click += (s, e) => { Log.Add("SaveBefore:" + Checked("btnSave")); e.Cancel = lCancelSave; };
                SaveAfter_Click += (s, e) => { Log.Add("SaveAfter:" + nAddEditMode + ":" + Checked("btnSave") + ":" + ((TestMst)bindingSource.Current).Name); ((TestMst)bindingSource.Current).TestId = 7; };
                CancelBefore_Click += (s, e) => Log.Add("CancelBefore:" + Checked("btnCancel"));
                CancelAfter_Click += (s, e) => Log.Add("CancelAfter:" + nAddEditMode);
                View_Click += (s, e) => Log.Add("View:" + (s == null ? "null" : "button") + ":" + Convert.ToString(bindingNavigator.Items["btnView"].Tag));
                OnLoadNav += e => { Log.Add("OnLoadNav"); FillControlCenterArray(); };
                var txtName = new ZalverioTextBox { Name = "txtName" };
                txtName.DataBindings.Add("Text", bindingSource, "Name", true);
                Controls.Add(txtName);
            }
            public bool Checked(string cButton) => ((ToolStripButton)bindingNavigator.Items[cButton]).Checked;
            public void Click(string cButton) => bindingNavigator.Items[cButton].PerformClick();
            public ToolStripItem Button(string cButton) => bindingNavigator.Items[cButton];
            public BindingSource Source => bindingSource;
        }

        // Runs an action that shows message boxes, closing each one as it opens; gives their captions.
        private static List<string> Answering(Action action)
        {
            var aTexts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && !f.InvokeRequired)
                    {
                        aTexts.Add(f.Text);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return aTexts;
        }

        public class TestMst
        {
            public int TestId { get; set; }
            public string Name { get; set; }
            public string City { get; set; }
            public string Remarks { get; set; }
        }

        [Fact]
        public void AddSaveEditCancel_RaiseBeforeAndAfterInOrder()
        {
            using (var frm = new TestScreen())
            {
                frm.Show();
                Assert.Equal(new[] { "OnLoadNav" }, frm.Log);
                Assert.False(frm.Controls["txtName"].Enabled);
                frm.Log.Clear();

                frm.Click("btnAdd");
                Assert.Equal(new[] { "InsertBefore:0", "InsertAfter:1" }, frm.Log);
                Assert.True(frm.Controls["txtName"].Enabled);
                Assert.True(frm.Button("btnSave").Enabled);
                Assert.False(frm.Button("btnAdd").Enabled);
                frm.Log.Clear();
                frm.Controls["txtName"].Text = "ABC";

                // SaveAfter still sees the entry mode and the typed text in the document; the
                // screen browses afterwards.
                frm.Click("btnSave");
                Assert.Equal(new[] { "SaveBefore:True", "SaveAfter:1:True:ABC" }, frm.Log);
                Assert.Equal(0, frm.nAddEditMode);
                Assert.False(frm.Checked("btnSave"));
                Assert.False(frm.Controls["txtName"].Enabled);
                frm.Log.Clear();

                frm.Click("btnEdit");
                Assert.Equal(new[] { "EditBefore:0", "EditAfter:2" }, frm.Log);
                frm.Log.Clear();

                // Cancel brings the saved document back through View, tagged with its key.
                frm.Click("btnCancel");
                Assert.Equal(new[] { "CancelBefore:True", "View:null: And isnull(TestMst.TestId,0) = 7", "CancelAfter:0" }, frm.Log);
                Assert.False(frm.Checked("btnCancel"));
                Assert.Equal("", Convert.ToString(frm.Button("btnView").Tag));
            }
        }

        [Fact]
        public void SaveBefore_Cancelling_KeepsTheEntryGoing()
        {
            using (var frm = new TestScreen())
            {
                frm.Show();
                frm.Click("btnAdd");
                frm.lCancelSave = true;
                frm.Log.Clear();

                frm.Click("btnSave");

                Assert.Equal(new[] { "SaveBefore:True" }, frm.Log);
                Assert.Equal(1, frm.nAddEditMode);
                Assert.True(frm.Controls["txtName"].Enabled);
                Assert.False(frm.Checked("btnSave"));
            }
        }

        // Save runs the focused box's leaving checks first (Validate(), which Mono lacks): a
        // Validating that cancels keeps the entry going and nothing is saved.
        [Fact]
        public void Save_RunsTheActiveControlsValidating_CancelStopsTheSave()
        {
            using (var frm = new TestScreen())
            {
                frm.Show();
                frm.Click("btnAdd");
                frm.Controls["txtName"].Validating += (s, e) => { frm.Log.Add("Validating"); e.Cancel = true; };
                frm.Log.Clear();

                frm.Click("btnSave");

                Assert.Equal(new[] { "Validating" }, frm.Log);
                Assert.Equal(1, frm.nAddEditMode);
            }
        }

        // A lookup column shows the name of the id its cell holds and takes a picked name back as
        // the id (Mono's combo cell shows and parses the id itself).
        [Fact]
        public void ComboColumn_ShowsTheNameOfTheId_AndTakesTheNameBackAsTheId()
        {
            using (var frm = new Form())
            {
                var tbl = new DataTable();
                tbl.Columns.Add("ItemId", typeof(int));
                tbl.Columns.Add("ItemName", typeof(string));
                tbl.Rows.Add(4, "COTTON SHIRT");
                tbl.Rows.Add(5, "SILK SAREE");
                var grd = new ZalverioDataGridView { AllowUserToAddRows = false };
                grd.Columns.Add(new ZalverioComboColumn { Name = "ColItemId", DataSource = tbl, DisplayMember = "ItemName", ValueMember = "ItemId" });
                frm.Controls.Add(grd);
                frm.Show();
                grd.Rows.Add();
                grd.Rows[0].Cells[0].Value = 5;

                DataGridViewCell cell = grd.Rows[0].Cells[0];
                Assert.Equal("SILK SAREE", cell.FormattedValue);
                Assert.Equal(4, cell.ParseFormattedValue("cotton shirt", cell.InheritedStyle, null, null));
            }
        }

        // The screens skip their leaving checks while btnCancel is Checked: Cancel leaves the box
        // it disables then, as on Windows, so the next Add (focusing its first box) runs no
        // leaving checks of the box focused before the Cancel (Mono showed "... should not be
        // blank" then).
        [Fact]
        public void Cancel_LeavesTheFocusedBox_NextAddRunsNoLeavingChecks()
        {
            using (var frm = new TestScreen())
            {
                frm.Controls.Add(new ZalverioTextBox { Name = "txtOther" });
                frm.Show();
                frm.Click("btnAdd");
                frm.Controls["txtOther"].Focus();
                frm.Controls["txtOther"].Validating += (s, e) => frm.Log.Add("Validating:" + frm.Checked("btnCancel"));
                frm.Click("btnCancel");
                frm.Log.Clear();

                frm.Click("btnAdd");

                Assert.DoesNotContain("Validating:False", frm.Log);
            }
        }

        // A field the code filled stays as the code wrote it when the user passes through its
        // control without changing it; what the user typed is written.
        [Fact]
        public void ScreenBinding_WritesOnlyWhatTheUserChanged()
        {
            using (var frm = new TestScreen())
            {
                var txtCity = new ZalverioTextBox { Name = "txtCity", Top = 30 };
                var txtRemarks = new ZalverioTextBox { Name = "txtRemarks", Top = 60 };
                frm.Controls.Add(txtCity);
                frm.Controls.Add(txtRemarks);
                ScreenBinding.Bind(txtCity, "Text", frm.Source, "City");
                ScreenBinding.Bind(txtRemarks, "Text", frm.Source, "Remarks");
                frm.Show();
                frm.Click("btnAdd");
                var doc = (TestMst)frm.Source.Current;
                doc.City = "SURAT";

                txtRemarks.Focus();
                Application.DoEvents();
                txtRemarks.Text = "FRAGILE";
                txtCity.Focus();
                Application.DoEvents();
                frm.Click("btnSave");

                Assert.Equal("SURAT", doc.City);
                Assert.Equal("FRAGILE", doc.Remarks);
            }
        }

        // A find locks the line grid (the screens' View handlers set it read-only); Add opens it.
        [Fact]
        public void Add_AfterAFind_OpensTheLineGrid()
        {
            using (var frm = new TestScreen())
            {
                var grd = new ZalverioDataGridView { Name = "grdPurc", Top = 30 };
                frm.Controls.Add(grd);
                frm.View_Click += (s, e) => grd.ReadOnly = true;
                frm.Show();
                frm.Click("btnView");
                Assert.True(grd.ReadOnly);

                frm.Click("btnAdd");

                Assert.False(grd.ReadOnly);
            }
        }

        // Closing validates only the field that has the focus, as Windows Forms does; a field
        // nobody entered runs no Validated handler.
        [Fact]
        public void Close_ValidatesOnlyTheFocusedField()
        {
            var aValidated = new List<string>();
            using (var frm = new TestScreen())
            {
                var txtCity = new ZalverioTextBox { Name = "txtCity", Top = 30 };
                frm.Controls.Add(txtCity);
                txtCity.Validated += (s, e) => aValidated.Add("txtCity");
                frm.Controls["txtName"].Validated += (s, e) => aValidated.Add("txtName");
                frm.Show();
                frm.Click("btnAdd");
                Application.DoEvents();

                frm.Close();

                Assert.Equal(new[] { "txtName" }, aValidated);
            }
        }

        [Fact]
        public void Footer_TotalsTheNamedColumnsUnderTheirColumns()
        {
            using (var frm = new Form())
            {
                var grd = new ZalverioDataGridView { Name = "grdPurc", AllowUserToAddRows = true };
                grd.Columns.Add(new ZalverioTextBoxColumn { Name = "ColItem", DataPropertyName = "ItemName" });
                grd.Columns.Add(new ZalverioTextBoxColumn { Name = "ColPcs", DataPropertyName = "Pcs", SumThisColumn = true });
                grd.Columns.Add(new ZalverioTextBoxColumn { Name = "ColAmt", DataPropertyName = "Amt", SumThisColumn = true });
                frm.Controls.Add(grd);
                grd.Rows.Add("A", 2, 10.5);
                grd.Rows.Add("B", 3, "");
                grd.Rows.Add("C", 1, 4.25);
                BaseClass.CreateFooter(frm, grd);

                grd.UpdateFooterTotalNew(new[] { "ColAmt" });

                var footer = (DataGridView)frm.Controls["grdFooter_grdPurc"];
                Assert.Equal(14.75, footer.Rows[0].Cells["txtTAmt"].Value);
                Assert.Null(footer.Rows[0].Cells["txtTPcs"].Value);

                // Without names the SumThisColumn columns are totalled.
                BaseClass.UpdateFooterTotalNew(grd, null);
                Assert.Equal(6d, footer.Rows[0].Cells["txtTPcs"].Value);
            }
        }
    
        // A print table of two documents (BankId 1 with two lines, BankId 2 with one).
        private static DataTable PrintTable()
        {
            var dt = new DataTable();
            dt.Columns.Add("BankId", typeof(int));
            dt.Columns.Add("AccName", typeof(string));
            dt.Columns.Add("SrNo", typeof(int));
            dt.Columns.Add("Amount", typeof(double));
            dt.Columns.Add("eMail", typeof(string));
            dt.Rows.Add(1, "RAM TRADERS", 0, 100.5, "ram@example.com");
            dt.Rows.Add(1, "RAM TRADERS", 0, 20, "ram@example.com");
            dt.Rows.Add(2, "SITA STORES", 0, 7, "");
            return dt;
        }

        // A template as the F8 generator makes them: #Column# cells, the #SrNo# row the line row.
        private static string Template(string cFolder)
        {
            string cFile = Path.Combine(cFolder, "BankVoucher.xlsx");
            using (var pck = new ExcelPackage())
            {
                var ws = pck.Workbook.Worksheets.Add("Voucher");
                ws.Cells[1, 1].Value = "Party : #AccName#";
                ws.Cells[2, 1].Value = "#SrNo#";
                ws.Cells[2, 2].Value = "#Amount#";
                ws.Cells[3, 1].Value = "End of #AccName#";
                pck.SaveAs(new FileInfo(cFile));
            }
            return cFile;
        }

        [Fact]
        public void Print_FillsTheTemplateOneSheetADocument_IntoThePrinterFolder()
        {
            string cDir = Path.Combine(Path.GetTempPath(), "fwprint" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cDir);
            string cOut = PrintExcelFile.OpenExcelPrint(PrintTable(), Template(cDir), "BankId", false, 2, false, "", "Office Laser", true);

            Assert.Equal(Path.Combine(PrintExcelFile.PrinterFolder, "Office Laser"), Path.GetDirectoryName(cOut));
            Assert.EndsWith("_2.xlsx", cOut);
            using (var pck = new ExcelPackage(new FileInfo(cOut)))
            {
                var ws1 = pck.Workbook.Worksheets[1];
                Assert.Equal(2, pck.Workbook.Worksheets.Count);
                Assert.Equal("Party : RAM TRADERS", ws1.Cells[1, 1].Value);
                Assert.Equal(1, Convert.ToInt32(ws1.Cells[2, 1].Value));
                Assert.Equal(100.5, Convert.ToDouble(ws1.Cells[2, 2].Value));
                Assert.Equal(2, Convert.ToInt32(ws1.Cells[3, 1].Value));
                Assert.Equal(20d, Convert.ToDouble(ws1.Cells[3, 2].Value));
                Assert.Equal("End of RAM TRADERS", ws1.Cells[4, 1].Value);
                Assert.Equal("End of SITA STORES", pck.Workbook.Worksheets[2].Cells[3, 1].Value);
            }
        }

        [Fact]
        public void Mail_SendsEachDocumentWithAnAddress_ThroughTheSmtpServer()
        {
            string cDir = Path.Combine(Path.GetTempPath(), "fwmail" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cDir);
            using (var server = new SmtpStandIn.SmtpServer(2526, Path.Combine(cDir, "mail")))
            using (var frm = new frmeMailStatus(PrintTable(), Template(cDir), "BankId"))
            {
                Assert.Equal(1, frm.SendAll());

                string[] aMails = Directory.GetFiles(Path.Combine(cDir, "mail"));
                Assert.Single(aMails);
                string cMail = File.ReadAllText(aMails[0]);
                Assert.Contains("X-Envelope-To: ram@example.com", cMail);
                Assert.Contains("BankVoucher_1.xlsx", cMail);
                var grd = (DataGridView)frm.Controls["grdStatus"];
                Assert.Equal("No e-Mail address", grd.Rows[1].Cells["ColStatus"].Value);
            }
        }
    
        public class TestDoc
        {
            public int AccId { get; set; }
        }

        // The lookup combo as the designers set it up: its SQL (CurrDb. = the company database)
        // read through the SQL Server stand-in when it is shown, the display column listed, the
        // document's key shown, the key of the chosen row written to the bound document.
        // A company database "FwTestDb" on the SQL Server stand-in, with the table made afresh.
        private static void NewTable(string cTable, string cColumns, string cRows)
        {
            string cPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
            GlobalVars.connectionString = "Data Source=127.0.0.1," + cPort + ";Initial Catalog=FwTestDb;User ID=sa;Password=General#2026;";
            GlobalVars.gCurDatabase = "FwTestDb";
            var tbl = new DataTable();
            BaseClass.FillTable(tbl, "select name from sys.databases where name = 'FwTestDb'");
            if (tbl.Rows.Count == 0)
                Assert.True(BaseClass.ExecuteSQL("CREATE DATABASE FwTestDb"));
            BaseClass.ExecuteSQL("IF EXISTS (SELECT * FROM FwTestDb.sys.tables WHERE name = '" + cTable + "') DROP TABLE FwTestDb.dbo." + cTable);
            Assert.True(BaseClass.ExecuteSQL("CREATE TABLE FwTestDb.dbo." + cTable + " (" + cColumns + ")"));
            if (cRows != "")
                Assert.True(BaseClass.ExecuteSQL("INSERT INTO FwTestDb.dbo." + cTable + " VALUES " + cRows));
        }

        [Fact]
        public void LookupCombo_ListsItsQuery_AndGivesTheChosenKey()
        {
            NewTable("AccMst", "AccId int NOT NULL PRIMARY KEY, AccName varchar(50) NULL, AccType varchar(20) NULL",
                     "(1,'ZED TRADERS','CUSTOMER'),(2,'ABC MILLS','SUPPLIER'),(3,'MID STORES','CUSTOMER'),(4,'CASH','CASH')");

            var doc = new TestDoc { AccId = 2 };
            using (var frm = new Form())
            {
                var cbo = new ZalverioMultiCombo { Name = "cboAccId", DisplayMember = "AccName", ValueMember = "AccId", ColsToDisp = 2, Database = enumDatabase.Current, DrawMode = DrawMode.OwnerDrawVariable };
                cbo.SQLQuery.Add("select AM.AccName, isnull(AM.AccType,'') AccType, AM.AccId");
                cbo.SQLQuery.Add("from CurrDb.AccMst AM");
                cbo.SQLQuery.Add("where AM.AccType In( 'SUPPLIER','CUSTOMER')");
                cbo.SQLQuery.Add("order by AM.AccName");
                cbo.DataBindings.Add("SelectedValue", doc, "AccId", true, DataSourceUpdateMode.OnPropertyChanged);
                frm.Controls.Add(cbo);
                frm.Show();

                Assert.Equal(new[] { "ABC MILLS", "MID STORES", "ZED TRADERS" }, cbo.Items.Cast<object>().Select(o => cbo.GetItemText(o)));
                Assert.Equal("ABC MILLS", cbo.Text);
                cbo.SelectedIndex = 1;
                Assert.Equal(3, doc.AccId);
            }
        }

        // A document another one refers to, itself or through one of its lines, may not change;
        // its own journal rows (same Entry and Code) do not count.
        [Fact]
        public void FindRelatedData_TrueOnlyWhenAnotherDocumentRefersToIt()
        {
            NewTable("FwChlnMst", "FwChlnId int NOT NULL PRIMARY KEY, ChlNo int NULL", "(5, 1), (6, 2), (7, 3)");
            NewTable("FwChlnDet", "FwChlnDetId int NOT NULL PRIMARY KEY, FwChlnId int NULL", "(1, 5), (2, 6), (3, 7)");
            NewTable("FwJrnl", "FwJrnlId int NOT NULL PRIMARY KEY, FwChlnId int NULL, Entry varchar(10) NULL, Code varchar(10) NULL", "(1, 6, 'FWCH', 'OPEN')");
            NewTable("FwInvDet", "FwInvDetId int NOT NULL PRIMARY KEY, FwChlnId int NULL", "(1, 5)");
            NewTable("FwRcvdDet", "FwRcvdDetId int NOT NULL PRIMARY KEY, FwChlnDetId int NULL", "(1, 3)");

            Assert.False(BaseClass.FindRelatedData(6, "FwChlnMst", "FWCH", "OPEN"));
            Assert.Equal(new[] { "Alert Message!" }, Answering(() => Assert.True(BaseClass.FindRelatedData(6, "FwChlnMst", "FWCH", "PCHL"))));
            Assert.Equal(new[] { "Alert Message!" }, Answering(() => Assert.True(BaseClass.FindRelatedData(5, "FWCHLNMST", "FWCH", "OPEN"))));
            Assert.Equal(new[] { "Alert Message!" }, Answering(() => Assert.True(BaseClass.FindRelatedData(7, "FwChlnMst", "FWCH", "OPEN"))));
        }

        // Per-user settings (UserFormXml): the user's own row wins over the row for every user
        // (UserId 0); the screen's fields, a grid's columns and the add/less rows take them.
        [Fact]
        public void Settings_UsersOwnRowWins_AndSetFieldsColumnsAndAddLessRows()
        {
            NewTable("UserFormXml", "UserFormXmlId int NOT NULL PRIMARY KEY, UserId int NULL, FormName nvarchar(100) NULL, CtrlName nvarchar(100) NULL, XmlData nvarchar(max) NULL",
                     "(1, 0, 'TestScreen', '', '<Form><Field Name=\"lPrintAlert\" Value=\"N\"/><Field Name=\"BookWise_InvNo\" Value=\"Y\"/></Form>'), " +
                     "(2, 7, 'TestScreen', '', '<Form><Field Name=\"lPrintAlert\" Value=\"Y\"/></Form>'), " +
                     "(3, 0, 'TestScreen', 'grdPurc', '<Grid DefRateAppName=\"ColRate\"><Column Name=\"ColPcs\" Visible=\"N\"/><Column Name=\"ColRate\" Width=\"123\" HeaderText=\"Rate/Kg\" Formula=\"#ColPcs#*2\"/></Grid>'), " +
                     "(4, 0, 'TestScreen', 'grdAddLessGrid', '<AddLess><Row Caption=\"Freight\" Perc=\"2.5\" Sign=\"+\" AccId=\"12\"/><Row Caption=\"Discount\" Sign=\"-\"/></AddLess>')");
            GlobalVars.gComDatabase = "FwTestDb";
            GlobalVars.gnUserID = 7;
            using (var frm = new TestScreen())
            {
                var grd = new ZalverioDataGridView { Name = "grdPurc" };
                grd.Columns.Add(new ZalverioTextBoxColumn { Name = "ColPcs" });
                grd.Columns.Add(new ZalverioTextBoxColumn { Name = "ColRate", Width = 50 });
                frm.Controls.Add(grd);
                BaseClass.CreateAddLessGrid(frm, 10, 10, 113);
                var grdAdLs = (AddLessGridView)frm.Controls["grdAddLessGrid"];

                BaseClass.SetFormFromXML("TestScreen", frm);
                BaseClass.SetGridFromXML("TestScreen", grd.Name, grd);
                BaseClass.SetAddLessGridFromXML("TestScreen", grdAdLs.Name, grdAdLs);

                Assert.True(frm.lPrintAlert);
                Assert.Equal("N", frm.BookWise_InvNo);
                Assert.False(grd.Columns["ColPcs"].Visible);
                Assert.Equal(123, grd.Columns["ColRate"].Width);
                Assert.Equal("Rate/Kg", grd.Columns["ColRate"].HeaderText);
                Assert.Equal("#ColPcs#*2", grd.Columns["ColRate"].Tag);
                Assert.Equal("ColRate", grd.m_DefRateAppName);
                Assert.Equal(2, grdAdLs.Rows.Count);
                Assert.Equal("Freight", grdAdLs.Rows[0].Cells["ColCaption"].Value);
                Assert.Equal(2.5, grdAdLs.Rows[0].Cells["ColPerc"].Value);
                Assert.Equal(12, grdAdLs.Rows[0].Cells["ColAccId"].Value);
                Assert.Equal("AdLsFld2Amt", grdAdLs.Rows[1].Cells["ColAmount"].Tag);
                Assert.Equal("-", grdAdLs.Rows[1].Cells["ColSign"].Value);
            }
        }
}
}
