#!/usr/bin/env bash
# Starts the program on this machine: PostgreSQL and the SQL Server stand-in (stubs/sqlserver),
# MariaDB for the mobile app's database (stubs/mobileapp), the e-invoice and SMTP stand-ins
# (stubs/einvoice, stubs/smtp: mail lands in $RUN_DIR/mail), the sample masters
# (001_Liabrary/src/Sql/SampleData.sql) in the common database and in each company database, then
# GENERAL.exe under Mono (under xvfb-run where there is no display).
# A fresh start has no company: frmCompMst opens, saves one, and the program ends; start again.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build GENERAL.slnx -nologo -v q
bash stubs/sqlserver/start.sh
bash stubs/mobileapp/start.sh
bash stubs/einvoice/start.sh
run="${RUN_DIR:-/tmp/general-run}"
if ! (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null; then
  nohup mono stubs/smtp/bin/Debug/net48/SmtpStandIn.exe 2525 "$run/mail" >"$run/smtp.log" 2>&1 &
fi
bin=002_GENERAL/bin/Debug/net48
cat > "$run/sample.cs" <<CS
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
GENERAL.Program.ReadSettings(ConfigurationManager.OpenExeConfiguration("$bin/GENERAL.exe"));
var aDatabases = new System.Collections.Generic.List<string> { Liabrary.GlobalVars.gComDatabase };
try
{
    DataTable tbl = new DataTable();
    Liabrary.BaseClass.FillTable(tbl, "Select DbName from " + Liabrary.GlobalVars.gComDatabase + ".dbo.CompMst");
    foreach (DataRow row in tbl.Rows) aDatabases.Add(row["DbName"].ToString());
}
catch (SqlException) { aDatabases.Clear(); }
foreach (string cDatabase in aDatabases)
{
    var csb = new SqlConnectionStringBuilder(Liabrary.GlobalVars.connectionString) { InitialCatalog = cDatabase };
    using (var cn = new SqlConnection(csb.ConnectionString))
    {
        cn.Open();
        foreach (string cBatch in Liabrary.frmUpdateTables.SplitBatches(System.IO.File.ReadAllText("001_Liabrary/src/Sql/SampleData.sql")))
            using (var cmd = new SqlCommand(cBatch, cn)) cmd.ExecuteNonQuery();
    }
    System.Console.WriteLine("Sample masters in " + cDatabase);
}
CS
csharp -r:System.Data -r:System.Configuration -r:System.Windows.Forms -r:$bin/Liabrary.dll -r:$bin/GENERAL.exe "$run/sample.cs" 2>&1 | grep -v "warning CS"
cd "$bin"
if [ -n "$DISPLAY" ]; then exec mono GENERAL.exe; else exec xvfb-run -a -s "-screen 0 1280x1024x24" mono GENERAL.exe; fi
