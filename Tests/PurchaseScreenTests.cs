using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    /// <summary>
    /// The purchase screens as frmMDI opens them: order (PORD), challan (PCHL), invoice (PURC),
    /// return (PRTN) and inquiry, against the SQL Server stand-in. Each job refuses a harmless
    /// mistake with its message, adds a document with two lines through the screen's navigator
    /// and grid, saves it, checks what landed in the company database, finds it again, changes
    /// a line, prints it through its print file and deletes it.
    /// </summary>
    [Collection("Purchase screens")]
    public partial class PurchaseScreenTests
    {
        const string ComDb = "PurcScrTest";
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        static readonly object SetupLock = new object();
        static bool lCompanyReady;
        static int nSupplier, nOtherStateSupplier, nPurcBook, nRtnBook, nItem1, nItem2;

        // Message boxes the screens showed (caption and text), answered by Answer.
        readonly List<string> Messages = new List<string>();
        Func<string, DialogResult> Answer = text => DialogResult.No;
        // The key column and value of the document to pick in a selection list (View).
        string cPickKey = "";
        int nPickId;
        // The user's own clicks in a list without the key (null: all its rows are picked).
        Action<DataGridView> PickItems;

        public PurchaseScreenTests()
        {
            // As Program.Main sets it for the program: dates are day first.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
        }

        // The common database, one company (year 2025-26, state GUJARAT) and the masters the
        // purchase screens pick: a supplier in the company's state and one in another state, the
        // purchase and purchase-return books, two items with 18% GST.
        static void OpenTestCompany()
        {
            lock (SetupLock)
            {
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                string cDbName = ComDb + "Yr2025Id1";
                if (!lCompanyReady)
                {
                    GENERAL.Program.CreateCommonTables();
                    if (Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + ComDb + ".dbo.CompMst where CompId = 1")) == 0)
                    {
                        BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
                        BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName) Values (1,'PURC TEST CO','20250401','20260331','" + cDbName + "')");
                        BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
                    }
                    BaseClass.ExecuteSQL("Create Database " + cDbName);
                    GlobalVars.gCurDatabase = cDbName;
                    new frmUpdateTables("C").UpdateTables();

                    string cDb = cDbName + ".dbo.";
                    BaseClass.ExecuteSQL("Insert into " + cDb + "StateMst (StateName) Values ('GUJARAT')");
                    BaseClass.ExecuteSQL("Insert into " + cDb + "StateMst (StateName) Values ('MAHARASHTRA')");
                    int nGuj = Extension.ToInt32(BaseClass.ExecScalar("Select min(StateId) from " + cDb + "StateMst where StateName = 'GUJARAT'"));
                    int nMah = Extension.ToInt32(BaseClass.ExecScalar("Select min(StateId) from " + cDb + "StateMst where StateName = 'MAHARASHTRA'"));
                    nSupplier = NewAccount(cDb, "PURC LOCAL SUPPLIER", "PURCHASE", nGuj);
                    nOtherStateSupplier = NewAccount(cDb, "PURC MUMBAI SUPPLIER", "PURCHASE", nMah);
                    nPurcBook = NewAccount(cDb, "PURCHASE A/C", "PURCHASE BOOK", 0);
                    nRtnBook = NewAccount(cDb, "PURCHASE RETURN A/C", "PUR RET BOOK", 0);
                    BaseClass.ExecuteSQL("Insert into " + cDb + "GstMst (GstName,SGSTPer,CGSTPer,IGSTPer,FDate,TDate) Values ('GST 18',9,9,18,'20170701','20991231')");
                    int nGst = Extension.ToInt32(BaseClass.ExecScalar("Select max(GstId) from " + cDb + "GstMst"));
                    nItem1 = NewItem(cDb, "PURC PEN", "P01", 10, nGst);
                    nItem2 = NewItem(cDb, "PURC BOOK", "P02", 25, nGst);
                    lCompanyReady = true;
                }
                GlobalVars.gnCompId = 1;
                GENERAL.Program.OpenCompany();
                GlobalVars.gcCompState = "GUJARAT";
            }
        }

        static int NewAccount(string cDb, string cName, string cType, int nStateId)
        {
            BaseClass.ExecuteSQL("Insert into " + cDb + "AccMst (AccName,AccType,IsActive,StateId) Values ('" + cName + "','" + cType + "','Y'," + nStateId + ")");
            return Extension.ToInt32(BaseClass.ExecScalar("Select max(AccId) from " + cDb + "AccMst where AccName = '" + cName + "'"));
        }

        // The one item of the name (a line's item is picked from its list by name).
        static int NewItem(string cDb, string cName, string cCode, double nRate, int nGstId)
        {
            BaseClass.ExecuteSQL("Delete from " + cDb + "ItemMst where ItemName = '" + cName + "'");
            BaseClass.ExecuteSQL("Insert into " + cDb + "ItemMst (ItemName,ItemCode,PurchRate,SaleRate,GstId) Values ('" + cName + "','" + cCode + "'," + nRate + "," + nRate + "," + nGstId + ")");
            return Extension.ToInt32(BaseClass.ExecScalar("Select max(ItemId) from " + cDb + "ItemMst where ItemName = '" + cName + "'"));
        }

        // The first list shown without the key: the first item's row clicked and the second's
        // Ctrl+clicked (real mouse and keys on the test's display), Enter.
        void ClickThenCtrlClick(int nFirst, int nSecond)
        {
            bool lClicked = false;
            PickItems = grdList =>
            {
                if (lClicked) return;
                lClicked = true;
                // Where the item's row is on the screen.
                Func<int, string> at = nId =>
                {
                    var r = grdList.GetRowDisplayRectangle(grdList.Rows.Cast<DataGridViewRow>().First(w => Extension.ToInt32(((DataRowView)w.DataBoundItem)["ItemId"]) == nId).Index, false);
                    var p = grdList.PointToScreen(new System.Drawing.Point(r.X + 10, r.Y + r.Height / 2));
                    return p.X + " " + p.Y;
                };
                System.Diagnostics.Process.Start("xdotool", "sleep 0.5 mousemove " + at(nFirst) + " click 1 sleep 0.3 mousemove " + at(nSecond) + " keydown ctrl click 1 keyup ctrl sleep 0.3 key Return");
            };
        }

        // Answers every message box the code under test shows, and keeps its text.
        Timer StartAnswering()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f is frmPrintOption && f.Visible)
                    {
                        ((Button)f.Controls["btnPrint"]).PerformClick();
                        continue;
                    }
                    if ((f is frmSelectionList || f is frmSearchList) && f.Visible)
                    {
                        DataGridView grdList = f.Controls.OfType<DataGridView>().First();
                        // A list without the key (a bill's items): the user selects all its rows, Enter.
                        if (!grdList.Columns.Contains(cPickKey))
                        {
                            if (PickItems != null) { PickItems(grdList); continue; }
                            grdList.SelectAll();
                            f.GetType().GetMethod("Pick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                            continue;
                        }
                        // The user double-clicks the document's row.
                        DataGridViewRow row = grdList.Rows.Cast<DataGridViewRow>().First(r => Extension.ToInt32(((DataRowView)r.DataBoundItem)[cPickKey]) == nPickId);
                        DataGridViewCell cell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        grdList.CurrentCell = cell;
                        typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grdList, new object[] { new DataGridViewCellEventArgs(cell.ColumnIndex, row.Index) });
                        continue;
                    }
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

        // One line: the item picked in its cell, pieces and rate typed into theirs, so the screen
        // works the line out; the next line is entered in the grid's blank row.
        static void Line(DataGridView grd, int nRow, int nItemId, double nPcs, double nRate)
        {
            PickItem(grd, nRow, nItemId);
            GridType(grd, nRow, "ColPcs", nPcs);
            GridType(grd, nRow, "ColRate", nRate);
        }

        // A harmless mistake typed into a box and Save pressed while the box has the focus: the
        // box's check gives its message and the save is refused.
        void SaveRefused(Form frm, Control box, string cText, string cMessage)
        {
            box.Text = cText;
            box.Focus();
            Pump(50);
            Click(frm, "btnSave");
            Assert.Contains(Messages, m => m.Contains(cMessage));
        }

        // A print file for a screen and menu: a header cell and a line row of serial and item,
        // printed to its own printer folder, which is emptied.
        static string NewPrintFile(string cForm, string cMenu, string cHeaderField)
        {
            string cFile = cForm + "Test.xlsx";
            string cTemplate = PrintExcelFile.TemplatePath(cFile);
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(cTemplate));
            using (var pkg = new OfficeOpenXml.ExcelPackage())
            {
                var ws = pkg.Workbook.Worksheets.Add("Doc");
                ws.Cells[1, 1].Value = "#" + cHeaderField + "#";
                ws.Cells[2, 1].Value = "#SrNo#";
                ws.Cells[2, 2].Value = "#ItemName#";
                pkg.SaveAs(new System.IO.FileInfo(cTemplate));
            }
            string cPrinter = cForm + "Printer";
            BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.FormExcel where cFormName = '" + cForm + "'");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefPrinter,DefCopy) Values ('" + cForm + "','" + cMenu + "','" + cFile + "','" + cPrinter + "',1)");
            string cPrinterDir = System.IO.Path.Combine(PrintExcelFile.PrinterFolder, cPrinter);
            if (System.IO.Directory.Exists(cPrinterDir))
                System.IO.Directory.Delete(cPrinterDir, true);
            return cPrinterDir;
        }

        // The header cell and the item names of the one workbook the printer got.
        static Tuple<int, string[]> Printed(string cPrinterDir)
        {
            using (var pkg = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(System.IO.Directory.GetFiles(cPrinterDir).Single())))
            {
                var ws = pkg.Workbook.Worksheets.First();
                return Tuple.Create(Extension.ToInt32(ws.Cells[1, 1].Value), new[] { Extension.Tostring(ws.Cells[2, 2].Value), Extension.Tostring(ws.Cells[3, 2].Value) });
            }
        }

        /// <summary>
        /// Purchase order from the menu: an order with two lines is saved with its number, found
        /// again through View, a line changed and saved, printed through its print file (the
        /// printer gets the filled template) and deleted.
        /// </summary>
        [Fact]
        public void PurchaseOrderAddEditDelete()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdMst where isnull(AccId,0) in (0," + nSupplier + ")");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcOrdMst", "PORD", "mnuPurchaseOrder");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                // A date past the financial year: its message, and no order saved.
                SaveRefused(frm, Ctl<MaskedTextBox>(frm, "txtOrdDt"), "15/06/2030", "Date must be within financial year");
                Assert.Equal(0, Rows("Select PurcOrdId from " + cDb + "PurcOrdMst where AccId = " + nSupplier).Rows.Count);
                Ctl<MaskedTextBox>(frm, "txtOrdDt").Text = "15/06/2025";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Line(grd, 0, nItem1, 10, 10);
                Line(grd, 1, nItem2, 4, 25);
                Click(frm, "btnSave");

                DataTable ord = Rows("Select PurcOrdId,OrdNo,AccId,Entry,Code from " + cDb + "PurcOrdMst where AccId = " + nSupplier);
                Assert.Equal(1, ord.Rows.Count);
                int nOrdId = Extension.ToInt32(ord.Rows[0]["PurcOrdId"]);
                Assert.True(Extension.ToInt32(ord.Rows[0]["OrdNo"]) > 0);
                Assert.Equal("PORD", Extension.Tostring(ord.Rows[0]["Entry"]));
                DataTable det = Rows("Select ItemId,Pcs,Rate from " + cDb + "PurcOrdDet where PurcOrdId = " + nOrdId + " order by SrNo");
                Assert.Equal(new[] { nItem1, nItem2 }, det.AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])));
                Assert.Equal(new[] { 10d, 4d }, det.AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                // Found again: View lists the orders and the picked one comes back on the screen.
                cPickKey = "PurcOrdId";
                nPickId = nOrdId;
                Click(frm, "btnView");
                Pump(500);
                Assert.Equal(Extension.ToInt32(ord.Rows[0]["OrdNo"]), Extension.ToInt32(Ctl<TextBox>(frm, "txtOrdNo").Text));
                Assert.Equal(nSupplier, Extension.ToInt32(Ctl<ComboBox>(frm, "cboAccId").SelectedValue));
                Assert.Equal(2, grd.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // The order found again is changed: a line's pieces and the remarks are saved.
                Click(frm, "btnEdit");
                // The first line's item cell entered and left as it was keeps its item.
                grd.CurrentCell = grd["ColItemId", 0];
                grd.BeginEdit(true);
                GridType(grd, 1, "ColPcs", 6);
                Ctl<TextBox>(frm, "txtRemarks").Text = "URGENT";
                Click(frm, "btnSave");
                Assert.Equal(new[] { nItem1, nItem2 }, Rows("Select ItemId from " + cDb + "PurcOrdDet where PurcOrdId = " + nOrdId + " order by SrNo").AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])));
                Assert.Equal("URGENT", Extension.Tostring(BaseClass.ExecScalar("Select Remarks from " + cDb + "PurcOrdMst where PurcOrdId = " + nOrdId)).Trim());
                Assert.Equal(new[] { 10d, 6d }, Rows("Select Pcs from " + cDb + "PurcOrdDet where PurcOrdId = " + nOrdId + " order by SrNo").AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                // Printed through its print file: the order number on top, a row a line.
                string cPrinterDir = NewPrintFile("frmPurcOrdMst", "mnuPurchaseOrder", "OrdNo");
                Click(frm, "btnPrint");
                Pump(1000);
                var printed = Printed(cPrinterDir);
                Assert.Equal(Extension.ToInt32(ord.Rows[0]["OrdNo"]), printed.Item1);
                Assert.Equal(new[] { "PURC PEN", "PURC BOOK" }, printed.Item2);

                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(0, Rows("Select PurcOrdId from " + cDb + "PurcOrdMst where PurcOrdId = " + nOrdId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase inquiry from the menu: an inquiry dated past the year is refused; one with two
        /// lines is saved with its number and the supplier, found again, a line changed, printed
        /// and deleted.
        /// </summary>
        [Fact]
        public void PurchaseInquiryAddDelete()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcInqMst where isnull(AccId,0) in (0," + nSupplier + ")");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcInquiryMst", "PINQ", "mnuPurcInquiry");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                SaveRefused(frm, Ctl<MaskedTextBox>(frm, "txtOrdDt"), "16/06/2030", "Date must be within financial year");
                Assert.Equal(0, Rows("Select PurcInqId from " + cDb + "PurcInqMst where AccId = " + nSupplier).Rows.Count);
                Ctl<MaskedTextBox>(frm, "txtOrdDt").Text = "16/06/2025";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Line(grd, 0, nItem1, 3, 10);
                Line(grd, 1, nItem2, 5, 25);
                Click(frm, "btnSave");

                DataTable inq = Rows("Select PurcInqId,OrdNo,Entry,Code from " + cDb + "PurcInqMst where AccId = " + nSupplier);
                Assert.Equal(1, inq.Rows.Count);
                int nInqId = Extension.ToInt32(inq.Rows[0]["PurcInqId"]);
                Assert.True(Extension.ToInt32(inq.Rows[0]["OrdNo"]) > 0);
                Assert.Equal(new[] { 3d, 5d }, Rows("Select Pcs from " + cDb + "PurcInqDet where PurcInqId = " + nInqId + " order by SrNo").AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                cPickKey = "PurcInqId";
                nPickId = nInqId;
                Click(frm, "btnView");
                Pump(500);
                Assert.Equal(2, grd.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Click(frm, "btnEdit");
                GridType(grd, 1, "ColPcs", 6);
                Click(frm, "btnSave");
                Assert.Equal(new[] { 3d, 6d }, Rows("Select Pcs from " + cDb + "PurcInqDet where PurcInqId = " + nInqId + " order by SrNo").AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                string cPrinterDir = NewPrintFile("frmPurcInquiryMst", "mnuPurcInquiry", "OrdNo");
                Click(frm, "btnPrint");
                Pump(1000);
                var printed = Printed(cPrinterDir);
                Assert.Equal(Extension.ToInt32(inq.Rows[0]["OrdNo"]), printed.Item1);
                Assert.Equal(new[] { "PURC PEN", "PURC BOOK" }, printed.Item2);

                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(0, Rows("Select PurcInqId from " + cDb + "PurcInqMst where PurcInqId = " + nInqId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase challan from the menu: a challan dated before the year is refused; one with
        /// two lines is saved with its serial number, found again, a line changed, printed, its
        /// print template written by F8, and deleted.
        /// </summary>
        [Fact]
        public void PurchaseChallanAddDelete()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcChlnMst where isnull(AccId,0) in (0," + nSupplier + ")");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcChlnMst", "PCHL", "mnuPurchaseChallan");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "17/06/2025";
                // Entering the serial number box numbers the new challan.
                Ctl<TextBox>(frm, "txtSerialNo").Focus();
                Pump(100);
                // The supplier's challan dated before the financial year: its message, no challan.
                SaveRefused(frm, Ctl<MaskedTextBox>(frm, "txtChlDt"), "17/06/2024", "Date must be in financial year");
                Assert.Equal(0, Rows("Select PurcChlnId from " + cDb + "PurcChlnMst where AccId = " + nSupplier).Rows.Count);
                Ctl<MaskedTextBox>(frm, "txtChlDt").Text = "17/06/2025";
                // A letter typed into the number box is not written (it threw under Mono).
                Ctl<TextBox>(frm, "txtChlNo").Text = "5C";
                Ctl<TextBox>(frm, "txtChlNo").Text = "501";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Line(grd, 0, nItem1, 10, 10);
                Line(grd, 1, nItem2, 2, 25);
                Click(frm, "btnSave");

                DataTable chl = Rows("Select PurcChlnId,SerialNo,Entry from " + cDb + "PurcChlnMst where AccId = " + nSupplier);
                Assert.Equal(1, chl.Rows.Count);
                int nChlId = Extension.ToInt32(chl.Rows[0]["PurcChlnId"]);
                Assert.True(Extension.ToInt32(chl.Rows[0]["SerialNo"]) > 0);
                DataTable det = Rows("Select ItemId,Pcs,SGstPer,CGstPer,IGstPer from " + cDb + "PurcChlnDet where PurcChlnId = " + nChlId + " order by SrNo");
                Assert.Equal(new[] { nItem1, nItem2 }, det.AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])));
                Assert.Equal(new[] { 10d, 2d }, det.AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                cPickKey = "PurcChlnId";
                nPickId = nChlId;
                Click(frm, "btnView");
                Pump(500);
                Assert.Equal(2, grd.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Click(frm, "btnEdit");
                GridType(grd, 1, "ColPcs", 3);
                Click(frm, "btnSave");
                Assert.Equal(new[] { 10d, 3d }, Rows("Select Pcs from " + cDb + "PurcChlnDet where PurcChlnId = " + nChlId + " order by SrNo").AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                string cPrinterDir = NewPrintFile("frmPurcChlnMst", "mnuPurchaseChallan", "ChlNo");
                Click(frm, "btnPrint");
                Pump(1000);
                var printed = Printed(cPrinterDir);
                Assert.Equal(501, printed.Item1);
                Assert.Equal(new[] { "PURC PEN", "PURC BOOK" }, printed.Item2);

                // F8 on the toolbar writes a new print template: a "#field#" cell for each field
                // of the print table, in a workbook the desktop would open (here: its path told).
                Answer = text => text.Contains("Generate new excel file") ? DialogResult.Yes : DialogResult.No;
                ToolStrip nav = Ctl<ToolStrip>(frm, "bindingNavigator");
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nav, new object[] { new KeyEventArgs(Keys.F8) });
                Pump(500);
                string cWritten = Messages.Last(m => m.Contains("Excel file written : ")).Split(new[] { "Excel file written : " }, StringSplitOptions.None)[1].Trim();
                using (var pkg = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(cWritten)))
                {
                    var ws = pkg.Workbook.Worksheets.First();
                    var aFields = Enumerable.Range(1, ws.Dimension.End.Row).Select(r => Extension.Tostring(ws.Cells[r, 1].Value)).ToList();
                    Assert.Contains("#ChlNo#", aFields);
                    Assert.Contains("#ItemName#", aFields);
                }

                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(0, Rows("Select PurcChlnId from " + cDb + "PurcChlnMst where PurcChlnId = " + nChlId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase challan printed from series A when series B has a challan of the same number:
        /// only the series A challan is printed.
        /// </summary>
        [Fact]
        public void PurchaseChallanPrintKeepsToTheChosenSeries()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcChlnMst where isnull(AccId,0) in (0," + nSupplier + ")");
            int nChlId = 0;
            foreach (var chl in new[] { Tuple.Create("A", nItem1), Tuple.Create("B", nItem2) })
            {
                BaseClass.ExecuteSQL("Insert into " + cDb + "PurcChlnMst (Entry,Code,SerialNo,ChlNo,ChlChr,ChlDt,SerialDt,AccId,BookId) Values ('PCHL','PCHL',601,601,'" + chl.Item1 + "','20250617','20250617'," + nSupplier + "," + nPurcBook + ")");
                int nId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcChlnId) from " + cDb + "PurcChlnMst"));
                BaseClass.ExecuteSQL("Insert into " + cDb + "PurcChlnDet (PurcChlnId,SrNo,ItemId,Pcs,Rate,Amt) Values (" + nId + ",1," + chl.Item2 + ",5,10,50)");
                if (chl.Item1 == "A")
                    nChlId = nId;
            }
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcChlnMst", "PCHL", "mnuPurchaseChallan");
                cPickKey = "PurcChlnId";
                nPickId = nChlId;
                Click(frm, "btnView");
                Pump(500);
                Assert.Equal("A", Ctl<TextBox>(frm, "txtChlChr").Text);
                string cPrinterDir = NewPrintFile("frmPurcChlnMst", "mnuPurchaseChallan", "ChlNo");
                Click(frm, "btnPrint");
                Pump(1000);
                using (var pkg = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(System.IO.Directory.GetFiles(cPrinterDir).Single())))
                    Assert.Equal(1, pkg.Workbook.Worksheets.Count);
                var printed = Printed(cPrinterDir);
                Assert.Equal(601, printed.Item1);
                Assert.Equal("PURC PEN", printed.Item2[0]);
                frm.Close();
            }
            answering.Stop();
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcChlnDet where PurcChlnId in (Select PurcChlnId from " + cDb + "PurcChlnMst where AccId = " + nSupplier + ")");
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcChlnMst where isnull(AccId,0) in (0," + nSupplier + ")");
        }

        /// <summary>
        /// Purchase challan taking in the one line of an order: deleting that only line (the grid
        /// takes no new lines in this mode) sets the header totals back to 0.
        /// </summary>
        [Fact]
        public void PurchaseChallanOnlyLineDeletedClearsTotals()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdDet where PurcOrdId in (Select PurcOrdId from " + cDb + "PurcOrdMst where AccId = " + nSupplier + ")");
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdMst where AccId = " + nSupplier);
            BaseClass.ExecuteSQL("Insert into " + cDb + "PurcOrdMst (Entry,Code,OrdNo,OrdDt,AccId,BookId) Values ('PORD','PORD',701,'20250610'," + nSupplier + "," + nPurcBook + ")");
            int nOrdId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcOrdId) from " + cDb + "PurcOrdMst"));
            BaseClass.ExecuteSQL("Insert into " + cDb + "PurcOrdDet (PurcOrdId,SrNo,ItemId,Pcs,Rate,RateApp) Values (" + nOrdId + ",1," + nItem1 + ",5,10,'Pcs')");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcChlnMst", "PCHL", "mnuPurchaseChallan");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "17/06/2025";
                Ctl<MaskedTextBox>(frm, "txtChlDt").Text = "17/06/2025";
                cPickKey = "";
                ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromOrdChl");
                cboFrom.Focus();
                cboFrom.Text = "ORDER";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Assert.Equal(1, grd.Rows.Count);
                var cur = (Transaction.Models.PurcChlnMst.PurcChlnMst)((BindingSource)typeof(frmNavigation).GetField("bindingSource", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(frm)).Current;
                Assert.True(cur.TAmt > 0);

                // The line deleted as the grid's Delete key does under .NET (it asks first).
                Answer = text => DialogResult.Yes;
                grd.CurrentCell = grd["ColPcs", 0];
                frm.GetType().GetMethod("grdPurc_UserDeletingRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { grd, new DataGridViewRowCancelEventArgs(grd.Rows[0]) });
                Pump(300);
                Assert.Equal(0, grd.Rows.Count);
                Assert.Equal(0d, cur.TAmt);
                Assert.Equal(0d, cur.NetAmt);
                Answer = text => DialogResult.No;
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdDet where PurcOrdId = " + nOrdId);
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdMst where PurcOrdId = " + nOrdId);
        }

        /// <summary>
        /// A purchase order dated in February: its reference ends with the financial year the
        /// date falls in (2025-2026), not the calendar year after.
        /// </summary>
        [Fact]
        public void PurchaseOrderReferenceTakesTheFinancialYearOfItsDate()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdMst where isnull(AccId,0) in (0," + nSupplier + ")");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = OpenFromMenu(mdi, "Transaction.frmPurcOrdMst", "PORD", "mnuPurchaseOrder");
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                    Ctl<MaskedTextBox>(frm, "txtOrdDt").Text = "10/02/2026";
                    Line(Ctl<DataGridView>(frm, "grdPurc"), 0, nItem1, 5, 10);
                    Click(frm, "btnSave");
                    DataTable ord = Rows("Select OrdNo,PtyRefNo from " + cDb + "PurcOrdMst where AccId = " + nSupplier);
                    Assert.Equal(1, ord.Rows.Count);
                    Assert.Equal("Feb/" + Extension.ToInt32(ord.Rows[0]["OrdNo"]).ToString("00000") + "/2025-2026", Extension.Tostring(ord.Rows[0]["PtyRefNo"]).Trim());
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdDet where PurcOrdId in (Select PurcOrdId from " + cDb + "PurcOrdMst where AccId = " + nSupplier + ")");
                BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdMst where isnull(AccId,0) in (0," + nSupplier + ")");
            }
        }

        /// <summary>
        /// Purchase invoice from the menu: without a supplier it is refused; an invoice with two
        /// lines is saved with its serial number, its lines and its journal (the supplier credited
        /// with the bill amount), found again, a line is changed, the invoice is printed, and it
        /// is deleted with them.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceAddDeleteWithJournal()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcMst where isnull(AccId,0) in (0," + nSupplier + ")");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                // No supplier: its message, and no invoice saved.
                int nInvoices = Rows("Select PurcId from " + cDb + "PurcMst").Rows.Count;
                Click(frm, "btnSave");
                    Assert.Contains(Messages, m => m.Contains("Supplier or Book Must be enter"));
                Assert.Equal(nInvoices, Rows("Select PurcId from " + cDb + "PurcMst").Rows.Count);
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "18/06/2025";
                Ctl<TextBox>(frm, "txtSerialNo").Focus();
                Pump(100);
                Ctl<TextBox>(frm, "txtInvNo").Text = "77";
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "18/06/2025";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Line(grd, 0, nItem1, 10, 10);
                Line(grd, 1, nItem2, 2, 25);
                Click(frm, "btnSave");

                DataTable purc = Rows("Select PurcId,SerialNo,NetAmt from " + cDb + "PurcMst where AccId = " + nSupplier);
                Assert.Equal(1, purc.Rows.Count);
                int nPurcId = Extension.ToInt32(purc.Rows[0]["PurcId"]);
                Assert.True(Extension.ToInt32(purc.Rows[0]["SerialNo"]) > 0);
                Assert.Equal(new[] { nItem1, nItem2 }, Rows("Select ItemId from " + cDb + "PurcDet where PurcId = " + nPurcId + " order by SrNo").AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])));
                string cJournal = "Select DrAcId,CrAcId,Amount from " + cDb + "JournalMst where Entry = 'PURC' and RecordId = " + nPurcId;
                Assert.Contains(Rows(cJournal).AsEnumerable(), r => Extension.ToInt32(r["CrAcId"]) == nSupplier);

                cPickKey = "PurcId";
                nPickId = nPurcId;
                Click(frm, "btnView");
                Pump(500);
                Assert.Equal(nSupplier, Extension.ToInt32(Ctl<ComboBox>(frm, "cboAccId").SelectedValue));

                // A changed line is saved and the journal is posted again, not added to.
                int nJournalRows = Rows(cJournal).Rows.Count;
                Click(frm, "btnEdit");
                GridType(grd, 1, "ColPcs", 3);
                Click(frm, "btnSave");
                Assert.Equal(new[] { 10d, 3d }, Rows("Select Pcs from " + cDb + "PurcDet where PurcId = " + nPurcId + " order by SrNo").AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));
                Assert.Equal(nJournalRows, Rows(cJournal).Rows.Count);

                string cPrinterDir = NewPrintFile("frmPurcMst", "mnuPurchaseInvoice", "SerialNo");
                Click(frm, "btnPrint");
                Pump(1000);
                var printed = Printed(cPrinterDir);
                Assert.Equal(Extension.ToInt32(purc.Rows[0]["SerialNo"]), printed.Item1);
                Assert.Equal(new[] { "PURC PEN", "PURC BOOK" }, printed.Item2);

                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(0, Rows("Select PurcId from " + cDb + "PurcMst where PurcId = " + nPurcId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase invoice from an order: From Order lists the supplier's open order lines, the
        /// two picked go in with their quantities and rates (taking them ended the program), and
        /// the invoice saves them tied to the order's lines.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceFromOrderLines()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcMst where isnull(AccId,0) in (0," + nSupplier + ")");
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdMst where isnull(AccId,0) in (0," + nSupplier + ")");
            int nOrd = Insert("PurcOrdMst", "OrdNo,OrdDt,AccId", "1,'20250610'," + nSupplier);
            Insert("PurcOrdDet", "PurcOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem1 + ",10,12,'Pcs'");
            Insert("PurcOrdDet", "PurcOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem2 + ",4,30,'Pcs'");
            Timer answering = ScreenTestHelpers.StartAnswering(Messages, Answer, () => -1);
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "18/06/2025";
                Ctl<TextBox>(frm, "txtSerialNo").Focus();
                Pump(100);
                Ctl<TextBox>(frm, "txtInvNo").Text = "78";
                Ctl<MaskedTextBox>(frm, "txtInvDt").Text = "18/06/2025";
                Type(frm, "cboFromOrdChl", "Order");
                Click(frm, "btnSave");

                int nPurcId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcId) from " + cDb + "PurcMst where AccId = " + nSupplier));
                string cLines = "Select PurcDet.ItemId,PurcDet.Pcs,PurcDet.Rate,PurcDet.Amt,PurcOrdDet.PurcOrdId from " + cDb + "PurcDet left join " + cDb + "PurcOrdDet"
                    + " on PurcOrdDet.PurcOrdDetId = PurcDet.PurcOrdDetId where PurcId = " + nPurcId + " order by PurcDet.ItemId";
                Assert.Equal(new[] { nItem1 + ":10:12:120:" + nOrd, nItem2 + ":4:30:120:" + nOrd },
                    Rows(cLines).AsEnumerable().Select(r => string.Join(":", r.ItemArray.Select(Extension.ToDouble))));
                frm.Close();
            }
            answering.Stop();
        }

        // A key pressed as the user does on the focused control: its key down and up go to it
        // through the message loop, which makes its character.
        static void Key(Control ctl, Keys key)
        {
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo post = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            post.Invoke(null, new object[] { ctl.Handle, Enum.ToObject(msg, 0x100), (IntPtr)(int)key, (IntPtr)1 });
            post.Invoke(null, new object[] { ctl.Handle, Enum.ToObject(msg, 0x101), (IntPtr)(int)key, (IntPtr)1 });
            Pump(200);
        }

        // The message loop run until the screen has done what was asked (a busy machine is slow).
        static void PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 30 && !done(); i++)
                Pump(100);
        }

        // Pieces typed into the pieces grid of line nRow: Space in its Pcs cell opens the grid,
        // each piece's number is typed into its ProdNo, Esc closes it.
        static void Pieces(Form frm, DataGridView grd, int nRow, params string[] aProdNo)
        {
            grd.Focus();
            grd.CurrentCell = grd["ColPcs", nRow];
            Pump(50);
            Key(grd, Keys.Space);
            var grdSub = (DataGridView)frm.GetType().GetField("grdSubDet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            PumpUntil(() => grdSub.Visible);
            Assert.True(grdSub.Visible);
            for (int i = 0; i < aProdNo.Length; i++)
                GridType(grdSub, i, "ProdNo", aProdNo[i]);
            Pump(300);
            grdSub.Focus();
            // Esc closes it (pressed again if a busy machine let the first go by).
            for (int i = 0; i < 3 && grdSub.Visible; i++)
            {
                Key(grdSub, Keys.Escape);
                PumpUntil(() => !grdSub.Visible);
            }
            Assert.False(grdSub.Visible);
        }

        // The rows SampleData.sql ships for the purchase invoice's barcode labels (the sample
        // user's print alert, the labels' print file), put into the common database.
        static void LoadLabelSampleRows()
        {
            string cDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(cDir, "001_Liabrary", "src", "Sql", "SampleData.sql")))
                cDir = System.IO.Path.GetDirectoryName(cDir.TrimEnd(System.IO.Path.DirectorySeparatorChar));
            string cSql = System.IO.File.ReadAllText(System.IO.Path.Combine(cDir, "001_Liabrary", "src", "Sql", "SampleData.sql"));
            var csb = new System.Data.SqlClient.SqlConnectionStringBuilder(GlobalVars.connectionString) { InitialCatalog = ComDb };
            using (var cn = new System.Data.SqlClient.SqlConnection(csb.ConnectionString))
            {
                cn.Open();
                foreach (string cBatch in frmUpdateTables.SplitBatches(cSql).Where(b => b.Contains("'frmPurcMst', ''") || b.Contains("PurcBarcode.xlsx")))
                    using (var cmd = new System.Data.SqlClient.SqlCommand(cBatch, cn))
                        cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Pieces on the first and third lines of a three-line purchase invoice are saved with
        /// their lines (moving between lines with pieces threw under Mono), and kept when the
        /// invoice is found, changed and saved again; 'q' in the first line's Amount asks to
        /// print its barcode labels (the sample user's print alert) and Yes prints a label for
        /// each of its pieces through the labels' print file.
        /// </summary>
        [Fact]
        public void PurchaseInvoicePiecesOnLinesAndTheirLabels()
        {
            OpenTestCompany();
            LoadLabelSampleRows();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcMst where isnull(AccId,0) in (0," + nOtherStateSupplier + ")");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nOtherStateSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "22/06/2025";
                Ctl<TextBox>(frm, "txtInvNo").Text = "78";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Line(grd, 0, nItem1, 3, 10);
                Line(grd, 1, nItem2, 4, 25);
                Line(grd, 2, nItem1, 2, 10);
                Pieces(frm, grd, 0, "PA1", "PA2", "PA3");
                Pieces(frm, grd, 2, "PC1", "PC2");
                Click(frm, "btnSave");

                int nPurcId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcId) from " + cDb + "PurcMst where AccId = " + nOtherStateSupplier));
                string cPieces = "Select d.SrNo, s.ProdNo, s.PurcSubDetId, d.PurcDetId from " + cDb + "PurcSubDet s join " + cDb + "PurcDet d on d.PurcDetId = s.PurcDetId where d.PurcId = " + nPurcId + " order by d.SrNo, s.SrNo";
                DataTable pieces = Rows(cPieces);
                Assert.Equal(new[] { "1 PA1", "1 PA2", "1 PA3", "3 PC1", "3 PC2" }, pieces.AsEnumerable().Select(r => Extension.ToInt32(r["SrNo"]) + " " + Extension.Tostring(r["ProdNo"]).Trim()));

                cPickKey = "PurcId";
                nPickId = nPurcId;
                Click(frm, "btnView");
                Pump(500);
                Click(frm, "btnEdit");

                // 'q' in the first line's Amount: the question, then the line picked from the
                // invoice's lines, all its barcodes, printed to the labels' default printer.
                string cPrinterDir = System.IO.Path.Combine(PrintExcelFile.PrinterFolder, "Default");
                System.IO.Directory.CreateDirectory(cPrinterDir);
                foreach (string f in System.IO.Directory.GetFiles(cPrinterDir, "PurcBarcode_*"))
                    System.IO.File.Delete(f);
                cPickKey = "PurcDetId";
                nPickId = Extension.ToInt32(pieces.Rows[0]["PurcDetId"]);
                Answer = text => text.Contains("BarCode Print for this Item") ? DialogResult.Yes : DialogResult.No;
                grd.Focus();
                grd.CurrentCell = grd["colAmt", 0];
                Pump(50);
                Key(grd, Keys.Q);
                PumpUntil(() => System.IO.Directory.GetFiles(cPrinterDir, "PurcBarcode_*").Length > 0);
                Answer = text => DialogResult.No;
                using (var pkg = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(System.IO.Directory.GetFiles(cPrinterDir, "PurcBarcode_*").Single())))
                {
                    var aLabels = pkg.Workbook.Worksheets.Select(ws => Extension.Tostring(ws.Cells[3, 1].Value) + " " + Extension.Tostring(ws.Cells[5, 1].Value));
                    Assert.Equal(pieces.AsEnumerable().Take(3).Select(r => Extension.Tostring(r["ProdNo"]).Trim() + " " + Extension.Tostring(r["PurcSubDetId"]).PadLeft(13, '0')), aLabels);
                }

                GridType(grd, 1, "ColPcs", 5);
                Click(frm, "btnSave");
                Assert.Equal(new[] { 3d, 5d, 2d }, Rows("Select Pcs from " + cDb + "PurcDet where PurcId = " + nPurcId + " order by SrNo").AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));
                Assert.Equal(5, Rows(cPieces).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase invoice in Edit: a piece typed into the pieces grid's blank row after a click
        /// there (real mouse and keys on the test's display) is added to the line's pieces; the
        /// pieces before it keep their numbers and Save stores it with the line's Pcs one more.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceEditTakesANewPieceClickedIntoTheBlankRow()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcMst where isnull(AccId,0) in (0," + nOtherStateSupplier + ")");
            Timer answering = StartAnswering();
            // A main window large enough for the pieces grid's blank row to be on the screen.
            using (var mdi = new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1200, 900) })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nOtherStateSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "23/06/2025";
                Ctl<TextBox>(frm, "txtInvNo").Text = "79";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Line(grd, 0, nItem1, 3, 10);
                Line(grd, 1, nItem2, 2, 25);
                Pieces(frm, grd, 0, "OC001", "OC002", "OC003");
                Pieces(frm, grd, 1, "OL001", "OL002");
                Click(frm, "btnSave");
                int nPurcId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcId) from " + cDb + "PurcMst where AccId = " + nOtherStateSupplier));
                cPickKey = "PurcId";
                nPickId = nPurcId;
                Click(frm, "btnView");
                Pump(500);
                Click(frm, "btnEdit");

                // Space in the line's Pcs opens its pieces; a click in the blank row's piece number,
                // the new number typed, a click on the first piece (the edit ends; the test's message
                // loop hands Enter to no grid), Esc.
                var grdSub = (DataGridView)frm.GetType().GetField("grdSubDet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                foreach (var piece in new[] { Tuple.Create(0, "OC004"), Tuple.Create(1, "OL003") })
                {
                    grd.Focus();
                    grd.CurrentCell = grd["ColPcs", piece.Item1];
                    Pump(50);
                    Key(grd, Keys.Space);
                    PumpUntil(() => grdSub.Visible);
                    Pump(300);
                    Func<int, string> at = nRow =>
                    {
                        var r = grdSub.GetCellDisplayRectangle(grdSub.Columns["ProdNo"].Index, nRow, false);
                        var p = grdSub.PointToScreen(new System.Drawing.Point(r.X + 10, r.Y + r.Height / 2));
                        return p.X + " " + p.Y;
                    };
                    foreach (string cXdo in new[] { "mousemove " + at(grdSub.NewRowIndex) + " click 1 sleep 0.3 type " + piece.Item2, "mousemove " + at(0) + " click 1" })
                    {
                        var xdo = System.Diagnostics.Process.Start("xdotool", cXdo);
                        PumpUntil(() => xdo.HasExited);
                        Pump(300);
                    }
                    for (int i = 0; i < 3 && grdSub.Visible; i++)
                    {
                        Key(grdSub, Keys.Escape);
                        PumpUntil(() => !grdSub.Visible);
                    }
                }
                Click(frm, "btnSave");
                Assert.Equal(new[] { "1 OC001", "1 OC002", "1 OC003", "1 OC004", "2 OL001", "2 OL002", "2 OL003" }, Rows("Select d.SrNo, s.ProdNo from " + cDb + "PurcSubDet s join " + cDb + "PurcDet d on d.PurcDetId = s.PurcDetId where d.PurcId = " + nPurcId + " order by d.SrNo, s.SrNo").AsEnumerable().Select(w => Extension.ToInt32(w["SrNo"]) + " " + Extension.Tostring(w["ProdNo"]).Trim()));
                Assert.Equal(new[] { 4d, 3d }, Rows("Select Pcs from " + cDb + "PurcDet where PurcId = " + nPurcId + " order by SrNo").AsEnumerable().Select(w => Extension.ToDouble(w["Pcs"])));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// GST on a purchase invoice line follows the supplier's state: 10 pieces at 10 of an 18%
        /// item from a supplier in the company's state carry SGST 9 and CGST 9, from a supplier
        /// of another state IGST 18; the bill comes to 118 either way.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceGstSplitsBySupplierState()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                foreach (int nAcc in new[] { nSupplier, nOtherStateSupplier })
                {
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nAcc;
                    Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "19/06/2025";
                    PickItem(grd, 0, nItem1);
                    grd.Rows[0].Cells["ColRateApp"].Value = "Pcs";
                    GridType(grd, 0, "ColPcs", 10);
                    var line = grd.Rows[0];
                    string[] aGst = { "ColSGstPer", "ColCGstPer", "ColIGstPer", "ColSGstAmt", "ColCGstAmt", "ColIGstAmt" };
                    double[] aExpected = nAcc == nSupplier ? new[] { 9d, 9d, 0d, 9d, 9d, 0d } : new[] { 0d, 0d, 18d, 0d, 0d, 18d };
                    Assert.Equal(aExpected, aGst.Select(c => Extension.ToDouble(line.Cells[c].Value)));
                    Assert.Equal(100d, Extension.ToDouble(line.Cells["colAmt"].Value));
                    Assert.Equal(118d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                    Click(frm, "btnCancel");
                }
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// A purchase invoice line's discount comes off before GST, and the bill is rounded to
        /// whole rupees when the user's screen setting rounds the net amount: 10 pieces at 10.55
        /// less 10% (10.55) leave 94.95, SGST and CGST 9% of that are 8.55 each, the net amount is
        /// 112.05 and the final amount 112.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceDiscountBeforeGstAndRoundOff()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = (frmNavigation)OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                frm.lNetAmtRndOff = true;
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "21/06/2025";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, nItem1);
                grd.Rows[0].Cells["ColRateApp"].Value = "Pcs";
                GridType(grd, 0, "ColPcs", 10);
                GridType(grd, 0, "ColRate", 10.55);
                GridType(grd, 0, "ColDiscPer", 10);
                var line = grd.Rows[0];
                Assert.Equal(new[] { 10.55d, 8.55d, 8.55d }, new[] { "ColDiscAmt", "ColSGstAmt", "ColCGstAmt" }.Select(c => Extension.ToDouble(line.Cells[c].Value)));
                Assert.Equal(112.05d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                Assert.Equal(112d, Extension.ToDouble(Ctl<TextBox>(frm, "txtFinalAmt").Text));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        // A purchase invoice of one line from the local supplier, entered as the user does and
        // saved; its PurcId.
        int SaveOneLineInvoice(frmNavigation frm, string cInvNo, int nItemId, double nPcs, double nRate, double nDiscPer)
        {
            Click(frm, "btnAdd");
            Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
            Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
            Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "24/06/2025";
            Ctl<TextBox>(frm, "txtInvNo").Text = cInvNo;
            var grd = Ctl<DataGridView>(frm, "grdPurc");
            PickItem(grd, 0, nItemId);
            grd.Rows[0].Cells["ColRateApp"].Value = "Pcs";
            GridType(grd, 0, "ColPcs", nPcs);
            GridType(grd, 0, "ColRate", nRate);
            GridType(grd, 0, "ColDiscPer", nDiscPer);
            Click(frm, "btnSave");
            return Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcId) from " + GlobalVars.gCurDatabase + ".dbo.PurcMst where AccId = " + nSupplier));
        }

        /// <summary>
        /// The 40% GST bucket of a purchase invoice holds the taxable value after discount, as
        /// the other buckets do: 10 pieces at 10 of a 40% item less 10% are saved with gAmt40 90,
        /// not the 100 before discount.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceFortyPercentGstBucketIsAfterDiscount()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcMst where isnull(AccId,0) in (0," + nSupplier + ")");
            if (Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cDb + "GstMst where GstName = 'GST 40'")) == 0)
                BaseClass.ExecuteSQL("Insert into " + cDb + "GstMst (GstName,SGSTPer,CGSTPer,IGSTPer,FDate,TDate) Values ('GST 40',20,20,40,'20170701','20991231')");
            int nItem40 = NewItem(cDb, "PURC WATCH", "P40", 10, Extension.ToInt32(BaseClass.ExecScalar("Select max(GstId) from " + cDb + "GstMst where GstName = 'GST 40'")));
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = (frmNavigation)OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                int nPurcId = SaveOneLineInvoice(frm, "81", nItem40, 10, 10, 10);
                DataTable purc = Rows("Select gAmt40,NetAmt from " + cDb + "PurcMst where PurcId = " + nPurcId);
                Assert.Equal(1, purc.Rows.Count);
                Assert.Equal(126d, Extension.ToDouble(purc.Rows[0]["NetAmt"]));
                Assert.Equal(90d, Extension.ToDouble(purc.Rows[0]["gAmt40"]));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// A purchase invoice rounded to whole rupees that comes out whole already (10 pieces at
        /// 10 with 18% GST make 118.00) posts no round-off line: its journal has no line of 0.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceAlreadyWholePostsNoRoundOffLine()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcMst where isnull(AccId,0) in (0," + nSupplier + ")");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = (frmNavigation)OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                frm.lNetAmtRndOff = true;
                int nPurcId = SaveOneLineInvoice(frm, "82", nItem1, 10, 10, 0);
                Assert.Equal(118d, Extension.ToDouble(BaseClass.ExecScalar("Select FinalAmt from " + cDb + "PurcMst where PurcId = " + nPurcId)));
                DataTable journal = Rows("Select CrAcId,Amount from " + cDb + "JournalMst where Entry = 'PURC' and RecordId = " + nPurcId);
                Assert.Contains(journal.AsEnumerable(), r => Extension.ToInt32(r["CrAcId"]) == nSupplier && Extension.ToDouble(r["Amount"]) == 118d);
                Assert.DoesNotContain(journal.AsEnumerable(), r => Extension.ToDouble(r["Amount"]) == 0);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase invoice in Edit: From Order again lists the order's lines with their balance
        /// less other invoices only, so an invoice cut from 10 of the 10 ordered to 6 takes 10
        /// again, not the 4 left after its own 6.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceEditTakesOrderLinesAgainWithoutItsOwnQuantities()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcMst where isnull(AccId,0) in (0," + nSupplier + ")");
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcOrdMst where isnull(AccId,0) in (0," + nSupplier + ")");
            int nOrd = Insert("PurcOrdMst", "OrdNo,OrdDt,AccId", "2,'20250610'," + nSupplier);
            Insert("PurcOrdDet", "PurcOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem1 + ",10,12,'Pcs'");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "18/06/2025";
                Ctl<TextBox>(frm, "txtInvNo").Text = "83";
                Type(frm, "cboFromOrdChl", "Order");
                Click(frm, "btnSave");
                int nPurcId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcId) from " + cDb + "PurcMst where AccId = " + nSupplier));
                string cLines = "Select Pcs from " + cDb + "PurcDet where PurcId = " + nPurcId + " and PurcOrdDetId > 0";
                Assert.Equal(new[] { 10d }, Rows(cLines).AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                cPickKey = "PurcId";
                nPickId = nPurcId;
                Click(frm, "btnView");
                Pump(500);
                Click(frm, "btnEdit");
                GridType(Ctl<DataGridView>(frm, "grdPurc"), 0, "ColPcs", 6);
                Click(frm, "btnSave");
                Assert.Equal(new[] { 6d }, Rows(cLines).AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                Click(frm, "btnEdit");
                Type(frm, "cboFromOrdChl", "Order");
                Click(frm, "btnSave");
                Assert.Equal(new[] { 10d }, Rows(cLines).AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));
                frm.Close();
            }
            answering.Stop();
        }

        // The user's grid setting of a screen's line grid (or, with cCtrl "", the screen's own
        // settings) set to cXml while the test runs; the returned action puts the one there
        // before back.
        static Action GridSetting(string cForm, string cXml, string cCtrl = "grdPurc")
        {
            string cWhere = " where FormName = '" + cForm + "' and CtrlName = '" + cCtrl + "'";
            string cOld = Extension.Tostring(BaseClass.ExecScalar("Select XmlData from " + ComDb + ".dbo.UserFormXml" + cWhere + " and isnull(UserId,0) = 0"));
            Action put = () => BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml" + cWhere);
            put();
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'" + cForm + "','" + cCtrl + "','" + cXml + "')");
            return () =>
            {
                put();
                if (cOld != "")
                    BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'" + cForm + "','" + cCtrl + "','" + cOld + "')");
            };
        }

        /// <summary>
        /// A purchase invoice whose cess amount column keeps its value (formula NOCHANGE) takes
        /// the line's item's special cess as the cess amount, also when a rate or quantity is
        /// typed: an item of special cess 5, rate 100 and 1 piece, carries cess 5, 5% of 100.
        /// </summary>
        [Fact]
        public void PurchaseInvoiceNoChangeCessTakesTheLinesItem()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            int nItem = NewItem(cDb, "PURC CIGAR", "P05", 100, Extension.ToInt32(BaseClass.ExecScalar("Select max(GstId) from " + cDb + "GstMst where GstName = 'GST 18'")));
            BaseClass.ExecuteSQL("Update " + cDb + "ItemMst set SpCessPer = 5 where ItemId = " + nItem);
            Action restore = GridSetting("frmPurcMst", "<Grid><Column Name=\"ColCessAmt\" Formula=\"NOCHANGE\"/></Grid>");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                    Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "19/06/2025";
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    PickItem(grd, 0, nItem);
                    grd.Rows[0].Cells["ColRateApp"].Value = "Pcs";
                    GridType(grd, 0, "ColRate", 100);
                    GridType(grd, 0, "ColPcs", 1);
                    Assert.Equal(new[] { 5d, 5d }, new[] { "ColCessAmt", "ColCessPer" }.Select(c => Extension.ToDouble(grd.Rows[0].Cells[c].Value)));
                    Click(frm, "btnCancel");
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                restore();
            }
        }

        /// <summary>
        /// Purchase invoice with the net pieces column shown and a line priced per box of an item
        /// that has no pieces per box: 2 boxes at 50 come to 100 (no infinite or NaN amount).
        /// </summary>
        [Fact]
        public void PurchaseInvoiceBoxRateOfAnItemWithoutPiecesPerBox()
        {
            OpenTestCompany();
            Action restore = GridSetting("frmPurcMst", "<Grid><Column Name=\"ColNetPcs\" Visible=\"Y\"/></Grid>");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                    Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "19/06/2025";
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    PickItem(grd, 0, nItem1);
                    grd.Rows[0].Cells["ColRateApp"].Value = "Box";
                    GridType(grd, 0, "ColBox", 2);
                    GridType(grd, 0, "ColRate", 50);
                    Assert.Equal(100d, Extension.ToDouble(grd.Rows[0].Cells["colAmt"].Value));
                    Assert.Equal(118d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                    Click(frm, "btnCancel");
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                restore();
            }
        }

        /// <summary>
        /// With tax-inclusive rates (screen setting lInclusiveVat) a purchase invoice line takes
        /// the whole VAT out of its amount also at VAT 12.5: 1 piece at 1125 is a taxable 1000
        /// with VAT 125 (not 1125 / 1.12).
        /// </summary>
        [Fact]
        public void PurchaseInvoiceInclusiveRateTakesOutVatOfTwelveAndAHalf()
        {
            OpenTestCompany();
            int nItem = NewItem(GlobalVars.gCurDatabase + ".dbo.", "PURC VAT PEN", "P06", 1125, 0);
            Action restore = GridSetting("frmPurcMst", "<Form><Field Name=\"lInclusiveVat\" Value=\"Y\"/></Form>", "");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                    Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "19/06/2025";
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    PickItem(grd, 0, nItem);
                    grd.Rows[0].Cells["ColRateApp"].Value = "Pcs";
                    GridType(grd, 0, "ColVatPer", 12.5);
                    GridType(grd, 0, "ColPcs", 1);
                    GridType(grd, 0, "ColRate", 1125);
                    Assert.Equal(new[] { 1000d, 125d }, new[] { "ColGstGAmt", "ColVatAmt" }.Select(c => Extension.ToDouble(grd.Rows[0].Cells[c].Value)));
                    Click(frm, "btnCancel");
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                restore();
            }
        }

        /// <summary>
        /// Purchase order with the net pieces columns shown: 2 free cases of an item of 12 pieces a
        /// case, typed with no free loose pieces, come to 24 free net pieces.
        /// </summary>
        [Fact]
        public void PurchaseOrderFreeCasesWithoutLoosePiecesGiveFreeNetPieces()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            int nItem = NewItem(cDb, "PURC CARTON", "P07", 10, Extension.ToInt32(BaseClass.ExecScalar("Select max(GstId) from " + cDb + "GstMst where GstName = 'GST 18'")));
            BaseClass.ExecuteSQL("Update " + cDb + "ItemMst set NetPcs = 12 where ItemId = " + nItem);
            Action restore = GridSetting("frmPurcOrdMst", "<Grid><Column Name=\"ColNetPcs\" Visible=\"Y\"/><Column Name=\"ColFNetPcs\" Visible=\"Y\"/><Column Name=\"ColFCase\" Visible=\"Y\"/></Grid>");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = OpenFromMenu(mdi, "Transaction.frmPurcOrdMst", "PORD", "mnuPurchaseOrder");
                    Click(frm, "btnAdd");
                    Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                    Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    PickItem(grd, 0, nItem);
                    GridType(grd, 0, "ColFCase", 2);
                    Assert.Equal(24d, Extension.ToDouble(grd.Rows[0].Cells["ColFNetPcs"].Value));
                    Click(frm, "btnCancel");
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                restore();
            }
        }

        /// <summary>
        /// A purchase invoice line whose discount amount is typed before its quantity and rate
        /// keeps finite figures: 10 pieces at 10 then come to 100 with GST, 118 (no infinite
        /// discount percentage and amount).
        /// </summary>
        [Fact]
        public void PurchaseInvoiceDiscountAmountTypedFirstKeepsTotalsFinite()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nPurcBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "19/06/2025";
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, nItem1);
                grd.Rows[0].Cells["ColRateApp"].Value = "Pcs";
                GridType(grd, 0, "ColDiscAmt", 5);
                GridType(grd, 0, "ColPcs", 10);
                GridType(grd, 0, "ColRate", 10);
                Assert.Equal(new[] { 0d, 0d }, new[] { "ColDiscPer", "ColDiscAmt" }.Select(c => Extension.ToDouble(grd.Rows[0].Cells[c].Value)));
                Assert.Equal(118d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// frmMDI's purchase menus open the purchase screens with their entry codes (the opening
        /// menus with OPEN).
        /// </summary>
        [Fact]
        public void MdiMenusOpenThePurchaseScreens()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI())
            {
                mdi.Show();
                Pump();
                var aMenus = new[] { Tuple.Create("mnuPurcOrd", "frmPurcOrdMst", "PORD"), Tuple.Create("mnuPurcChln", "frmPurcChlnMst", "PCHL"),
                    Tuple.Create("mnuPurchaseInvoice", "frmPurcMst", "PURC"), Tuple.Create("mnuPurcInquiry", "frmPurcInquiryMst", "PINQ"),
                    Tuple.Create("mnuPurcOrdOpn", "frmPurcOrdMst", "OPEN"), Tuple.Create("mnuPurcChlnOpn", "frmPurcChlnMst", "OPEN"),
                    Tuple.Create("toolStripMenuItem1", "frmPurcRtnMst", "PRTN"), Tuple.Create("mnuPurcReturnOp", "frmPurcRtnMst", "OPEN") };
                foreach (var menu in aMenus)
                {
                    var item = (ToolStripMenuItem)typeof(GENERAL.frmMDI).GetField(menu.Item1, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mdi);
                    item.PerformClick();
                    Pump();
                    frmNavigation frm = mdi.MdiChildren.OfType<frmNavigation>().Last();
                    Assert.Equal(menu.Item2, frm.GetType().Name);
                    Assert.Equal(menu.Item3, frm.Param_NewInstance);
                    frm.Close();
                }
                mdi.Tag = "Y";
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase return From: Bill of a three-item invoice: in the bill's item list the first
        /// item clicked and the third Ctrl+clicked (real mouse and keys on the test's display),
        /// Enter: both go in with their pieces and rates and are saved.
        /// </summary>
        [Fact]
        public void PurchaseReturnFromBillTakesItemsPickedWithCtrlClick()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            int nItem3 = NewItem(cDb, "PURC INK", "P03", 5, Extension.ToInt32(BaseClass.ExecScalar("Select max(GstId) from " + cDb + "GstMst")));
            ClickThenCtrlClick(nItem1, nItem3);
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = ReturnFromBill(mdi, new[] { nItem1, 10, 10 }, new[] { nItem2, 2, 25 }, new[] { nItem3, 4, 5 });
                Ctl<Button>(frm, "btnAdjust").PerformClick();
                GridType(Ctl<DataGridView>(frm, "grdAdjBill"), 0, "ColAdjAmt", Ctl<TextBox>(frm, "txtFinalAmt").Text);
                Click(frm, "btnSave");

                int nRtnId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcRtnId) from " + cDb + "PurcRtnMst where AccId = " + nSupplier));
                Assert.Equal(new[] { nItem1 + ":10:10", nItem3 + ":4:5" }, Rows("Select ItemId,Pcs,Rate from " + cDb + "PurcRtnDet where PurcRtnId = " + nRtnId + " order by ItemId").AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"]) + ":" + Extension.ToDouble(r["Pcs"]) + ":" + Extension.ToDouble(r["Rate"])));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// LR invoice From: Order of a two-line order: in the order list the first line clicked and
        /// the second Ctrl+clicked (real mouse and keys on the test's display), Enter: both come in
        /// with their pieces and rates and are saved.
        /// </summary>
        [Fact]
        public void LrInvoiceFromOrderTakesLinesPickedWithCtrlClick()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            int nBook = NewAccount(cDb, "PURC SALES BOOK", "SALES BOOK", 0);
            BaseClass.ExecuteSQL("Delete from " + cDb + "SaleOrdMst where AccId = " + nSupplier);
            int nOrd = Insert("SaleOrdMst", "OrdNo,OrdDt,AccId", "1,'20250601'," + nSupplier);
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem1 + ",10,100,'Pcs'");
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem2 + ",5,40,'Pcs'");
            ClickThenCtrlClick(nItem1, nItem2);
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmLrSaleMst", "LSAL", "mnuLRInvoice");
                Click(frm, "btnAdd");
                Pick(frm, "cboBookId", nBook);
                Type(frm, "txtInvDt", "15/06/2025");
                Pick(frm, "cboAccId", nSupplier);
                Type(frm, "cboFromOrdChl", "Order");
                Assert.Equal(new[] { "10:100", "5:40" }, Ctl<DataGridView>(frm, "grdPurc").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Extension.ToDouble(r.Cells["ColPcs"].Value) + ":" + Extension.ToDouble(r.Cells["ColRate"].Value)).OrderBy(c => c));
                Click(frm, "btnSave");

                int nSaleId = Extension.ToInt32(BaseClass.ExecScalar("Select max(SaleId) from " + cDb + "SaleMst where Code = 'LSAL' and AccId = " + nSupplier));
                Assert.Equal(new[] { nItem1 + ":10:100", nItem2 + ":5:40" }, Rows("Select ItemId,Pcs,Rate from " + cDb + "SaleDet where SaleId = " + nSaleId + " order by ItemId").AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"]) + ":" + Extension.ToDouble(r["Pcs"]) + ":" + Extension.ToDouble(r["Rate"])));
                frm.Close();
            }
            answering.Stop();
        }
    }
}
