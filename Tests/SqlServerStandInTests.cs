using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/sqlserver, started by stubs/sqlserver/start.sh) as the program
    /// reaches it: Mono's SqlConnection and an EF Core 3.1 context, with every answer from PostgreSQL.
    /// </summary>
    public class SqlServerStandInTests
    {
        /// <summary>
        /// Falls back to 1433, SQL Server's default port, when SQLSERVER_PORT is unset.
        /// </summary>
        static readonly string Port = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        const string Db = "StandInTestDb";

        /// <summary>
        /// The port follows a comma, the host,port form SqlClient reads. db sets Initial Catalog,
        /// so Open("StandInCompany") gives a connection where one-part table names resolve in that
        /// database.
        /// </summary>
        static string ConnString(string db = Db, string password = "General#2026") =>
            "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + db + ";User ID=sa;Password=" + password + ";";

        /// <summary>
        /// Each SELECT in sql comes back as its own DataTable, in order, so a batch of several
        /// queries yields Tables[0], Tables[1] and so on; conn is left open for the caller.
        /// </summary>
        static DataSet Fill(SqlConnection conn, string sql)
        {
            var ds = new DataSet();
            using (var da = new SqlDataAdapter(sql, conn)) da.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Returns the affected-row count. While a transaction is pending on conn, tran must be
        /// that transaction, because SqlClient refuses a command on such a connection without it.
        /// </summary>
        static int Execute(SqlConnection conn, string sql, SqlTransaction tran = null)
        {
            using (var cmd = new SqlCommand(sql, conn, tran)) return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The caller owns the returned open connection and must dispose it.
        /// </summary>
        static SqlConnection Open(string db = Db)
        {
            var conn = new SqlConnection(ConnString(db));
            conn.Open();
            return conn;
        }

        /// <summary>A fresh table in a database made with CREATE DATABASE, named as the program names it.</summary>
        static string NewTable(SqlConnection conn, string name)
        {
            // The table lives in StandInCompany, so that database must exist before the DROP and
            // CREATE below name it.
            EnsureCompany(conn);
            // Dropping first gives an empty table whose IDENTITY restarts at 1; the
            // scope_identity, IDENTITY_INSERT and batch tests count on ids following from that.
            Execute(conn, "IF EXISTS (SELECT * FROM StandInCompany.sys.tables WHERE name = '" + name + "') DROP TABLE StandInCompany.dbo." + name);
            // The key column is name + "Id", for example AdjBillMstId. The other columns cover the
            // types read back: nvarchar, datetime, numeric(18,2) default 0, bit NOT NULL default
            // 0, money and image.
            Execute(conn, "CREATE TABLE StandInCompany.dbo." + name + " ([" + name + "Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY, " +
                "AccName nvarchar(100) NULL, Date datetime NULL, Amt numeric(18,2) NULL DEFAULT ((0)), IsPaid bit NOT NULL DEFAULT 0, Bal money NULL, Logo image NULL)");
            // A three-part name, so callers reach the table from a connection whose catalog is
            // another database.
            return "StandInCompany.dbo." + name;
        }

        static void EnsureCompany(SqlConnection conn)
        {
            // Checked in sys.databases first because CREATE DATABASE fails on an existing name.
            if (Fill(conn, "select name from sys.databases where name = 'StandInCompany'").Tables[0].Rows.Count == 0)
                Execute(conn, "CREATE DATABASE StandInCompany ON (name = 'StandInCompany_data', filename = '/tmp/StandInCompany_data.mdf')");
        }

        [Fact]
        public void BatchWithSeveralResultSetsAndThreePartNames()
        {
            using (var conn = Open())
            {
                string table = NewTable(conn, "AdjBillMst");
                Assert.Equal(1, Execute(conn, "insert into " + table + " (AccName, Date, Amt, IsPaid) values ('Ramesh', '2024-04-01', 10.50, 1)"));
                // The two-dot form leaves the schema out and must resolve to dbo; this row gets
                // Amt null and IsPaid 0 from its default.
                Execute(conn, "insert into StandInCompany..AdjBillMst (AccName, Date, Amt) values ('Suresh', '2024-04-02', null)");
                // isnull turns Suresh's null Amt into 0 before adding 1, so the rows become 11.50
                // and 1.00 and both count as affected.
                using (var company = Open("StandInCompany"))
                    Assert.Equal(2, Execute(company, "update AdjBillMst set Amt = isnull(Amt,0) + 1"));
                // 'ramesh' must match the stored 'Ramesh', so string comparison is expected to
                // ignore case.
                Assert.Equal(1, Execute(conn, "update [StandInCompany].[dbo].[AdjBillMst] set Bal = 5 where AccName = 'ramesh'"));

                // Three SELECTs in one batch with no separators; the adapter must return one table
                // per result set.
                var ds = Fill(conn, "select * from " + table + " order by AdjBillMstId " +
                    "select top 1 isnull(AccName,'') + ' ' + convert(varchar(10), AdjBillMstId) AccName, convert(varchar(10), Date, 3) Dt from " + table + " where AccName = 'SURESH' " +
                    "select count(*), sum(Amt) Total from " + table + " where IsPaid = 1");
                Assert.Equal(3, ds.Tables.Count);
                var rows = ds.Tables[0].Rows;
                Assert.Equal(new[] { "AdjBillMstId", "AccName", "Date", "Amt", "IsPaid", "Bal", "Logo" },
                    ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(11.50m, rows[0]["Amt"]);
                Assert.Equal(true, rows[0]["IsPaid"]);
                Assert.Equal(new DateTime(2024, 4, 1), rows[0]["Date"]);
                Assert.Equal(1.00m, rows[1]["Amt"]);
                Assert.Equal(5m, rows[0]["Bal"]);
                // Suresh's row was not touched by the Bal update, so its NULL Bal surfaces as
                // DBNull.Value.
                Assert.Equal(DBNull.Value, rows[1]["Bal"]);
                // 'SURESH' matches case-insensitively; the name and id 2, converted to varchar,
                // are joined by a space.
                Assert.Equal("Suresh 2", ds.Tables[1].Rows[0]["AccName"]);
                // Style 3 writes dd/mm/yy, so 2 April 2024 becomes 02/04/24.
                Assert.Equal("02/04/24", ds.Tables[1].Rows[0]["Dt"]);
                // count(*) must arrive as int for Assert.Equal to match the boxed value. Only
                // Ramesh has IsPaid 1, so the sum is his 11.50.
                Assert.Equal(1, ds.Tables[2].Rows[0][0]);
                Assert.Equal(11.50m, ds.Tables[2].Rows[0]["Total"]);
            }
        }

        [Fact]
        public void InsertWithScopeIdentityAndParameters()
        {
            using (var conn = Open())
            {
                string table = NewTable(conn, "BankMst");
                // This row takes identity 1, so the parameterised insert below must get 2.
                Execute(conn, "insert into " + table + " (AccName) values ('First')");
                // ExecuteScalar returns the first column of the last statement's row.
                // Convert.ToInt32 is needed because scope_identity() is numeric, not int.
                using (var cmd = new SqlCommand("insert into " + table + " (AccName, Date, Amt, IsPaid, Logo) values (@Name, @Date, @Amt, @Paid, @Logo); select scope_identity()", conn))
                {
                    cmd.Parameters.AddWithValue("@Name", "Cash A/c");
                    cmd.Parameters.AddWithValue("@Date", new DateTime(2025, 3, 31, 10, 30, 0));
                    cmd.Parameters.AddWithValue("@Amt", 1234.56m);
                    cmd.Parameters.AddWithValue("@Paid", true);
                    cmd.Parameters.AddWithValue("@Logo", new byte[] { 1, 2, 3 });
                    Assert.Equal(2, Convert.ToInt32(cmd.ExecuteScalar()));
                }
                using (var cmd = new SqlCommand("select AccName, Date, Amt, IsPaid, Logo from " + table + " where BankMstId = @Id and AccName = @Name", conn))
                {
                    cmd.Parameters.AddWithValue("@Id", 2);
                    // The value differs in case from the stored 'Cash A/c', so the row is found
                    // only if the comparison ignores case.
                    cmd.Parameters.AddWithValue("@Name", "CASH A/C");
                    using (var r = cmd.ExecuteReader())
                    {
                        Assert.True(r.Read());
                        Assert.Equal("Cash A/c", r.GetString(0));
                        Assert.Equal(new DateTime(2025, 3, 31, 10, 30, 0), r.GetDateTime(1));
                        Assert.Equal(1234.56m, r.GetDecimal(2));
                        Assert.True(r.GetBoolean(3));
                        Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])r[4]);
                        Assert.False(r.Read());
                    }
                }
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNothing()
        {
            using (var conn = Open())
            {
                string table = NewTable(conn, "JournalMst");
                using (var tran = conn.BeginTransaction())
                {
                    Execute(conn, "insert into " + table + " (AccName) values ('Voucher')", tran);
                    // The missing column makes this statement fail. The count below checks that
                    // the failure leaves the earlier insert inside the transaction.
                    Assert.Throws<SqlException>(() => Execute(conn, "insert into " + table + " (NoSuchColumn) values (1)", tran));
                    Assert.Equal(1, new SqlCommand("select count(*) from " + table, conn, tran).ExecuteScalar());
                    tran.Rollback();
                }
                // After Rollback the insert is gone.
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("select count(*) from " + table, conn).ExecuteScalar()));
                using (var tran = conn.BeginTransaction())
                {
                    Execute(conn, "insert into " + table + " (AccName) values ('Kept')", tran);
                    tran.Commit();
                }
                // BEGIN TRAN and ROLLBACK sit in one batch with no client transaction. 'Gone' is
                // undone, so the only row left is the committed 'Kept'.
                Execute(conn, "BEGIN TRAN insert into " + table + " (AccName) values ('Gone') ROLLBACK");
                Assert.Equal("Kept", new SqlCommand("select AccName from " + table, conn).ExecuteScalar());
            }
        }

        [Fact]
        public void ErrorComesBackAsSqlExceptionAndConnectionGoesOn()
        {
            using (var conn = Open())
            {
                var e = Assert.Throws<SqlException>(() => Fill(conn, "select * from StandInCompany.dbo.NoSuchTable"));
                // 208 is SQL Server's number for an invalid object name.
                Assert.Equal(208, e.Number);
                // The message is expected to name the table in lower case.
                Assert.Contains("nosuchtable", e.Message);
                // The same connection still answers after the error.
                Assert.Equal(3, Convert.ToInt32(new SqlCommand("select 1 + 2", conn).ExecuteScalar()));
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (var conn = new SqlConnection(ConnString(Db, "wrong")))
            {
                var e = Assert.Throws<SqlException>(() => conn.Open());
                // 18456 is SQL Server's number for a failed login.
                Assert.Equal(18456, e.Number);
            }
        }

        [Fact]
        public void ConvertWithStylesAndDateArithmetic()
        {
            using (var conn = Open())
            {
                var row = Fill(conn, "select convert(varchar(10), convert(datetime, '2024-01-05 13:45:00'), 103) s103, " +
                    "convert(varchar(10), convert(date, '05/01/2024', 103), 105) s105, convert(varchar(11), convert(datetime, '2024-01-05'), 106) s106, " +
                    "convert(varchar(10), '2024-01-05', 3) sText, convert(date, '05 Jan 2024', 106) d106, " +
                    "datediff(d, '2024-01-01', dateadd(m, 1, '2024-01-31')) Days, month('2024-03-09') Mon, datename(month, '2024-03-09') MonName, " +
                    "isnull(null, 0) + 5 Num, 'A' + isnull(null, 'B') Str, substring('abcdef', 2, 3) Sub, ltrim('  x') L").Tables[0].Rows[0];
                // Style 103 gives dd/mm/yyyy with no time part, so 13:45 drops out.
                Assert.Equal("05/01/2024", row["s103"]);
                // '05/01/2024' is read with style 103 as 5 January, then written with style 105 as
                // dd-mm-yyyy.
                Assert.Equal("05-01-2024", row["s105"]);
                Assert.Equal("05 Jan 2024", row["s106"]);
                // The input is already text, so style 3 is not applied and the string comes back
                // unchanged.
                Assert.Equal("2024-01-05", row["sText"]);
                Assert.Equal(new DateTime(2024, 1, 5), row["d106"]);
                // dateadd moves 31 January to 29 February 2024, since that month has no 31st. From
                // 1 January that is 31 + 28 = 59 days.
                Assert.Equal(59, row["Days"]);
                Assert.Equal(3, row["Mon"]);
                Assert.Equal("March", row["MonName"]);
                // isnull(null, 0) is the int 0, so adding 5 gives the int 5.
                Assert.Equal(5, row["Num"]);
                Assert.Equal("AB", row["Str"]);
                Assert.Equal("bcd", row["Sub"]);
                Assert.Equal("x", row["L"]);
            }
        }

        [Fact]
        public void IsnullAndComparisonsConvertAsSqlServerDoes()
        {
            using (var conn = Open())
            {
                string table = NewTable(conn, "HasteMst");
                Execute(conn, "insert into " + table + " (AccName, IsPaid) values (null, 1)");
                // isnull takes the type of its first argument and converts the second to it. So 0
                // becomes nvarchar '0', '' becomes money 0 and '' becomes datetime 1900-01-01. The
                // WHERE clause must match the row through the same conversions.
                var row = Fill(conn, "select isnull(AccName, 0) Name, isnull(Bal, '') Bal, isnull(Date, '') Date, isnull(IsPaid, 0) Paid from " + table +
                    " where IsPaid = 1 and isnull(AccName, '') like '' and isnull(Bal, 0) = 0").Tables[0].Rows[0];
                Assert.Equal("0", row["Name"]);
                Assert.Equal(0m, row["Bal"]);
                Assert.Equal(new DateTime(1900, 1, 1), row["Date"]);
                Assert.Equal(true, row["Paid"]);
            }
        }

        [Fact]
        public void StrRightAlignsAndRoundsAsSqlServerDoes()
        {
            using (var conn = Open())
            {
                // str defaults to length 10 and 0 decimals and right-aligns in that width.
                var row = Fill(conn, "select str(isnull(null, 1500.5), 10) Bal, str(-12.5) Neg, str(123.45, 6, 1) Dec, str(123.456, 5, 2) Fit, str(1234567, 5) Wide").Tables[0].Rows[0];
                // 1500.5 rounds up to 1501.
                Assert.Equal("      1501", row["Bal"]);
                // -12.5 rounds away from zero to -13.
                Assert.Equal("       -13", row["Neg"]);
                Assert.Equal(" 123.5", row["Dec"]);
                // 123.46 would need 6 characters, so the decimals shrink to 1 to fit width 5.
                Assert.Equal("123.5", row["Fit"]);
                // The integer alone needs 7 characters, so the field fills with asterisks.
                Assert.Equal("*****", row["Wide"]);
            }
        }

        /// <summary>Ids inserted explicitly under IDENTITY_INSERT ON: the next plain insert, on any connection, goes past them.</summary>
        [Fact]
        public void ExplicitIdsMoveTheIdentityOnAtOnce()
        {
            using (var conn = Open())
            using (var other = Open())
            {
                string table = NewTable(conn, "LotMst");
                // IDENTITY_INSERT is per session, so only conn may supply the explicit id 7.
                Execute(conn, "Set Identity_Insert " + table + " On; Insert into " + table + " (LotMstId, AccName) Values (7, 'explicit')");
                Execute(other, "Insert into " + table + " (AccName) Values ('next')");
                // The identity has moved past 7 at once, so the other session's plain insert gets
                // 8.
                Assert.Equal(8, Fill(other, "select LotMstId from " + table + " where AccName = 'next'").Tables[0].Rows[0][0]);
                // A session can hold IDENTITY_INSERT ON for only one table at a time.
                Execute(conn, "Set Identity_Insert " + table + " Off");
            }
        }

        [Fact]
        public void SchemaChecksRunDdlOnlyWhenMissing()
        {
            using (var conn = Open())
            {
                string table = NewTable(conn, "CompMst");
                string addColumn = "IF NOT EXISTS (SELECT * FROM StandInCompany.INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'CompMst' AND COLUMN_NAME = 'Remarks') " +
                    "ALTER TABLE " + table + " ADD Remarks nvarchar(max) NULL, Qty int NOT NULL DEFAULT 0";
                Execute(conn, addColumn);
                // The second run finds the column, so the IF skips the ALTER and no
                // duplicate-column error is raised.
                Execute(conn, addColumn);
                Execute(conn, "insert into " + table + " (AccName, Remarks) values ('x', 'note')");
                var t = Fill(conn, "select Remarks, Qty from " + table).Tables[0];
                Assert.Equal("note", t.Rows[0]["Remarks"]);
                // The row inserted after the ALTER takes Qty from its default 0.
                Assert.Equal(0, t.Rows[0]["Qty"]);
            }
        }

        /// <summary>
        /// Mapped by EF convention to table StandInItem, with StandInItemId as the key.
        /// </summary>
        public class StandInItem
        {
            public int StandInItemId { get; set; }
            public string ItemName { get; set; }
            public decimal Rate { get; set; }
            public DateTime? CrtDate { get; set; }
        }

        class StandInContext : DbContext
        {
            public DbSet<StandInItem> StandInItem { get; set; }
            /// <summary>
            /// MinBatchSize(2) lets the two-row SaveChanges below go out as one batched command.
            /// </summary>
            protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) =>
                optionsBuilder.UseSqlServer(ConnString("StandInCompany"), o => o.MinBatchSize(2));   // EF batches 4+ rows by default
            protected override void OnModelCreating(ModelBuilder modelBuilder) =>
                modelBuilder.Entity<StandInItem>(entity =>
                {
                    // Column types are given so EF's parameters match numeric(18,2) and datetime
                    // rather than its own defaults.
                    entity.Property(e => e.Rate).HasColumnType("numeric(18, 2)");
                    entity.Property(e => e.CrtDate).HasColumnType("datetime");
                });
        }

        [Fact]
        public void EfCoreContextInsertsTwoRowsAndReadsThemBack()
        {
            using (var conn = Open())
            {
                EnsureCompany(conn);
                // Recreated here, not through NewTable, because the columns must match the
                // StandInItem entity.
                Execute(conn, "IF EXISTS (SELECT * FROM StandInCompany.sys.tables WHERE name = 'StandInItem') DROP TABLE StandInCompany.dbo.StandInItem");
                Execute(conn, "CREATE TABLE StandInCompany.dbo.StandInItem (StandInItemId int IDENTITY(1,1) PRIMARY KEY, ItemName nvarchar(50), Rate numeric(18,2), CrtDate datetime)");
            }
            using (var db = new StandInContext())
            {
                db.StandInItem.Add(new StandInItem { ItemName = "Pen", Rate = 10.5m, CrtDate = new DateTime(2024, 4, 1) });
                db.StandInItem.Add(new StandInItem { ItemName = "Book", Rate = 99.99m });
                // SaveChanges returns the rows written and reads the generated ids back into the
                // entities.
                Assert.Equal(2, db.SaveChanges());
            }
            using (var db = new StandInContext())
            {
                var items = db.StandInItem.OrderBy(i => i.StandInItemId).ToList();
                Assert.Equal(new[] { "Pen", "Book" }, items.Select(i => i.ItemName));
                // Ids 1 and 2 follow from the table being recreated above.
                Assert.Equal(new[] { 1, 2 }, items.Select(i => i.StandInItemId));
                Assert.Equal(99.99m, items[1].Rate);
                Assert.Equal(new DateTime(2024, 4, 1), items[0].CrtDate);
                string name = "BOOK";
                // 'BOOK' reaches the server as a parameter, so finding 'Book' relies on
                // case-insensitive comparison there.
                Assert.Equal("Book", db.StandInItem.Where(i => i.ItemName == name).Select(i => i.ItemName).Single());
                // Skip and Take page after the ORDER BY; skipping 1 of 2 rows leaves Book.
                Assert.Equal("Book", db.StandInItem.OrderBy(i => i.StandInItemId).Skip(1).Take(5).Single().ItemName);
                // The tracked entity's change is written by the SaveChanges below.
                var pen = db.StandInItem.First(i => i.ItemName.StartsWith("P"));
                pen.Rate = 11m;
                db.SaveChanges();
            }
            // A plain connection confirms that EF's update reached the table.
            using (var conn = Open())
                Assert.Equal(11m, new SqlCommand("select Rate from StandInCompany.dbo.StandInItem where ItemName = 'Pen'", conn).ExecuteScalar());
        }
    }
}
