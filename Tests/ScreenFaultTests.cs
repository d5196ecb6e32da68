using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    /// <summary>
    /// Faults seen on single screens used as a new user would, each kept through its
    /// screen as frmMDI opens it, on a company made by frmUpdateTables with the sample masters.
    /// </summary>
    [Collection("Screen faults")]
    public class ScreenFaultTests : IClassFixture<ScreenFaultTests.DropDatabases>
    {
        // Drops this class's databases when its tests are done.
        public class DropDatabases : IDisposable
        {
            public void Dispose()
            {
                if (!lCompanyReady)
                    return;
                BaseClass.ExecuteSQL("Drop Database " + CurDb);
                BaseClass.ExecuteSQL("Drop Database " + ComDb);
            }
        }

        const string ComDb = "FaultTest";
        const string CurDb = ComDb + "Yr2025Id1";
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        static readonly object SetupLock = new object();
        static bool lCompanyReady;

        // Message boxes the screens showed (caption: text) and exceptions, answered by Answer.
        readonly List<string> Messages = new List<string>();
        Func<string, DialogResult> Answer = text => DialogResult.Yes;
        int nPickRows = -1;

        public ScreenFaultTests()
        {
            Application.ThreadException += (s, e) => Messages.Add("Exception: " + e.Exception);
        }

        static void LoadSampleData(string cDatabase)
        {
            string cDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(cDir, "001_Liabrary", "src", "Sql", "SampleData.sql")))
                cDir = Path.GetDirectoryName(cDir.TrimEnd(Path.DirectorySeparatorChar));
            var csb = new SqlConnectionStringBuilder(GlobalVars.connectionString) { InitialCatalog = cDatabase };
            using (var cn = new SqlConnection(csb.ConnectionString))
            {
                cn.Open();
                foreach (string cBatch in frmUpdateTables.SplitBatches(File.ReadAllText(Path.Combine(cDir, "001_Liabrary", "src", "Sql", "SampleData.sql"))))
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
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                GlobalVars.gnBranchId = 0;
                if (!lCompanyReady)
                {
                    BaseClass.ExecuteSQL("Drop Database " + CurDb);
                    BaseClass.ExecuteSQL("Drop Database " + ComDb);
                    GENERAL.Program.CreateCommonTables();
                    LoadSampleData(ComDb);
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
                    BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName,StateId) Values (1,'FAULT TEST CO','20250401','20260331','" + CurDb + "'," +
                                         "(Select min(StateId) from " + ComDb + ".dbo.StateMst where StateName = 'GUJARAT'))");
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
                    BaseClass.ExecuteSQL("Create Database " + CurDb);
                    GlobalVars.gCurDatabase = CurDb;
                    new frmUpdateTables("C").UpdateTables();
                    LoadSampleData(CurDb);
                    lCompanyReady = true;
                }
                GlobalVars.gnCompId = 1;
                GENERAL.Program.OpenCompany();
            }
        }

        static int Id(string cSql)
        {
            return Extension.ToInt32(BaseClass.ExecScalar(cSql.Replace("Cur.", CurDb + ".dbo.")));
        }

        // Runs a test's steps with a window for the screens and the dialogs answered.
        void WithMdi(Action<Form> steps)
        {
            OpenTestCompany();
            Timer answering = StartAnswering(Messages, t => Answer(t), () => nPickRows);
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    steps(mdi);
                }
            }
            finally
            {
                answering.Stop();
            }
        }

        // Keys typed into a control as the keyboard gives them, as the message loop hands them
        // on: a key down (first offered to the form's keys, Tab moving on), its character, the
        // key up.
        static void Keys(Control ctl, string cKeys)
        {
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (char c in cKeys)
            {
                Message down = Message.Create(ctl.Handle, 0x100, (IntPtr)char.ToUpper(c), IntPtr.Zero);
                if (ctl.PreProcessMessage(ref down))
                    continue;
                wndProc.Invoke(ctl, new object[] { down });
                wndProc.Invoke(ctl, new object[] { Message.Create(ctl.Handle, 0x102, (IntPtr)c, IntPtr.Zero) });
                wndProc.Invoke(ctl, new object[] { Message.Create(ctl.Handle, 0x101, (IntPtr)char.ToUpper(c), IntPtr.Zero) });
            }
            Pump(100);
        }

        /// <summary>
        /// A date box typed into key by key (insurance entry's period, after Ctrl+A): no partly
        /// typed date goes into the record, and the full date does once typed.
        /// </summary>
        [Fact]
        public void DateTypedKeyByKey()
        {
            WithMdi(mdi =>
            {
                Form frm = OpenFromMenu(mdi, "Transaction.frmInsuranceEntry", "INSE", "mnuInsuranceEntry");
                Click(frm, "btnAdd");
                var txt = Ctl<MaskedTextBox>(frm, "txtStartDate");
                txt.Focus();
                Pump(50);
                txt.SelectAll();
                var doc = (Transaction.Models.LRLoadMst.LRLoadMst)txt.DataBindings["Text"].BindingManagerBase.Current;
                Keys(txt, "0106");
                Assert.Null(doc.StartDate);
                Keys(txt, "2025");
                Assert.Equal(new DateTime(2025, 6, 1), doc.StartDate);
                Assert.Empty(Messages);
                Click(frm, "btnCancel");
                frm.Close();
            });
        }
    
        /// <summary>
        /// Sale challan from an order: "Order" chosen in From and left with Tab lists the party's
        /// open order lines; the line picked gets its GST and gross, and the challan is saved with
        /// its net amount (12 x 850 = 10,200 and 5% GST: 10,710).
        /// </summary>
        [Fact]
        public void SaleChallanFromOrderTakesGst()
        {
            WithMdi(mdi =>
            {
                int nParty = Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'");
                BaseClass.ExecuteSQL("Insert into " + CurDb + ".dbo.SaleOrdMst (Entry,Code,OrdNo,OrdDt,AccId,PtyRefNo) Values ('SORD','SORD',1,'20250615'," + nParty + ",'PO-7')");
                BaseClass.ExecuteSQL("Insert into " + CurDb + ".dbo.SaleOrdDet (SaleOrdId,SrNo,ItemId,Pcs,Rate,RateApp) Values (" + Id("Select max(SaleOrdId) from Cur.SaleOrdMst") +
                                     ",1," + Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'") + ",12,850,'Pcs')");
                Form frm = OpenFromMenu(mdi, "Transaction.frmSaleChlnMst", "SCHL", "mnuSaleChln");
                Click(frm, "btnAdd");
                Pick(frm, "cboAccId", nParty);
                Type(frm, "txtChlDt", "16/06/2025");
                var cboFrom = Ctl<ComboBox>(frm, "cboFromOrdChl");
                cboFrom.Focus();
                Pump(50);
                cboFrom.SelectedIndex = cboFrom.FindStringExact("Order");
                Keys(cboFrom, "\t");
                Pump(500);
                Click(frm, "btnSave");
                Pump(500);
                Assert.Empty(Messages.Where(m => m.Contains("xception")));
                DataTable chln = Rows("Select SaleChlnId,NetAmt from " + CurDb + ".dbo.SaleChlnMst where AccId = " + nParty);
                Assert.Equal(10710d, Extension.ToDouble(chln.Rows[0]["NetAmt"]));
                DataTable det = Rows("Select Amt,SGstAmt,CGstAmt,GAmt from " + CurDb + ".dbo.SaleChlnDet where isnull(ItemId,0) > 0 and SaleChlnId = " + chln.Rows[0]["SaleChlnId"]);
                Assert.Equal(new[] { 10200d, 255d, 255d, 10710d }, det.Rows[0].ItemArray.Select(Extension.ToDouble));
                frm.Close();
            });
        }
    
        // A sale invoice of the party added and saved on the open sale screen, with a line of
        // two cotton shirts.
        static void SaveInvoice(Form frm, string cParty)
        {
            Click(frm, "btnAdd");
            Pick(frm, "cboAccId", Id("Select AccId from Cur.AccMst where AccName = '" + cParty + "'"));
            Type(frm, "txtInvDt", "16/06/2025");
            DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
            PickItem(grd, 0, Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
            GridType(grd, 0, "ColPcs", 2);
            Click(frm, "btnSave");
            Pump(500);
        }

        /// <summary>
        /// Sale invoice: three invoices added and saved in one opening of the screen, each with a
        /// line, are numbered 1, 2 and 3, each in its book; an Add cancelled then shows the third
        /// again; |&lt; and &gt; bring the first and second.
        /// </summary>
        [Fact]
        public void SaleInvoicesInOneOpening()
        {
            WithMdi(mdi =>
            {
                int nBook = Id("Select AccId from Cur.AccMst where AccName = 'SALES A/C'");
                Form frm = OpenFromMenu(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                foreach (string cParty in new[] { "RAMESH TRADERS", "MUMBAI FASHIONS", "PATEL & CO" })
                    SaveInvoice(frm, cParty);
                // Cancel after Add returns to the invoice shown before.
                Click(frm, "btnAdd");
                Click(frm, "btnCancel");
                Assert.Equal("3", Ctl<TextBox>(frm, "txtInvNo").Text);
                Assert.Empty(Messages);
                DataTable sale = Rows("Select InvNo,BookId from " + CurDb + ".dbo.SaleMst where Code = 'SALE' order by SaleId");
                Assert.Equal(new[] { 1, 2, 3 }, sale.Rows.Cast<DataRow>().Select(r => Extension.ToInt32(r["InvNo"])));
                Assert.All(sale.Rows.Cast<DataRow>(), r => Assert.Equal(nBook, Extension.ToInt32(r["BookId"])));
                // The record buttons bring the invoices.
                Click(frm, "btnFirst");
                Pump(500);
                Assert.Equal("1", Ctl<TextBox>(frm, "txtInvNo").Text);
                Click(frm, "btnNext");
                Pump(500);
                Assert.Equal("2", Ctl<TextBox>(frm, "txtInvNo").Text);
                frm.Close();
            });
        }
    
        /// <summary>
        /// Sale invoice with an e-invoice: deleting it (the e-invoice's cancellation logged in
        /// SaleMst_EInvDel) is not refused for that log.
        /// </summary>
        [Fact]
        public void SaleInvoiceWithEInvoiceIsDeleted()
        {
            WithMdi(mdi =>
            {
                Form frm = OpenFromMenu(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                SaveInvoice(frm, "RAMESH TRADERS");
                int nSaleId = Id("Select max(SaleId) from Cur.SaleMst");
                BaseClass.ExecuteSQL("Update " + CurDb + ".dbo.SaleMst Set eInvoiceIrn = 'IRN-1', eInvoiceAckNo = '112510000000001', eInvoiceAckDt = '20250616' Where SaleId = " + nSaleId);
                Ctl<ToolStrip>(frm, "bindingNavigator").Items["btnView"].Tag = " And isnull(SaleMst.SaleId,0) = " + nSaleId;
                Click(frm, "btnView");
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Id("Select count(*) from Cur.SaleMst where SaleId = " + nSaleId));
                Assert.Equal(1, Id("Select count(*) from Cur.SaleMst_EInvDel where SaleId = " + nSaleId));
                frm.Close();
            });
        }
    
        /// <summary>
        /// Branch issue: the serial number the save gives the issue is shown in its box; the next Add
        /// shows the customer it carries over.
        /// </summary>
        [Fact]
        public void BranchIssueShowsItsSerialNo()
        {
            WithMdi(mdi =>
            {
                Form frm = OpenFromMenu(mdi, "Transaction.frmBranchIssue", "ISSU", "mnuBranchIssue");
                Click(frm, "btnAdd");
                Pick(frm, "cboBookId", Id("Select AccId from Cur.AccMst where AccName = 'SALES A/C'"));
                Pick(frm, "cboAccId", Id("Select AccId from Cur.AccMst where AccName = 'RAMESH TRADERS'"));
                // The branch chosen, then the date box clicked (not Tab into the serial boxes).
                var cboTo = Ctl<ComboBox>(frm, "cboToBranchId");
                cboTo.Focus();
                cboTo.SelectedValue = Id("Select BranchId from Cur.BranchMst where BranchName = 'MAIN BRANCH'");
                Type(frm, "txtChlDt", "16/06/2025");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, Id("Select ItemId from Cur.ItemMst where ItemName = 'COTTON SHIRT'"));
                GridType(grd, 0, "ColPcs", 3);
                Click(frm, "btnSave");
                Assert.Equal(1, Id("Select SerialNo from Cur.IssueMst"));
                Assert.Equal("1", Ctl<TextBox>(frm, "txtSerialNo").Text);
                // The next Add shows the customer it carries over into the new issue.
                Click(frm, "btnAdd");
                Assert.Equal("RAMESH TRADERS", Ctl<ComboBox>(frm, "cboAccId").Text);
                Click(frm, "btnCancel");
                frm.Close();
            });
        }

        /// <summary>
        /// A date the purchase inquiry refuses (outside the year) keeps the box focused for a
        /// new date, and Cancel cancels.
        /// </summary>
        [Fact]
        public void RefusedDateCanBeTypedAgain()
        {
            WithMdi(mdi =>
            {
                Form frm = OpenFromMenu(mdi, "Transaction.frmPurcInquiryMst", "PINQ", "mnuPurcInquiry");
                Click(frm, "btnAdd");
                var txt = Ctl<MaskedTextBox>(frm, "txtOrdDt");
                txt.Focus();
                Pump(50);
                txt.SelectAll();
                Keys(txt, "01012020\t");
                Pump(300);
                Assert.Contains(Messages, m => m.Contains("within financial year"));
                Assert.True(txt.Focused);
                Click(frm, "btnCancel");
                Assert.Equal(0, ((frmNavigation)frm).nAddEditMode);
                frm.Close();
            });
        }

        /// <summary>
        /// A pick in a drop-down list bound on its text goes into the document (LR's Charge On).
        /// </summary>
        [Fact]
        public void DropDownListPickIsInDocument()
        {
            WithMdi(mdi =>
            {
                Form frm = OpenFromMenu(mdi, "Transaction.frmLrMst", "LRCH", "mnuLrEntry");
                Click(frm, "btnAdd");
                var cbo = Ctl<ComboBox>(frm, "cboRdUrd");
                cbo.Focus();
                Pump(50);
                cbo.SelectedIndex = cbo.FindStringExact("FIX");
                frm.SelectNextControl(cbo, true, true, true, true);
                Pump(100);
                object doc = cbo.DataBindings["Text"].BindingManagerBase.Current;
                Assert.Equal("FIX", doc.GetType().GetProperty("RdUrd").GetValue(doc));
                Click(frm, "btnCancel");
                frm.Close();
            });
        }

        /// <summary>
        /// A name typed into the sale invoice's party box that names no party is gone when the
        /// Add is cancelled and a new invoice begins: the box shows no party.
        /// </summary>
        [Fact]
        public void PartyBoxEmptyOnAdd()
        {
            WithMdi(mdi =>
            {
                Form frm = OpenFromMenu(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(frm, "btnAdd");
                var cbo = Ctl<ComboBox>(frm, "cboAccId");
                cbo.Focus();
                Pump(50);
                Keys(cbo, "XYZ");
                Click(frm, "btnCancel");
                Pump(500);
                Click(frm, "btnAdd");
                Pump(500);
                Assert.Equal("", cbo.Text);
                Click(frm, "btnCancel");
                frm.Close();
            });
        }

        /// <summary>
        /// The purchase challan's tax type filled in by the supplier on a second Add goes into the
        /// challan, as on the first.
        /// </summary>
        [Fact]
        public void ChallanTaxTypeOnSecondAdd()
        {
            WithMdi(mdi =>
            {
                Form frm = OpenFromMenu(mdi, "Transaction.frmPurcChlnMst", "PCHL", "mnuPurchaseChallan");
                var cbo = Ctl<ComboBox>(frm, "cboTaxType");
                int nParty = Id("Select AccId from Cur.AccMst where AccName = 'JAIPUR MILLS'");
                Click(frm, "btnAdd");
                Pick(frm, "cboAccId", nParty);
                Click(frm, "btnCancel");
                Click(frm, "btnAdd");
                Pick(frm, "cboAccId", nParty);
                object doc = cbo.DataBindings["Text"].BindingManagerBase.Current;
                Assert.Equal("Tax Invoice", cbo.Text);
                Assert.Equal("Tax Invoice", doc.GetType().GetProperty("TaxType").GetValue(doc));
                Click(frm, "btnCancel");
                frm.Close();
            });
        }
    }
}
