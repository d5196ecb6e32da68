using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The LR sale invoice (LSAL) as frmMDI opens it, against the SQL Server stand-in, on a company
    /// database made by this build's DDL.
    /// </summary>
    [Collection("Transport screens")]
    public class LrSaleScreenTests
    {
        const string ComDb = "LrSaleTest";
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        static readonly List<string> Messages = new List<string>();

        static string Db => GlobalVars.gCurDatabase;

        static int Insert(string cTable, string cFields, string cValues)
        {
            BaseClass.ExecuteSQL("Insert into " + Db + ".dbo." + cTable + " (" + cFields + ") Values (" + cValues + ")");
            string cKey = cTable.Substring(0, cTable.Length - 3) + "Id";
            return Extension.ToInt32(BaseClass.ExecScalar("Select max(" + cKey + ") from " + Db + ".dbo." + cTable));
        }

        static DataTable Rows(string cSql)
        {
            DataTable tbl = new DataTable();
            BaseClass.FillTable(tbl, cSql);
            return tbl;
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

        static void Click(Form frm, string cButton)
        {
            ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items[cButton].PerformClick();
            Pump();
        }

        // Sets a field as a user does: focus, value, and leaving it (its handlers run, its binding writes).
        static void Enter(Form frm, string cName, Action<Control> set)
        {
            Control ctl = frm.Controls.Find(cName, true)[0];
            ctl.Focus();
            Pump(50);
            set(ctl);
            frm.SelectNextControl(ctl, true, true, true, true);
            Pump(200);
        }

        // Answers message boxes with Yes and picks every row of a search list.
        static Timer StartAnswering()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f is frmSearchList && f.Visible)
                    {
                        DataGridView grd = (DataGridView)f.Controls["grdList"];
                        grd.SelectAll();
                        typeof(frmSearchList).GetMethod("Pick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                    }
                    else if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        FieldInfo fText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Messages.Add(f.Text + ": " + (fText?.GetValue(f) as string ?? ""));
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// LR invoice (LSAL) from the menu: its two lines taken from the customer's open order, saved
        /// with the party's journal entry and bill, found again by its number and deleted with them.
        /// </summary>
        [Fact]
        public void LrInvoiceFromOrderSavedFoundAndDeleted()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
            GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
            GlobalVars.gComDatabase = ComDb;
            GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
            GlobalVars.gCurrUserName = "Admin";
            string cDbName = ComDb + "Yr2025Id1";
            BaseClass.ExecuteSQL("Drop Database " + cDbName);
            BaseClass.ExecuteSQL("Drop Database " + ComDb);
            GENERAL.Program.CreateCommonTables();
            BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
            BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName) Values (1,'LR SALE TEST CO','20250401','20260331','" + cDbName + "')");
            BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
            BaseClass.ExecuteSQL("Create Database " + cDbName);
            GlobalVars.gCurDatabase = cDbName;
            new frmUpdateTables("C").UpdateTables();
            GlobalVars.gnCompId = 1;
            GENERAL.Program.OpenCompany();

            int nBook = Insert("AccMst", "AccName,AccType,IsActive", "'LR SALE BOOK','SALES BOOK','Y'");
            int nParty = Insert("AccMst", "AccName,AccType,IsActive", "'LR CUSTOMER','SALES','Y'");
            int nItem = Insert("ItemMst", "ItemName", "'FREIGHT'");
            int nOrd = Insert("SaleOrdMst", "OrdNo,OrdDt,AccId", "1,'20250601'," + nParty);
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem + ",10,100,'Pcs'");
            Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Rate,RateApp", nOrd + "," + nItem + ",5,40,'Pcs'");

            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                BaseClass.OpenChildForm(mdi, "Transaction.frmLrSaleMst", "LSAL", null, "mnuLRInvoice");
                Pump();
                Form frm = mdi.MdiChildren.Last();
                Assert.Equal("frmLrSaleMst", frm.Name);

                Click(frm, "btnAdd");
                Enter(frm, "cboBookId", c => ((ComboBox)c).SelectedValue = nBook);
                Enter(frm, "txtInvDt", c => c.Text = "15/06/2025");
                Enter(frm, "cboAccId", c => ((ComboBox)c).SelectedValue = nParty);
                Enter(frm, "cboFromOrdChl", c => c.Text = "Order");
                Click(frm, "btnSave");
                Assert.DoesNotContain(Messages, m => m.Contains("xception"));

                DataTable sale = Rows("Select SaleId,InvNo,NetAmt,AccId,BookId from " + Db + ".dbo.SaleMst where Entry = 'SALE' and Code = 'LSAL'");
                Assert.Equal(1, sale.Rows.Count);
                int nSaleId = Extension.ToInt32(sale.Rows[0]["SaleId"]);
                Assert.Equal(1, Extension.ToInt32(sale.Rows[0]["InvNo"]));
                Assert.Equal("1", frm.Controls.Find("txtInvNo", true)[0].Text);
                Assert.Equal(1200d, Extension.ToDouble(sale.Rows[0]["NetAmt"]));
                Assert.Equal(nParty, Extension.ToInt32(sale.Rows[0]["AccId"]));
                Assert.Equal(nBook, Extension.ToInt32(sale.Rows[0]["BookId"]));
                Assert.Equal(new[] { 1000d, 200d }, Rows("Select Amt from " + Db + ".dbo.SaleDet where SaleId = " + nSaleId + " order by Amt desc").AsEnumerable().Select(r => Extension.ToDouble(r["Amt"])));
                DataTable journal = Rows("Select DrAcId,CrAcId,Amount from " + Db + ".dbo.JournalMst where Code = 'LSAL' and RecordId = " + nSaleId);
                Assert.Equal(1, journal.Rows.Count);
                Assert.Equal(nParty, Extension.ToInt32(journal.Rows[0]["DrAcId"]));
                Assert.Equal(nBook, Extension.ToInt32(journal.Rows[0]["CrAcId"]));
                Assert.Equal(1200d, Extension.ToDouble(journal.Rows[0]["Amount"]));
                Assert.Equal(1200d, Extension.ToDouble(BaseClass.ExecScalar("Select Amount from " + Db + ".dbo.AdjBillMst where Code = 'LSAL' and RecordId = " + nSaleId)));

                // Found again by its number, then deleted with its journal entry and bill.
                ((ToolStrip)frm.Controls.Find("bindingNavigator", true)[0]).Items["btnView"].Tag = " And isnull(SaleMst.InvNo,0) = 1";
                Click(frm, "btnView");
                Assert.Equal(2, ((DataGridView)frm.Controls.Find("grdPurc", true)[0]).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("1200.00", Extension.ToDouble(frm.Controls.Find("txtNetAmt", true)[0].Text).ToString("0.00"));
                Click(frm, "btnDelete");
                Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + Db + ".dbo.SaleMst where Code = 'LSAL'")));
                Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + Db + ".dbo.SaleDet where SaleId = " + nSaleId)));
                Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + Db + ".dbo.JournalMst where RecordId = " + nSaleId + " and Code = 'LSAL'")));
                Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + Db + ".dbo.AdjBillMst where RecordId = " + nSaleId + " and Code = 'LSAL'")));
                frm.Close();
            }
            answering.Stop();
            Assert.DoesNotContain(Messages, m => m.Contains("xception"));
        }
    }
}
