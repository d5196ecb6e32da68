/*
 * Builds a new common database and company database, loads the shipped sample SQL into both, and
 * opens the company. It then enters, saves and prints a two-line sale invoice through the menu
 * screen, and reads the Excel file written to the default printer folder to check its cells. The
 * global connection settings must be set before the common tables are created. The company row
 * must exist before its CompId is read and the company is opened. Old SaleMst print files are
 * removed first so that exactly one new file is left to check.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    /// <summary>
    /// Print from a fresh start: the print files that ship with the program (FormExcel rows of
    /// SampleData.sql, templates in Reports beside the program).
    /// </summary>
    [Collection("Print")]
    public class PrintTests
    {
        const string ComDb = "PrintTest";

        /// <summary>
        /// A new common and company database with the sample data loaded as start.sh loads it; a
        /// sale invoice of two lines from the menu, saved and printed: the default printer gets
        /// the shipped template filled with its net amount and both lines, one below the other.
        /// </summary>
        [Fact]
        public void SaleInvoice_PrintsThroughTheShippedTemplate()
        {
            // The culture is fixed so that typed dates read as day/month and the net amount prints
            // in the same form that Extension.Tostring gives it at the asserts.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
            // The port comes from SQLSERVER_PORT and falls back to 1433 when that variable is
            // unset.
            GlobalVars.connectionString = "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433") + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
            GlobalVars.gComDatabase = ComDb;
            GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
            GlobalVars.gCurrUserName = "Admin";
            string cDbName = ComDb + "Yr2025Id1";
            BaseClass.ExecuteSQL("Drop Database " + cDbName);
            BaseClass.ExecuteSQL("Drop Database " + ComDb);
            GENERAL.Program.CreateCommonTables();
            // The DbName column links the common database's company row to the yearly database
            // created next.
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompName,FromDate,ToDate,DbName) Values ('PRINT TEST CO','20250401','20260331','" + cDbName + "')");
            BaseClass.ExecuteSQL("Create Database " + cDbName);
            // UpdateTables builds its tables in gCurDatabase, so that database must be set before
            // the call.
            GlobalVars.gCurDatabase = cDbName;
            new frmUpdateTables("C").UpdateTables();
            // Climbs four folders up from the test output folder to reach the library's
            // SampleData.sql.
            string cSample = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "001_Liabrary", "src", "Sql", "SampleData.sql"));
            foreach (string cDatabase in new[] { ComDb, cDbName })
            {
                var csb = new SqlConnectionStringBuilder(GlobalVars.connectionString) { InitialCatalog = cDatabase };
                using (var cn = new SqlConnection(csb.ConnectionString))
                {
                    cn.Open();
                    // Each batch from SplitBatches runs as its own command on the same open
                    // connection.
                    foreach (string cBatch in frmUpdateTables.SplitBatches(cSample))
                        using (var cmd = new SqlCommand(cBatch, cn))
                            cmd.ExecuteNonQuery();
                }
            }
            // ExecScalar yields the first CompId returned, which is stored as the open company's
            // id.
            GlobalVars.gnCompId = Extension.ToInt32(BaseClass.ExecScalar("Select CompId from " + ComDb + ".dbo.CompMst"));
            GENERAL.Program.OpenCompany();
            string Db = cDbName + ".dbo.";
            Func<string, int> Id = cSql => Extension.ToInt32(BaseClass.ExecScalar(cSql));
            string cPrinterDir = Path.Combine(PrintExcelFile.PrinterFolder, "Default");
            // Removes SaleMst files left by earlier runs, so the Single() call below finds only
            // this run's file.
            if (Directory.Exists(cPrinterDir))
                foreach (string f in Directory.GetFiles(cPrinterDir, "SaleMst_*"))
                    File.Delete(f);

            // Every dialog shown during the run is answered No.
            Timer answering = StartAnswering(new List<string>(), text => DialogResult.No, () => 0);
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmSaleMst", "SALE", "mnuSaleInvoice");
                Click(frm, "btnAdd");
                Pick(frm, "cboAccId", Id("Select AccId from " + Db + "AccMst where AccName = 'RAMESH TRADERS'"));
                Type(frm, "txtInvDt", "15/06/2025");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, Id("Select ItemId from " + Db + "ItemMst where ItemName = 'COTTON SHIRT'"));
                GridType(grd, 0, "ColPcs", 4);
                PickItem(grd, 1, Id("Select ItemId from " + Db + "ItemMst where ItemName = 'DENIM JEANS'"));
                GridType(grd, 1, "ColPcs", 2);
                Click(frm, "btnSave");
                Click(frm, "btnPrint");
                Pump(1000);
                frm.Close();
            }
            answering.Stop();

            double nNetAmt = Extension.ToDouble(BaseClass.ExecScalar("Select NetAmt from " + Db + "SaleMst"));
            Assert.True(nNetAmt > 0);
            using (var pkg = new OfficeOpenXml.ExcelPackage(new FileInfo(Directory.GetFiles(cPrinterDir, "SaleMst_*").Single())))
            {
                var ws = pkg.Workbook.Worksheets.First();
                List<string> aCells = Enumerable.Range(1, ws.Dimension.End.Row).Select(r => Extension.Tostring(ws.Cells[r, 1].Value)).ToList();
                int nItem = aCells.IndexOf("COTTON SHIRT");
                // The shirt's cell must be directly followed by the jeans' cell, so the lines
                // print one row after another.
                Assert.Equal("DENIM JEANS", aCells[nItem + 1]);
                Assert.Contains(Extension.Tostring(nNetAmt), aCells);
                // The range stops one short of the end, so i + 1 stays inside the list; the pieces
                // 4 and 2 must fall in adjacent rows.
                Assert.Contains(Enumerable.Range(0, aCells.Count - 1), i => aCells[i] == "4" && aCells[i + 1] == "2");
            }
        }
    }
}
