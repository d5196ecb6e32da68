using System;
using System.Configuration;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GENERAL;
using Liabrary;
using Xunit;

namespace Tests
{
    // The start (Program -> frmMDI) on a fresh common database against the SQL Server stand-in,
    // and the rules of the core that every job rests on: the forgiving conversions, day-first
    // dates, SQL literals, the DDL batches and opening a screen by name.
    public class StartTests
    {
        public StartTests()
        {
            // As Program.Main sets it for the program: dates are day first.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
        }

        // Settings from GENERAL.exe.config, with a common database of this run's own.
        private static string ReadStartSettings()
        {
            // Reads the config beside the assembly that holds frmMDI into GlobalVars.
            Program.ReadSettings(ConfigurationManager.OpenExeConfiguration(typeof(frmMDI).Assembly.Location));
            // Only DataSource is replaced; the config's other keys, such as the login, survive the
            // round trip through SqlConnectionStringBuilder.
            GlobalVars.connectionString = new System.Data.SqlClient.SqlConnectionStringBuilder(GlobalVars.connectionString) { DataSource = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433") }.ConnectionString;
            // A name stamped down to the millisecond keeps each run's common database apart from
            // earlier ones.
            GlobalVars.gComDatabase = "StartTest" + DateTime.Now.ToString("MMddHHmmssfff");
            return GlobalVars.gComDatabase;
        }

        // Runs action while a timer closes every message box it opens; gives the boxes' captions
        // and texts. (The load opens screens by date, e.g. on the 1st of a month, that this build
        // may not hold.)
        private static List<string> ClosingMessageBoxes(Action action)
        {
            List<string> aShown = new List<string>();
            // A Windows Forms timer ticks only while messages pump. A modal box runs its own loop,
            // so the tick reaches the box while action is blocked in it.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matches first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // Read by reflection from a non-public field; where the field is absent,
                        // only the caption is recorded before the colon.
                        object oText = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box);
                        aShown.Add(box.Text + ": " + oText);
                        box.Close();
                    }
                };
                timer.Start();
                // The timer is disposed once action returns, so later boxes are left open.
                action();
            }
            return aShown;
        }

        [Fact]
        public void Start_OnFreshDatabase_OpensMdiWithCompanyTitleInstallStripAndBillBalances()
        {
            string cComDb = ReadStartSettings();
            Exception uiError = null;
            // Exceptions on the UI thread go to Application.ThreadException, not to the test;
            // keeping the last one lets the asserts check that none occurred.
            ThreadExceptionEventHandler onError = (s, e) => uiError = e.Exception;
            Application.ThreadException += onError;
            try
            {
                // The common tables come from frmUpdateTables "A".
                Program.CreateCommonTables();
                Assert.Null(uiError);

                // A company as frmCompMst leaves it: its CompMst row, its database with tables, the
                // users.
                Assert.True(BaseClass.ExecuteSQL("Insert Into " + cComDb + ".dbo.UserMst (UserName,UserPwd,IsAdmin) Values('Admin','admin',1)"));
                Assert.True(BaseClass.ExecuteSQL("Insert into " + cComDb + ".dbo.CompMst (CompName, FromDate, ToDate) Values ('Start Test Traders', '20240401', '20250331')"));
                int nCompId = Extension.ToInt32(BaseClass.ExecScalar("Select max(CompId) from " + cComDb + ".dbo.CompMst"));
                // Built from the common name, year and id. The finally block drops the name built
                // with id 1.
                string cCompDb = cComDb + "Yr2024Id" + nCompId;
                Assert.True(BaseClass.ExecuteSQL("Update " + cComDb + ".dbo.CompMst set DbName = '" + cCompDb + "' Where CompId = " + nCompId));
                Assert.True(BaseClass.ExecuteSQL("Create Database " + cCompDb));
                // Set before frmUpdateTables "C" runs, so its DDL goes into the company database.
                GlobalVars.gCurDatabase = cCompDb;
                using (frmUpdateTables frm = new frmUpdateTables("C"))
                {
                    frm.ShowDialog();
                    Assert.Empty(frm.Errors);
                }
                Assert.True(BaseClass.ExecuteSQL("Insert into " + cComDb + ".dbo.InstallMst (CompName, CompMobNo, InstallBy, InstallerMobNo, CompeMail) Values ('Installer Co', '9999999999', 'Ravi', '8888888888', 'help@example.com')"));
                Assert.True(BaseClass.ExecuteSQL("Insert into " + cCompDb + ".dbo.AdjBillMst (Entry, Amount, BalAmt, RecAmt, ReturnAmt) Values ('SALE', 5000, null, 0, null)"));
                Assert.True(BaseClass.ExecuteSQL("Insert into " + cCompDb + ".dbo.AdjBillMst (Entry, Amount, BalAmt, RecAmt, ReturnAmt) Values ('PURC', 700, null, 100, null)"));

                // Cleared, so OpenCompany must find the company database through CompMst itself.
                GlobalVars.gCurDatabase = null;
                Assert.True(Program.OpenCompany());
                Assert.Equal(cCompDb, GlobalVars.gCurDatabase);
                // Comes from the company's FromDate, 20240401.
                Assert.Equal(new DateTime(2024, 4, 1), GlobalVars.FyStartDate);

                using (frmMDI frm = new frmMDI())
                {
                    ClosingMessageBoxes(() => { frm.Show(); Application.DoEvents(); });
                    Assert.Null(uiError);
                    Assert.StartsWith("Start Test Traders [2024]  User : ", frm.Text);
                    Assert.Contains("[GN - " + cCompDb + "]", frm.Text);
                    Control lblStrip = frm.Controls["lblBottomStip"];
                    Assert.StartsWith("Installer Co, Contact : 9999999999 [Mon to Sat:10:00 AM To 6:00 PM]  Mail : help@example.com Ravi - 8888888888", lblStrip.Text);
                    // The strip scrolls.
                    int nLeft = lblStrip.Left;
                    // Pumps messages for about 600 ms so the strip can move.
                    for (DateTime dUntil = DateTime.Now.AddMilliseconds(600); DateTime.Now < dUntil; Thread.Sleep(20))
                        Application.DoEvents();
                    Assert.NotEqual(nLeft, lblStrip.Left);
                    frm.Tag = "Y";
                }
                // A bill with nothing received gets its full amount back as balance; one with a
                // receipt keeps its own.
                Assert.Equal(5000.0, Extension.ToDouble(BaseClass.ExecScalar("Select BalAmt from " + cCompDb + ".dbo.AdjBillMst Where Entry = 'SALE'")));
                Assert.Equal(0.0, Extension.ToDouble(BaseClass.ExecScalar("Select BalAmt from " + cCompDb + ".dbo.AdjBillMst Where Entry = 'PURC'")));
            }
            finally
            {
                Application.ThreadException -= onError;
                // Runs even when an assert failed; the results of the drops are not checked.
                BaseClass.ExecuteSQL("Drop Database " + cComDb + "Yr2024Id1");
                BaseClass.ExecuteSQL("Drop Database " + cComDb);
            }
        }

        [Fact]
        public void Conversions_EmptyNullAndDBNull_GiveZeroBlankOrNoDate()
        {
            // Blank and non-numeric text are treated like empty values.
            foreach (object oEmpty in new object[] { "", null, DBNull.Value, "  ", "abc" })
            {
                Assert.Equal(0.0, Extension.ToDouble(oEmpty));
                Assert.Equal(0, oEmpty.ToInt32());
                Assert.Equal(0m, Extension.ToDecimal(oEmpty));
                Assert.Equal(DateTime.MinValue, oEmpty.ToDateTime());
                Assert.False(Extension.IsDate(oEmpty));
            }
            Assert.Equal("", Extension.Tostring(DBNull.Value));
            Assert.Equal("", ((object)null).Tostring());
            // The thousands separator is accepted.
            Assert.Equal(1234.5, "1,234.50".ToDouble());
            Assert.Equal(12, " 12.00 ".ToInt32());
            // 12.6 rounds to 13 rather than truncating.
            Assert.Equal(13, 12.6.ToInt32());
        }

        [Fact]
        public void ToDateTime_ReadsDayFirst()
        {
            // Read as 12 March because the constructor set en-GB.
            Assert.Equal(new DateTime(2024, 3, 12), "12/03/2024".ToDateTime());
            Assert.Equal(new DateTime(2024, 3, 12), Extension.ToDateTime("12-03-2024"));
            Assert.Equal(new DateTime(2024, 3, 12, 10, 30, 0), "12/03/2024 10:30:00".ToDateTime());
            Assert.Equal(new DateTime(2024, 3, 12), "2024-03-12".ToDateTime());
            // What the screens write into their date boxes comes back as the same day.
            Assert.Equal(new DateTime(2024, 1, 5), new DateTime(2024, 1, 5).ToShortDateString().ToDateTime());
            // There is no 31 February.
            Assert.False("31/02/2024".IsDate());
        }

        [Fact]
        public void v2c_QuotesTextNumbersAndDates()
        {
            // The embedded quote is doubled and the whole wrapped in quotes.
            Assert.Equal("'O''Neil'", "O'Neil".v2c());
            Assert.Equal("''", BaseClass.v2c(null, "C"));
            // "D" turns a day-first date into a quoted yyyyMMdd literal.
            Assert.Equal("'20240312'", BaseClass.v2c("12/03/2024", "D"));
            // An empty date mask becomes 1 January 1900.
            Assert.Equal("'19000101'", "  /  /    ".v2c("D"));
            // "N" gives an unquoted number with its trailing zero dropped.
            Assert.Equal("12.5", "12.50".v2c("N"));
        }

        [Fact]
        public void SplitBatches_SplitsOnLinesHoldingOnlyGo()
        {
            // 'Goods' holds 'Go' but is not split on. Lines holding only GO split in any case and
            // with spaces, after \r\n or \n, and the final GO leaves no empty batch.
            var aBatches = frmUpdateTables.SplitBatches("Create Table A (Goods int)\r\nGO\r\n  go  \nCreate Table B (Id int)\nGO");
            Assert.Equal(new[] { "Create Table A (Goods int)", "Create Table B (Id int)" }, aBatches);
        }

        /// <summary>
        /// An empty subclass that OpenChildForm can create by its full name.
        /// </summary>
        public class ProbeScreen : frmNavigation
        {
        }

        [Fact]
        public void OpenChildForm_FindsScreenByNameAndHandsEntryCodeAndMenuName()
        {
            using (Form mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                BaseClass.OpenChildForm(mdi, typeof(ProbeScreen).FullName, "CVP", null, "mnuCashPayment");
                ProbeScreen frm = Assert.IsType<ProbeScreen>(Assert.Single(mdi.MdiChildren));
                Assert.Equal("CVP", frm.Param_NewInstance);
                Assert.Equal("mnuCashPayment", frm.MenuName);
                frm.Close();
            }
        }

        [Fact]
        public void OpenChildForm_ScreenNotInBuild_TellsTheUser()
        {
            using (Form mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                // A type name not in this build; the alert must come as a single message box, and
                // no child opens.
                List<string> aShown = ClosingMessageBoxes(() => BaseClass.OpenChildForm(mdi, "Reports.RepLrReg", null, null, "RepLrRegister"));
                Assert.Equal(new[] { "Alert Message!: The screen Reports.RepLrReg is not in this build." }, aShown);
                Assert.Empty(mdi.MdiChildren);
            }
        }
    }
}
