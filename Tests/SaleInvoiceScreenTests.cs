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
    }
}
