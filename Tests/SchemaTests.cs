/*
 * Runs xUnit tests of the accounting helpers against SQL Server. A class fixture creates a common
 * database and a company database with timestamped names, builds their tables through
 * frmUpdateTables and loads SampleData.sql into both. Each test then inserts rows with raw SQL and
 * checks what the BaseClass helpers return or write: journal balances, bill adjustment, GST
 * columns, rates, lot stock, serial numbers, rate-basis columns and SMS text. The helpers find the
 * server and databases through the static GlobalVars fields, so these must point at the fixture's
 * databases before every test. The databases are shared by all tests, which keep apart by using
 * distinct record ids such as 9001 and 9101 rather than cleaning up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Tests
{
    // A common and a company database made by frmUpdateTables ("A", "C") on the SQL Server
    // stand-in, with the sample masters loaded, shared by the tests of the accounting helpers.
    public class SchemaDatabases
    {
        /// <summary>
        /// The port comes from the SQLSERVER_PORT environment variable and falls back to 1433 when
        /// it is unset.
        /// </summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        /// <summary>
        /// The initial catalog is master, so every query here names its database in full, as in
        /// Db.dbo.Table.
        /// </summary>
        public static readonly string ConnString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=master;User ID=sa;Password=General#2026;";
        public readonly string ComDb;
        public readonly string CurDb;

        public SchemaDatabases()
        {
            // Month, day, time and milliseconds, for example "0612143005123", give each run new
            // database names, so leftovers from earlier runs do not clash.
            string cStamp = DateTime.Now.ToString("MMddHHmmssfff");
            ComDb = "SchemaCom" + cStamp;
            // The company database name is the common name with a suffix, so the two databases of
            // one run share their stamp.
            CurDb = "SchemaCom" + cStamp + "Yr2024Id1";
            Use();
            // Create returns the statements the server refused, so an empty list means every table
            // statement succeeded.
            Assert.Empty(Create(ComDb, CurDb));
            LoadSampleData(ComDb);
            LoadSampleData(CurDb);
        }

        /// <summary>
        /// Resets the globals the static helpers read. It must run before each test because the
        /// create test repoints them at its own databases.
        /// </summary>
        public void Use()
        {
            GlobalVars.connectionString = ConnString;
            GlobalVars.gComDatabase = ComDb;
            GlobalVars.gCurDatabase = CurDb;
            GlobalVars.gnBranchId = 0;
        }

        // Both databases and their tables, as the start and frmCompMst make them; the statements
        // the server refused.
        public static List<string> Create(string cComDb, string cCurDb)
        {
            // The connection is set first so that the Create Database statements reach this
            // server.
            GlobalVars.connectionString = ConnString;
            Assert.True(BaseClass.ExecuteSQL("Create Database " + cComDb));
            Assert.True(BaseClass.ExecuteSQL("Create Database " + cCurDb));
            return UpdateTables(cComDb, cCurDb);
        }

        /// <summary>
        /// Sets the database globals itself so it can run again on databases that already exist,
        /// which the rerun test relies on.
        /// </summary>
        public static List<string> UpdateTables(string cComDb, string cCurDb)
        {
            GlobalVars.gComDatabase = cComDb;
            GlobalVars.gCurDatabase = cCurDb;
            List<string> aErrors = new List<string>();
            // Runs the "A" pass and then the "C" pass, and gathers the refused statements of both.
            foreach (string cType in new[] { "A", "C" })
            {
                // Each form is disposed after its pass. Its Errors list is copied out before
                // disposal.
                using (frmUpdateTables frm = new frmUpdateTables(cType))
                {
                    frm.UpdateTables();
                    aErrors.AddRange(frm.Errors);
                }
            }
            return aErrors;
        }

        /// <summary>
        /// Walks up from the test binaries' folder until a parent holds 001_Liabrary/src/Sql/cName.
        /// BaseDirectory ends in a separator, and the TrimEnd makes GetDirectoryName return the
        /// parent rather than the same folder.
        /// </summary>
        public static string SqlFile(string cName)
        {
            string cDir = AppDomain.CurrentDomain.BaseDirectory;
            while (cDir != null && !File.Exists(Path.Combine(cDir, "001_Liabrary", "src", "Sql", cName)))
                cDir = Path.GetDirectoryName(cDir.TrimEnd(Path.DirectorySeparatorChar));
            // At the file system root GetDirectoryName yields null, which ends the loop; the test
            // then fails here instead of on a bad path.
            Assert.NotNull(cDir);
            return Path.Combine(cDir, "001_Liabrary", "src", "Sql", cName);
        }

        // SampleData.sql run in one database, as the README's start step runs it.
        public static void LoadSampleData(string cDatabase)
        {
            // The catalog is set to the target database so the script's unqualified table names
            // land there.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(ConnString) { InitialCatalog = cDatabase };
            using (SqlConnection cn = new SqlConnection(csb.ConnectionString))
            {
                cn.Open();
                // frmUpdateTables.SplitBatches splits the script, and each batch runs as its own
                // command on the same open connection.
                foreach (string cBatch in frmUpdateTables.SplitBatches(File.ReadAllText(SqlFile("SampleData.sql"))))
                    using (SqlCommand cmd = new SqlCommand(cBatch, cn))
                        cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the id of the company-database row whose name field equals cName. The name is
        /// placed inside quotes in the query.
        /// </summary>
        public int Id(string cTable, string cIdField, string cNameField, string cName)
        {
            return Extension.ToInt32(BaseClass.ExecScalar("Select " + cIdField + " from " + CurDb + ".dbo." + cTable + " Where " + cNameField + " = '" + cName + "'"));
        }

        public double Value(string cSql)
        {
            // "Cur." is shorthand for the company database. For example, "Select CurBal from
            // Cur.AccMst" becomes "Select CurBal from SchemaCom…Yr2024Id1.dbo.AccMst".
            return Extension.ToDouble(BaseClass.ExecScalar(cSql.Replace("Cur.", CurDb + ".dbo.")));
        }
    }

    /// <summary>
    /// xUnit shares one SchemaDatabases across the class but builds a new SchemaTests for each
    /// test, so this constructor runs before every test.
    /// </summary>
    public class SchemaTests : IClassFixture<SchemaDatabases>
    {
        private readonly SchemaDatabases db;

        public SchemaTests(SchemaDatabases db)
        {
            this.db = db;
            // Points the globals back at the fixture in case an earlier test left them on other
            // databases.
            db.Use();
        }

        [Fact]
        public void UpdateTables_MakesBothDatabases_RunsAgainClean_AndTakesTheSampleMasters()
        {
            string cStamp = DateTime.Now.ToString("MMddHHmmssfff");
            // A fresh pair of databases tests the create path from empty, apart from the fixture's
            // databases.
            string cComDb = "SchemaNew" + cStamp, cCurDb = "SchemaNew" + cStamp + "Yr2024Id1";
            Assert.Empty(SchemaDatabases.Create(cComDb, cCurDb));
            // A second pass over tables that already exist must be refused nothing, so the schema
            // update can be rerun.
            Assert.Empty(SchemaDatabases.UpdateTables(cComDb, cCurDb));
            SchemaDatabases.LoadSampleData(cComDb);
            SchemaDatabases.LoadSampleData(cCurDb);
            // The sample data is loaded twice into the company database. The counts below (12
            // accounts, 5 items) show that a second load adds no duplicates.
            SchemaDatabases.LoadSampleData(cCurDb);

            // The sample data adds no company rows to the common database.
            Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cComDb + ".dbo.CompMst")));
            Assert.Equal(1, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cComDb + ".dbo.UserMst Where UserName = 'Admin'")));
            // The currencies frmCompMst offers, from the common database.
            Assert.Equal(1, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cComDb + ".dbo.CurrencyMst Where CurrencyName = 'INR'")));
            // The sample accounts, of each type the screens' lookups pick, once each after two loads.
            foreach (string cType in new[] { "SALES BOOK", "PURCHASE BOOK", "SALE RTN BOOK", "PUR RET BOOK", "CASH", "BANK", "SALES", "PURCHASE", "COMMON", "AGENT" })
                Assert.True(Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cCurDb + ".dbo.AccMst Where AccType = '" + cType + "'")) > 0, cType);
            Assert.Equal(12, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cCurDb + ".dbo.AccMst")));
            Assert.Equal(5, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cCurDb + ".dbo.ItemMst")));
            // The stock view reads the document lines.
            Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cCurDb + ".dbo.View_ItemStockSumm")));
            // The places the common database and the company share have the same ids in both.
            Assert.Equal(BaseClass.ExecScalar("Select StateId from " + cComDb + ".dbo.StateMst Where StateName = 'MAHARASHTRA'"),
                         BaseClass.ExecScalar("Select StateId from " + cCurDb + ".dbo.StateMst Where StateName = 'MAHARASHTRA'"));
        }

        // Every column the EF models map is there with a type the model reads: a row with every
        // column filled comes back through the model.
        [Fact]
        public void EveryModelEntity_ReadsBackARowWithEveryColumnFilled()
        {
            DbContext[] aContexts =
            {
                new Transaction.Models.SaleMst.SaleMstContext(SchemaDatabases.ConnString),
                new Liabrary.Models.BankMst.BankMstContext(SchemaDatabases.ConnString),
                new Liabrary.Models.CompMst.CompMstContext(SchemaDatabases.ConnString),
            };
            foreach (DbContext ctx in aContexts)
            {
                // The company master context's tables are in the common database, and the other
                // contexts' tables are in the company one.
                string cDb = ctx is Liabrary.Models.CompMst.CompMstContext ? db.ComDb : db.CurDb;
                foreach (var entity in ctx.Model.GetEntityTypes())
                {
                    string cTable = entity.GetTableName();
                    // Primary keys are left out of the insert so the server can generate them, and
                    // byte arrays are skipped because no literal is written for them.
                    var aProps = entity.GetProperties().Where(p => !p.IsPrimaryKey() && p.ClrType != typeof(byte[])).ToList();
                    string cValues = string.Join(",", aProps.Select(p =>
                    {
                        // Nullable types are unwrapped first, so an int? column gets 7 just like
                        // an int column.
                        Type t = Nullable.GetUnderlyingType(p.ClrType) ?? p.ClrType;
                        // Each column gets a literal of its type: strings '7', dates '20240401',
                        // bools 1, whole numbers 7 and any other type 7.5.
                        return t == typeof(string) ? "'7'" : t == typeof(DateTime) ? "'20240401'" : t == typeof(bool) ? "1" : t == typeof(int) || t == typeof(long) || t == typeof(short) ? "7" : "7.5";
                    }));
                    // A column the model maps but the table lacks, or a value the column type
                    // rejects, fails here; the table name is the failure message.
                    Assert.True(BaseClass.ExecuteSQL("Insert into " + cDb + ".dbo." + cTable + " (" + string.Join(",", aProps.Select(p => p.GetColumnName())) + ") values (" + cValues + ")"), cTable);

                    // Set<T>() is generic, so it is called through reflection for a type known
                    // only at runtime. Type.EmptyTypes picks the overload with no parameters.
                    var set = typeof(DbContext).GetMethod("Set", Type.EmptyTypes).MakeGenericMethod(entity.ClrType).Invoke(ctx, null);
                    // Enumerating the set runs the query, so a column read back with the wrong
                    // type fails here.
                    var rows = ((IEnumerable<object>)set).ToList();
                    Assert.True(rows.Count > 0, cTable);
                }
                ctx.Dispose();
            }
        }

        [Fact]
        public void Journal_PostingsBalanceTheAccounts_AndDeleteTakesThemBack()
        {
            int nParty = db.Id("AccMst", "AccId", "AccName", "RAMESH TRADERS");
            int nBook = db.Id("AccMst", "AccId", "AccName", "SALES A/C");
            // Returns the id of the GST account, making it if it does not exist yet.
            int nGst = BaseClass.AddNewAccount("I-GST A/C", "EXPENSE", "P & L EXPENSE", "");
            DateTime dDate = new DateTime(2024, 5, 10);

            // A sale of 1000 with 180 I-GST: the party owes 1180; as frmSaleMst posts it.
            BaseClass.AddToJournal(9001, 0, "SALE", "SALE", 15, "A", dDate, nParty, nBook, 1180, "", "", "Transaction.frmSaleMst", "B.No:A-15");
            // The second posting debits the sales book and credits the GST account with 180.
            BaseClass.AddToJournal(9001, 0, "SALE", "SALE", 15, "A", dDate, nBook, nGst, 180, "", "", "Transaction.frmSaleMst");
            // A separate purchase record debits the book and credits the party with 50, so the
            // delete below can show that other records stay.
            BaseClass.AddToJournal(9002, 0, "PURC", "PURC", 15, "A", dDate, nBook, nParty, 50, "", "", "Transaction.frmPurcMst");

            // The debit-side and credit-side amounts of record 9001 must match.
            Assert.Equal(db.Value("Select sum(Amount) from Cur.JournalMst Where RecordId = 9001 And DrAcId > 0"),
                         db.Value("Select sum(Amount) from Cur.JournalMst Where RecordId = 9001 And CrAcId > 0"));
            // Party: 1180 debit less the 50 credit gives 1130, so the balance is on the debit
            // side.
            Assert.Equal(1130, db.Value("Select CurBal from Cur.AccMst Where AccId = " + nParty));
            Assert.Equal("Dr", BaseClass.ExecScalar("Select CurCrDr from " + db.CurDb + ".dbo.AccMst Where AccId = " + nParty).ToString());
            // Book: 1180 credit less the 180 and 50 debits gives 950, so the balance is on the
            // credit side.
            Assert.Equal(950, db.Value("Select CurBal from Cur.AccMst Where AccId = " + nBook));
            Assert.Equal("Cr", BaseClass.ExecScalar("Select CurCrDr from " + db.CurDb + ".dbo.AccMst Where AccId = " + nBook).ToString());
            // Only the first posting carried the narration, so exactly one row has it, along with
            // its voucher letter and number.
            Assert.Equal(1, db.Value("Select count(*) from Cur.JournalMst Where RecordId = 9001 And Narration = 'B.No:A-15' And VouChr = 'A' And VouNo = 15"));

            // Saving the sale again removes its rows first: the purchase stays.
            BaseClass.DeleFromJournal(9001, "SALE");
            // Deleting by record id and entry removes every row of the sale.
            Assert.Equal(0, db.Value("Select count(*) from Cur.JournalMst Where RecordId = 9001"));
            Assert.Equal(1, db.Value("Select count(*) from Cur.JournalMst Where RecordId = 9002"));
            // Only the purchase's 50 credit now remains on the party.
            Assert.Equal(50, db.Value("Select CurBal from Cur.AccMst Where AccId = " + nParty));
            // The GST account had only the sale's posting, so it returns to zero.
            Assert.Equal(0, db.Value("Select CurBal from Cur.AccMst Where AccId = " + nGst));

            // The balance starts from the account's opening (OpCrDr "CR" a credit one).
            Assert.True(BaseClass.ExecuteSQL("Update " + db.CurDb + ".dbo.AccMst set Opening = 80, OpCrDr = 'CR' Where AccId = " + nParty));
            // Deleting the last posting leaves the party with just its opening of 80 on the credit
            // side, which shows the balance is rebuilt from the opening.
            BaseClass.DeleFromJournal(9002, "PURC");
            Assert.Equal(80, db.Value("Select CurBal from Cur.AccMst Where AccId = " + nParty));
            Assert.Equal("Cr", BaseClass.ExecScalar("Select CurCrDr from " + db.CurDb + ".dbo.AccMst Where AccId = " + nParty).ToString());
            // Puts the party back to a zero opening and balance, because the fixture's data is
            // shared with later tests.
            Assert.True(BaseClass.ExecuteSQL("Update " + db.CurDb + ".dbo.AccMst set Opening = 0, OpCrDr = 'Dr', CurBal = 0 Where AccId = " + nParty));
        }

        [Fact]
        public void AddNewAccount_FindsTheAccountByName_OrMakesItUnderItsGroup()
        {
            int nCash = db.Id("AccMst", "AccId", "AccName", "CASH A/C");
            // An existing account name returns the existing id and adds no account.
            Assert.Equal(nCash, BaseClass.AddNewAccount("CASH A/C", "CASH", "CASH BALANCE IN HAND", ""));

            int nTcs = BaseClass.AddNewAccount("TCS PAYABLE A/C", "LIABILITIES", "SUNDRY CREDITORS FOR OTHERS", "");
            // The new account's id is above those of the sample accounts.
            Assert.True(nTcs > nCash);
            // Called again without the fourth argument, the name is found and the same id comes
            // back.
            Assert.Equal(nTcs, BaseClass.AddNewAccount("TCS PAYABLE A/C", "LIABILITIES", "SUNDRY CREDITORS FOR OTHERS"));
            Assert.Equal("LIABILITIES", BaseClass.ExecScalar("Select AccType from " + db.CurDb + ".dbo.AccMst Where AccId = " + nTcs));
            // The group is stored as an id on the account, so the join back to AcGrpMst must give
            // the group name that was passed in.
            Assert.Equal("SUNDRY CREDITORS FOR OTHERS", BaseClass.ExecScalar("Select AcGrpMst.AcGrpName from " + db.CurDb + ".dbo.AccMst left join " + db.CurDb +
                ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId Where AccMst.AccId = " + nTcs));
        }

        [Fact]
        public void AdjBill_SavedAgain_KeepsWhatWasReceived_AndBalancesTheRest()
        {
            int nParty = db.Id("AccMst", "AccId", "AccName", "MUMBAI FASHIONS");
            int nBook = db.Id("AccMst", "AccId", "AccName", "SALES A/C");
            BaseClass.AddToAdjBillMst(9101, "SALE", "SALE", "RCPT", 21, "B", new DateTime(2024, 6, 1), nParty, nBook, 1000, "", "P", "TAX INVOICE", "", "Transaction.frmSaleMst", "",
                3, 10, 2, 1, 0, 0, 0, 900);
            // A new bill has nothing received yet, so its balance equals its amount.
            Assert.Equal(1000, db.Value("Select BalAmt from Cur.AdjBillMst Where RecordId = 9101"));
            // The bill number text joins the letter and the number: "B" and 21 give "B-21".
            Assert.Equal("B-21", BaseClass.ExecScalar("Select BillNoChr from " + db.CurDb + ".dbo.AdjBillMst Where RecordId = 9101"));

            // A receipt of 300 against the bill, then the invoice is edited to 1200.
            Assert.True(BaseClass.ExecuteSQL("Update " + db.CurDb + ".dbo.AdjBillMst set RecAmt = 300 Where RecordId = 9101"));
            // Saving the same record again updates the single row: 300 stays received, and the
            // balance becomes 1200 − 300 = 900.
            BaseClass.AddToAdjBillMst(9101, "SALE", "SALE", "RCPT", 21, "B", new DateTime(2024, 6, 1), nParty, nBook, 1200, "", "P", "TAX INVOICE", "", "Transaction.frmSaleMst");
            Assert.Equal(1, db.Value("Select count(*) from Cur.AdjBillMst Where RecordId = 9101"));
            Assert.Equal(300, db.Value("Select RecAmt from Cur.AdjBillMst Where RecordId = 9101"));
            Assert.Equal(900, db.Value("Select BalAmt from Cur.AdjBillMst Where RecordId = 9101"));

            // A purchase bill keeps the supplier's own bill number.
            BaseClass.AddToAdjBillMst(9102, "PURC", "PURC", "PMNT", 4, "", new DateTime(2024, 6, 2), nBook, nParty, 500, "", "P", "", "INV/77", "Transaction.frmPurcMst");
            Assert.Equal("INV/77", BaseClass.ExecScalar("Select BillNoChr from " + db.CurDb + ".dbo.AdjBillMst Where RecordId = 9102"));
        }

        // Each GST rate gets its own columns: the taxable amount of every line at that rate, the
        // S-GST and C-GST of the lines within the state and the I-GST of those outside it.
        [Fact]
        public void GetGSTString_SplitsTheTaxByRateAndByState()
        {
            string cDet = db.CurDb + ".dbo.IssueDet";
            // An in-state line at 18% (9 + 9) on a taxable 1000.
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cDet + " (IssueId,GstGAmt,SGstPer,SGstAmt,CGstPer,CGstAmt,IGstPer,IGstAmt) values (9201,1000,9,90,9,90,0,0)"));
            // An out-of-state line at 18% I-GST on 500.
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cDet + " (IssueId,GstGAmt,SGstPer,SGstAmt,CGstPer,CGstAmt,IGstPer,IGstAmt) values (9201,500,0,0,0,0,18,90)"));
            // An in-state line at 5% (2.5 + 2.5) on 200.
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cDet + " (IssueId,GstGAmt,SGstPer,SGstAmt,CGstPer,CGstAmt,IGstPer,IGstAmt) values (9201,200,2.5,5,2.5,5,0,0)"));

            string cCols = "", cSumCols = "";
            List<string> aFlds = new List<string>();
            // Fills the select columns, the sum columns and the list of field names for the
            // IssueDet table.
            BaseClass.GetGSTString(ref cCols, ref cSumCols, ref aFlds, "IssueDet");
            Assert.Contains("Gst18IGstAmt", aFlds);
            Assert.Contains("Gst5GstGAmt", aFlds);
            // Both strings end in a comma so that more select items can follow, as
            // IssueDet.IssueId does below.
            Assert.EndsWith(",", cCols.Trim());
            Assert.EndsWith(",", cSumCols.Trim());

            DataTable dt = new DataTable();
            BaseClass.FillTable(dt, "Select " + cCols + cSumCols + " IssueDet.IssueId from " + cDet + " Where IssueId = 9201");
            double Sum(string cCol) => dt.AsEnumerable().Sum(r => Extension.ToDouble(r[cCol]));
            // 1000 + 500: both 18% lines count toward the taxable amount, whether in the state or
            // outside it.
            Assert.Equal(1500, Sum("Gst18GstGAmt"));
            Assert.Equal(90, Sum("Gst18SGstAmt"));
            Assert.Equal(90, Sum("Gst18CGstAmt"));
            // The I-GST column takes only the out-of-state line's 90.
            Assert.Equal(90, Sum("Gst18IGstAmt"));
            Assert.Equal(200, Sum("Gst5GstGAmt"));
            Assert.Equal(5, Sum("Gst5SGstAmt"));
            // The 5% line is in the state, so it has no I-GST.
            Assert.Equal(0, Sum("Gst5IGstAmt"));
            // For these rows the sum column of the 18% taxable amount comes out 0.
            Assert.Equal(0, Sum("SumGst18GstGAmt"));
        }

        // The rate a line takes: the party's last one on that kind of document, its own rate in
        // force on the date.
        [Fact]
        public void Rates_LastOneOfTheParty_AndThePartysRateInForce()
        {
            int nParty = db.Id("AccMst", "AccId", "AccName", "SHREE SUPPLIERS");
            int nOther = db.Id("AccMst", "AccId", "AccName", "JAIPUR MILLS");
            int nItem = db.Id("ItemMst", "ItemId", "ItemName", "DENIM JEANS");
            // Two orders for the party, on 10 April at 700 and on 20 May at 720, and a later one
            // for another party at 800.
            foreach (var doc in new[] { new { Id = 9301, Acc = nParty, Dt = "20240410", Rate = 700 }, new { Id = 9302, Acc = nParty, Dt = "20240520", Rate = 720 },
                                        new { Id = 9303, Acc = nOther, Dt = "20240601", Rate = 800 } })
            {
                // Identity insert is switched on and off in the same batch so each order gets its
                // fixed id.
                Assert.True(BaseClass.ExecuteSQL("Set Identity_Insert " + db.CurDb + ".dbo.PurcOrdMst On; Insert into " + db.CurDb + ".dbo.PurcOrdMst (PurcOrdId,AccId,OrdDt,Code) values (" +
                    doc.Id + "," + doc.Acc + ",'" + doc.Dt + "','OPEN'); Set Identity_Insert " + db.CurDb + ".dbo.PurcOrdMst Off"));
                Assert.True(BaseClass.ExecuteSQL("Insert into " + db.CurDb + ".dbo.PurcOrdDet (PurcOrdId,ItemId,Rate,Mrp,MstRate) values (" + doc.Id + "," + nItem + "," + doc.Rate + ",1199,760)"));
            }
            // GetLastRate gives the rate, MRP and master rate of the party's latest order, 20 May
            // at 720. The other party's later 800 is ignored.
            Assert.Equal(new List<double> { 720, 1199, 760 }, BaseClass.GetLastRate("PurcOrdMst", nItem, nParty));
            // A party with no order of this kind gets an empty list.
            Assert.Empty(BaseClass.GetLastRate("PurcOrdMst", nItem, db.Id("AccMst", "AccId", "AccName", "PATEL & CO")));

            Assert.True(BaseClass.ExecuteSQL("Insert into " + db.CurDb + ".dbo.PartyItemMst (AccId,ItemId,Rate,FDate) values (" + nParty + "," + nItem + ",690,'20240401')"));
            Assert.True(BaseClass.ExecuteSQL("Insert into " + db.CurDb + ".dbo.PartyItemMst (AccId,ItemId,Rate,FDate) values (" + nParty + "," + nItem + ",710,'20240701')"));
            // On 30 June the rate from 1 April is the one in force.
            Assert.Equal(690, BaseClass.GetPartyItemRate(nItem, nParty, new DateTime(2024, 6, 30)));
            // A rate counts from its own date, so 1 July already takes 710.
            Assert.Equal(710, BaseClass.GetPartyItemRate(nItem, nParty, new DateTime(2024, 7, 1)));
            // A party with no rate for the item gets 0.
            Assert.Equal(0, BaseClass.GetPartyItemRate(nItem, nOther, new DateTime(2024, 7, 1)));
        }

        // A lot's stock is what was bought and returned in, less what was sold and returned out;
        // the purchase values come from its latest purchase line.
        [Fact]
        public void ItemStock_OfALot_IsItsPurchasesLessItsSales()
        {
            int nItem = db.Id("ItemMst", "ItemId", "ItemName", "LEATHER BELT");
            int nLot1 = db.Id("LotMst", "LotId", "LotNo", "LOT-1");
            int nLot2 = db.Id("LotMst", "LotId", "LotNo", "LOT-2");
            string cCur = db.CurDb + ".dbo.";
            // scope_identity returns the new purchase id, which the lines below use.
            int nPurc1 = Extension.ToInt32(BaseClass.ExecScalar("Insert into " + cCur + "PurcMst (SerialDt) values ('20240410'); Select scope_identity()"));
            int nPurc2 = Extension.ToInt32(BaseClass.ExecScalar("Insert into " + cCur + "PurcMst (SerialDt) values ('20240510'); Select scope_identity()"));
            // Lot 1's first purchase on 10 April: 100 Pcs and 5 FPcs at 180.
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cCur + "PurcDet (PurcId,ItemId,LotId,Pcs,FPcs,Rate,SaleRate,Mrp,ExpDt) values (" + nPurc1 + "," + nItem + "," + nLot1 + ",100,5,180,240,349,'12/2026')"));
            // Lot 1's later purchase on 10 May: 20 Pcs at 190, sale rate 250.
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cCur + "PurcDet (PurcId,ItemId,LotId,Pcs,Rate,SaleRate,Mrp,ExpDt) values (" + nPurc2 + "," + nItem + "," + nLot1 + ",20,190,250,349,'12/2026')"));
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cCur + "PurcDet (PurcId,ItemId,LotId,Pcs,Rate) values (" + nPurc2 + "," + nItem + "," + nLot2 + ",50,185)"));
            // The sale lines use record id 9501, which no master row shown here has; they still
            // count toward the stock.
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cCur + "SaleDet (SaleId,ItemId,LotId,Pcs,FPcs) values (9501," + nItem + "," + nLot1 + ",30,2)"));
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cCur + "SaleRtnDet (SaleRtnId,ItemId,LotId,Pcs) values (9501," + nItem + "," + nLot1 + ",4)"));
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cCur + "PurcRtnDet (PurcRtnId,ItemId,LotId,Pcs) values (9501," + nItem + "," + nLot1 + ",7)"));

            List<DataRowView> aStock = BaseClass.GetItemStock("frmSaleMst", "SALE", "grdPurc", nItem, 0, nLot1);
            Assert.Single(aStock);
            // 100 + 5 + 20 − 30 − 2 + 4 − 7 = 90. FPcs count with Pcs, sale returns add and
            // purchase returns subtract.
            Assert.Equal(100 + 5 + 20 - 30 - 2 + 4 - 7, Extension.ToDouble(aStock[0]["BalPcs"]));
            // The 10 May line is the lot's latest purchase, so its rate of 190 and sale rate of
            // 250 are used.
            Assert.Equal(190, Extension.ToDouble(aStock[0]["PRate"]));
            Assert.Equal(250, Extension.ToDouble(aStock[0]["PSaleRate"]));
            Assert.Equal(nLot1, Extension.ToInt32(aStock[0]["LotId"]));
            // Up to a date, only the purchases made by then count for the purchase values.
            Assert.Equal(180, Extension.ToDouble(BaseClass.GetItemStock("frmSaleMst", "SALE", "grdPurc", nItem, 0, nLot1, new DateTime(2024, 4, 30))[0]["PRate"]));
            // Lot 2 has no sales or returns, so its stock is the 50 it was bought with.
            Assert.Equal(50, Extension.ToDouble(BaseClass.GetItemStock("frmSaleMst", "SALE", "grdPurc", nItem, 0, nLot2)[0]["BalPcs"]));
        }

        // The purchase screen's next serial number (GetMaxNumber on SerialMst) follows the saved
        // documents of its entry and code.
        [Fact]
        public void NextSerialNumber_FollowsTheSavedDocumentsOfItsEntryAndCode()
        {
            string cCur = db.CurDb + ".dbo.";
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cCur + "PurcMst (Entry,Code,BookId,SerialNo) values ('PURC','PURC',2,41)"));
            Assert.True(BaseClass.ExecuteSQL("Insert into " + cCur + "PurcRtnMst (Entry,Code,BookId,SerialNo) values ('PRTN','PRTN',4,90)"));
            // The last PURC/PURC serial is 41, so the next is 42. The purchase return's 90 belongs
            // to another entry and does not count.
            Assert.Equal(42, BaseClass.GetMaxNumber("SerialMst", "SerialNo", " Where isnull(Entry,'') = 'PURC' And isnull(Code,'') = 'PURC'"));
            // No saved document has code OPEN, so numbering starts at 1.
            Assert.Equal(1, BaseClass.GetMaxNumber("SerialMst", "SerialNo", " Where isnull(Entry,'') = 'PURC' And isnull(Code,'') = 'OPEN'"));
        }

        /// <summary>
        /// The row type the grid binds to. Its property names match the columns' DataPropertyName
        /// values, and SaleDetId is the key written back to.
        /// </summary>
        public class RateLine
        {
            public int SaleDetId { get; set; }
            public double Box { get; set; }
            public double Pcs { get; set; }
            public string RateApp { get; set; }
        }

        // The rate basis offered on a line is one of the quantity columns; saving stores on the
        // line the field that column is bound to.
        [Fact]
        public void RateApp_OffersTheQuantityColumns_AndSavesTheBoundFieldOfTheChosenOne()
        {
            int nId1 = Extension.ToInt32(BaseClass.ExecScalar("Insert into " + db.CurDb + ".dbo.SaleDet (SaleId, Box, Pcs) values (9401, 2, 24); Select scope_identity()"));
            int nId2 = Extension.ToInt32(BaseClass.ExecScalar("Insert into " + db.CurDb + ".dbo.SaleDet (SaleId, Box, Pcs) values (9401, 1, 12); Select scope_identity()"));
            using (Form frm = new Form())
            {
                // AutoGenerateColumns is off so the grid has only the three columns added here.
                DataGridView grd = new DataGridView { AutoGenerateColumns = false };
                var ColRateApp = new DataGridViewComboBoxColumn { Name = "ColRateApp", DataPropertyName = "RateApp", HeaderText = "Rate On" };
                var ColBox = new DataGridViewTextBoxColumn { Name = "ColBox", DataPropertyName = "Box", HeaderText = "Box" };
                var ColPcs = new DataGridViewTextBoxColumn { Name = "ColPcs", DataPropertyName = "Pcs", HeaderText = "Pcs" };
                grd.Columns.AddRange(ColBox, ColPcs, ColRateApp);
                frm.Controls.Add(grd);
                BaseClass.FillRateApp(ColRateApp, ColBox, ColPcs, null);
                // Only the two quantity columns passed in are offered, as the values Box and Pcs.
                Assert.Equal(new[] { "Box", "Pcs" }, ((DataTable)ColRateApp.DataSource).AsEnumerable().Select(r => r.Field<string>("RateApp")));

                // The first row's "BOX" differs in case from the offered "Box", but it is still
                // stored as the Box column's field below.
                grd.DataSource = new BindingSource { DataSource = new List<RateLine> { new RateLine { SaleDetId = nId1, RateApp = "BOX" }, new RateLine { SaleDetId = nId2, RateApp = "Pcs" } } };
                // Showing the form lets the grid build its rows from the binding source before
                // they are read.
                frm.Show();
                // Writes each row's chosen basis into RateAppOnField of the SaleDet row with the
                // same SaleDetId.
                BaseClass.UpdateRateAppOnField(ColRateApp, grd, "SaleDet", "SaleDetId");
            }
            Assert.Equal("Box", BaseClass.ExecScalar("Select RateAppOnField from " + db.CurDb + ".dbo.SaleDet Where SaleDetId = " + nId1));
            Assert.Equal("Pcs", BaseClass.ExecScalar("Select RateAppOnField from " + db.CurDb + ".dbo.SaleDet Where SaleDetId = " + nId2));
        }

        [Fact]
        public void SmsText_TakesTheAddOrEditText_WithTheScreensValues()
        {
            using (Form frm = new Form())
            {
                Panel pnl = new Panel();
                // The text box sits inside a panel, so placeholders are also found in nested
                // controls.
                pnl.Controls.Add(new TextBox { Name = "txtInvNo", Text = "15" });
                frm.Controls.Add(pnl);
                // Mode 1 takes the first text, and {txtInvNo} becomes the text box's value, 15.
                Assert.Equal("Bill 15 saved", BaseClass.GetSMSMsg(1, frm, "Bill {txtInvNo} saved", "Bill {txtInvNo} changed"));
                // Mode 2 takes the second text. {txtNone} names no control, so it is left as it
                // is.
                Assert.Equal("Bill 15 changed {txtNone}", BaseClass.GetSMSMsg(2, frm, "Bill {txtInvNo} saved", "Bill {txtInvNo} changed {txtNone}"));
                // An empty text for the chosen mode gives an empty message.
                Assert.Equal("", BaseClass.GetSMSMsg(2, frm, "Bill {txtInvNo} saved", ""));
            }
        }
    }
}
