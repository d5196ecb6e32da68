/*
 * Screen tests that drive the LR sale invoice through frmMDI's menu, type into its controls and
 * then read the saved rows back with SQL. OpenTestCompany builds the common database and one
 * company database the first time it runs, and resets the global connection state on every call.
 * ClearInvoices then empties the sale, order, journal and bill tables, so each test starts from
 * its own freshly inserted order. Each test runs a timer that records and answers dialogs into the
 * shared Messages list while the form is used, and stops it before the final checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    /// <summary>
    /// The LR sale invoice (LSAL) as frmMDI opens it, against the SQL Server stand-in, on a company
    /// database made by this build's DDL.
    /// </summary>
    [Collection("Transport screens")]
    public class LrSaleScreenTests
    {
        /// <summary>
        /// Common database name; the company database is named from it plus a year and company
        /// suffix, and that name is stored in CompMst.DbName.
        /// </summary>
        const string ComDb = "LrSaleTest";
        /// <summary>
        /// The SQLSERVER_PORT environment variable overrides the port, so the tests can reach a
        /// server that is not on 1433.
        /// </summary>
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        /// <summary>
        /// Shared by every test in the class and never cleared here, so a check against it also
        /// sees messages gathered by earlier tests.
        /// </summary>
        static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Guards the one-time build below, so two callers can never drop and recreate the
        /// databases at once.
        /// </summary>
        static readonly object SetupLock = new object();
        static bool lCompanyReady;
        /// <summary>
        /// Ids of the sales book, customer and item made during the one-time build; later tests
        /// reuse them without inserting again.
        /// </summary>
        static int nBook, nParty, nItem;

        /// <summary>
        /// Read on each use, so queries always name whichever company database is current at the
        /// time.
        /// </summary>
        static string Db => GlobalVars.gCurDatabase;

        // The common database and one company (CompId 1, year 2025-26) with its database made by
        // frmUpdateTables "C", a sales book, a customer and an item.
        static void OpenTestCompany()
        {
            // Locking the whole body keeps the build and the global assignments together as one
            // step.
            lock (SetupLock)
            {
                // With en-GB, dates typed as "15/06/2025" are read as day/month/year.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                string cDbName = ComDb + "Yr2025Id1";
                // Only the first call in the process rebuilds; later calls skip straight to
                // setting the globals and opening the company.
                if (!lCompanyReady)
                {
                    // The company database is dropped before the common one, so a rerun starts
                    // without tables left from an earlier run.
                    BaseClass.ExecuteSQL("Drop Database " + cDbName);
                    BaseClass.ExecuteSQL("Drop Database " + ComDb);
                    GENERAL.Program.CreateCommonTables();
                    // Identity_Insert lets the row carry CompId 1 explicitly, the id later set in
                    // gnCompId.
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
                    BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName) Values (1,'LR SALE TEST CO','20250401','20260331','" + cDbName + "')");
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
                    BaseClass.ExecuteSQL("Create Database " + cDbName);
                    // The company database must be current before frmUpdateTables makes its tables
                    // and the masters are inserted into it.
                    GlobalVars.gCurDatabase = cDbName;
                    new frmUpdateTables("C").UpdateTables();
                    nBook = Insert("AccMst", "AccName,AccType,IsActive", "'LR SALE BOOK','SALES BOOK','Y'");
                    nParty = Insert("AccMst", "AccName,AccType,IsActive", "'LR CUSTOMER','SALES','Y'");
                    nItem = Insert("ItemMst", "ItemName", "'FREIGHT'");
                    // Set only after the masters exist, so a build that throws part way leaves the
                    // flag false.
                    lCompanyReady = true;
                }
                // Set again on every call, because these globals are static and may have been
                // changed since the build.
                GlobalVars.gCurDatabase = cDbName;
                GlobalVars.gnCompId = 1;
                GENERAL.Program.OpenCompany();
            }
        }

        // No invoices, orders or their postings left by another test.
        static void ClearInvoices()
        {
            // Detail tables come before their masters in this list.
            foreach (string cTable in new[] { "SaleDet", "SaleMst", "SaleOrdDet", "SaleOrdMst", "JournalMst", "AdjBillMst" })
                BaseClass.ExecuteSQL("Delete from " + Db + ".dbo." + cTable);
        }

        /// <summary>
        /// LR invoice (LSAL) from the menu: refused without a customer; its two lines taken from the
        /// customer's open order, saved with the party's journal entry and bill, found again by its
        /// number, its lines taken again from the order's new balance with the journal entry and
        /// bill following, printed, and deleted with them.
        /// </summary>
        [Fact]
        public void LrInvoiceFromOrderSavedFoundEditedPrintedDeleted()
        {
            OpenTestCompany();
            ClearInvoices();
            // One open order for the customer, with lines of 10 at 100 and 5 at 40.
            int nOrd = Insert("SaleOrdMst", "OrdNo,OrdDt,AccId", "1,'20250601'," + nParty);
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem + ",10,100,'Pcs'");
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem + ",5,40,'Pcs'");

            // The callback answers Yes to any dialog, so confirmations such as the delete one go
            // through without a person.
            Timer answering = StartAnswering(Messages, t => DialogResult.Yes, () => -1);
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLRInvoice");
                Assert.Equal("frmLrSaleMst", frm.Name);
                // LSAL is the Code value the later queries use to find this form's rows.
                Assert.Equal("LSAL", ((frmNavigation)frm).Param_NewInstance);

                // Without a customer the invoice is refused and nothing is saved.
                Click(frm, "btnAdd");
                // Only the book is picked and the customer is left empty, so the save must be
                // refused.
                Pick(frm, "cboBookId", nBook);
                Click(frm, "btnSave");
                Assert.Contains(Messages, m => m.Contains("Customer or Book Must be enter"));
                Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + Db + ".dbo.SaleMst")));

                // Day/month order matches the en-GB culture set in OpenTestCompany.
                Type(frm, "txtInvDt", "15/06/2025");
                Pick(frm, "cboAccId", nParty);
                // Choosing "Order" takes the lines from the customer's open order; no grid line is
                // typed by hand.
                Type(frm, "cboFromOrdChl", "Order");
                Click(frm, "btnSave");
                Assert.DoesNotContain(Messages, m => m.Contains("xception"));

                DataTable sale = Rows("Select SaleId,InvNo,NetAmt,AccId,BookId from " + Db + ".dbo.SaleMst where Entry = 'SALE' and Code = 'LSAL'");
                Assert.Equal(1, sale.Rows.Count);
                int nSaleId = Extension.ToInt32(sale.Rows[0]["SaleId"]);
                Assert.Equal(1, Extension.ToInt32(sale.Rows[0]["InvNo"]));
                Assert.Equal("1", Ctl<Control>(frm, "txtInvNo").Text);
                // 10 × 100 + 5 × 40 = 1000 + 200 = 1200.
                Assert.Equal(1200d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
                Assert.Equal(nParty, Extension.ToInt32(sale.Rows[0]["AccId"]));
                Assert.Equal(nBook, Extension.ToInt32(sale.Rows[0]["BookId"]));
                // Ordering by Amt makes the comparison independent of the order the lines were
                // stored in.
                Assert.Equal(new[] { 1000d, 200d }, Rows("Select Amt from " + Db + ".dbo.SaleDet where SaleId = " + nSaleId + " order by Amt desc").AsEnumerable().Select(r => Extension.ToDouble(r["Amt"])));
                string cJournal = "Select DrAcId,CrAcId,Amount from " + Db + ".dbo.JournalMst where Code = 'LSAL' and RecordId = " + nSaleId;
                string cBill = "Select Amount from " + Db + ".dbo.AdjBillMst where Code = 'LSAL' and RecordId = " + nSaleId;
                DataTable journal = Rows(cJournal);
                Assert.Equal(1, journal.Rows.Count);
                // The customer is debited and the sales book credited for the full net amount.
                Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["DrAcId"]));
                Assert.Equal(nBook, Extension.ToInt32(journal.Rows[0]["CrAcId"]));
                Assert.Equal(1200d, Extension.ToDouble(journal.Rows[0]["Amount"]));
                Assert.Equal(1200d, Extension.ToDouble(BaseClass.ExecScalar(cBill)));

                // Found again by its number.
                ((ToolStrip)Ctl<Control>(frm, "bindingNavigator")).Items["btnView"].Tag = " And isnull(SaleMst.InvNo,0) = 1";
                Click(frm, "btnView");
                // The grid's empty new-row line is not counted.
                Assert.Equal(2, Ctl<DataGridView>(frm, "grdPurc").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // The text is parsed and reformatted, so the check does not depend on how the box
                // formats the number.
                Assert.Equal("1200.00", Extension.ToDouble(Ctl<Control>(frm, "txtNetAmt").Text).ToString("0.00"));

                // Edited: the customer ordered 2 more of the first line; the lines are taken from
                // the order again (the open balance only), and the journal entry and bill follow.
                BaseClass.ExecuteSQL("Update " + Db + ".dbo.SaleOrdDet set Pcs = 12 where SaleOrdId = " + nOrd + " and Rate = 100");
                Click(frm, "btnEdit");
                Type(frm, "cboFromOrdChl", "Order");
                Click(frm, "btnSave");
                DataTable lines = Rows("Select Pcs,Amt from " + Db + ".dbo.SaleDet where SaleId = " + nSaleId);
                // Only the first line still has a balance, so re-taking the order leaves one
                // invoice line: 2 × 100 = 200.
                Assert.Equal(1, lines.Rows.Count);
                Assert.Equal(2d, Extension.ToDouble(lines.Rows[0]["Pcs"]));
                Assert.Equal(200d, Extension.ToDouble(lines.Rows[0]["Amt"]));
                Assert.Equal(200d, Extension.ToDouble(BaseClass.ExecScalar("Select NetAmt from " + Db + ".dbo.SaleMst where SaleId = " + nSaleId)));
                // The journal entry is replaced rather than added to, so exactly one amount of 200
                // remains.
                Assert.Equal(new[] { 200d }, Rows(cJournal).AsEnumerable().Select(r => Extension.ToDouble(r["Amount"])));
                Assert.Equal(200d, Extension.ToDouble(BaseClass.ExecScalar(cBill)));

                // The returned printer name is passed to PrintedText below; after SaleId, the
                // expected values follow the listed fields: number, customer, item, pieces, net
                // amount.
                string cPrinter = SetPrintTemplate("frmLrSaleMst", "mnuLRInvoice", "SaleId", "InvNo", "AccName", "ItemName", "Pcs", "NetAmt");
                Click(frm, "btnPrint");
                // The longer pump gives the print time to finish before its text is read.
                Pump(1000);
                Assert.Equal("1|LR CUSTOMER|FREIGHT|2|200", PrintedText(cPrinter, "frmLrSaleMst"));

                // Deleted with its journal entry and bill.
                Click(frm, "btnDelete");
                // Deleting removes the master, its lines and the journal entry and bill that carry
                // its Code and RecordId.
                Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + Db + ".dbo.SaleMst where Code = 'LSAL'")));
                Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + Db + ".dbo.SaleDet where SaleId = " + nSaleId)));
                Assert.Equal(0, Rows(cJournal).Rows.Count);
                Assert.Equal(0, Rows(cBill).Rows.Count);
                frm.Close();
            }
            // The timer is stopped before the final check, so no dialog shown later is added to
            // Messages.
            answering.Stop();
            Assert.DoesNotContain(Messages, m => m.Contains("xception"));
        }

        /// <summary>
        /// A cash LR invoice: the mode closes it (status C), and its journal entry and bill go to
        /// the cash account instead of the customer.
        /// </summary>
        [Fact]
        public void LrInvoiceInCashPostedToCashAccount()
        {
            OpenTestCompany();
            ClearInvoices();
            // A different order number from the other tests; ClearInvoices has already removed
            // theirs.
            int nOrd = Insert("SaleOrdMst", "OrdNo,OrdDt,AccId", "2,'20250601'," + nParty);
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem + ",3,50,'Pcs'");

            Timer answering = StartAnswering(Messages, t => DialogResult.Yes, () => -1);
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLRInvoice");
                Click(frm, "btnAdd");
                Pick(frm, "cboBookId", nBook);
                Type(frm, "txtInvDt", "16/06/2025");
                Pick(frm, "cboAccId", nParty);
                // Cash mode is chosen before the order lines are taken.
                Type(frm, "cboMode", "Cash");
                Type(frm, "cboFromOrdChl", "Order");
                Click(frm, "btnSave");
                frm.Close();
            }
            answering.Stop();

            DataTable sale = Rows("Select SaleId,Status,NetAmt from " + Db + ".dbo.SaleMst where Code = 'LSAL'");
            Assert.Equal(1, sale.Rows.Count);
            int nSaleId = Extension.ToInt32(sale.Rows[0]["SaleId"]);
            // Status C marks the invoice as closed by the cash mode; 3 × 50 gives the 150 net
            // amount.
            Assert.Equal("C", Extension.Tostring(sale.Rows[0]["Status"]));
            Assert.Equal(150d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
            // The CASH A/C account is not inserted by these tests; the check below makes sure the
            // company setup provided it.
            int nCash = Extension.ToInt32(BaseClass.ExecScalar("Select AccId from " + Db + ".dbo.AccMst where AccName = 'CASH A/C'"));
            Assert.NotEqual(0, nCash);
            DataTable journal = Rows("Select DrAcId,CrAcId,Amount from " + Db + ".dbo.JournalMst where Code = 'LSAL' and RecordId = " + nSaleId);
            // The cash account is debited instead of the customer, and the sales book is still
            // credited.
            Assert.Equal(new[] { nCash, nBook }, new[] { "DrAcId", "CrAcId" }.Select(c => Extension.ToInt32(journal.Rows[0][c])));
            Assert.Equal(150d, Extension.ToDouble(journal.Rows[0]["Amount"]));
            Assert.Equal(nCash, Extension.ToInt32(BaseClass.ExecScalar("Select DrAcId from " + Db + ".dbo.AdjBillMst where Code = 'LSAL' and RecordId = " + nSaleId)));
        }

        /// <summary>
        /// An LR invoice line charged by weight: 12.5 kg at 40 comes to 500 (the weight is not cut
        /// to 12); a second discount of 2% typed and then cleared to 0 takes nothing off.
        /// </summary>
        [Fact]
        public void LrInvoiceLineByWeightWithSecondDiscountCleared()
        {
            OpenTestCompany();
            ClearInvoices();
            int nOrd = Insert("SaleOrdMst", "OrdNo,OrdDt,AccId", "3,'20250601'," + nParty);
            // RateApp 'Wt' charges the rate on weight, not on the 10 pieces.
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem + ",10,40,'Wt'");

            Timer answering = StartAnswering(Messages, t => DialogResult.Yes, () => -1);
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLRInvoice");
                Click(frm, "btnAdd");
                Pick(frm, "cboBookId", nBook);
                Type(frm, "txtInvDt", "17/06/2025");
                Pick(frm, "cboAccId", nParty);
                Type(frm, "cboFromOrdChl", "Order");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                // 12.5 × 40 = 500; a weight cut to 12 would give 480.
                GridType(grd, 0, "ColWt", 12.5);
                // 2% of 500 would take 10 off; clearing it to 0 in the next step must bring the
                // discount back to nothing.
                GridType(grd, 0, "ColDisc1Per", 2);
                GridType(grd, 0, "ColDisc1Per", 0);
                Click(frm, "btnSave");
                frm.Close();
            }
            answering.Stop();

            DataTable sale = Rows("Select SaleId,NetAmt from " + Db + ".dbo.SaleMst where Code = 'LSAL'");
            Assert.Equal(1, sale.Rows.Count);
            DataTable line = Rows("Select Wt,Amt,Disc1Amt from " + Db + ".dbo.SaleDet where SaleId = " + Extension.ToInt32(sale.Rows[0]["SaleId"]));
            Assert.Equal(new[] { 12.5, 500d, 0d }, new[] { "Wt", "Amt", "Disc1Amt" }.Select(c => Extension.ToDouble(line.Rows[0][c])));
            Assert.Equal(500d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
        }

        /// <summary>
        /// An LR invoice line given a discount amount while it has no amount yet (no weight), its
        /// weight then typed: the line takes no endless discount percentage, and the invoice
        /// comes to the weight's amount.
        /// </summary>
        [Fact]
        public void LrInvoiceDiscountAmountTypedBeforeTheWeight()
        {
            OpenTestCompany();
            ClearInvoices();
            int nOrd = Insert("SaleOrdMst", "OrdNo,OrdDt,AccId", "4,'20250601'," + nParty);
            // Charged by weight, so the line's amount is 0 until a weight is typed.
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem + ",10,40,'Wt'");

            Timer answering = StartAnswering(Messages, t => DialogResult.Yes, () => -1);
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLRInvoice");
                Click(frm, "btnAdd");
                Pick(frm, "cboBookId", nBook);
                Type(frm, "txtInvDt", "18/06/2025");
                Pick(frm, "cboAccId", nParty);
                Type(frm, "cboFromOrdChl", "Order");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                // The discount amount is typed while the amount is 0, where a percentage of 10
                // against 0 would be unbounded.
                GridType(grd, 0, "ColDiscAmt", 10);
                GridType(grd, 0, "ColWt", 12.5);
                Click(frm, "btnSave");
                frm.Close();
            }
            answering.Stop();

            DataTable sale = Rows("Select SaleId,NetAmt from " + Db + ".dbo.SaleMst where Code = 'LSAL'");
            Assert.Equal(1, sale.Rows.Count);
            DataTable line = Rows("Select Amt,DiscPer,DiscAmt from " + Db + ".dbo.SaleDet where SaleId = " + Extension.ToInt32(sale.Rows[0]["SaleId"]));
            // The test expects the typed discount to be dropped: percentage 0, amount 0, and the
            // line at 12.5 × 40 = 500.
            Assert.Equal(new[] { 500d, 0d, 0d }, new[] { "Amt", "DiscPer", "DiscAmt" }.Select(c => Extension.ToDouble(line.Rows[0][c])));
            Assert.Equal(500d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
        }
    }
}
