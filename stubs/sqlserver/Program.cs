// Stands in for SQL Server, which cannot be had here: listens on 127.0.0.1 (port from the first
// argument, 1433 by default), speaks TDS 7.4 to System.Data.SqlClient and Microsoft.Data.SqlClient
// (no encryption) and hands every statement, rewritten from T-SQL by TSql.cs, to PostgreSQL through
// Npgsql. Each SQL Server database is a PostgreSQL schema. Settings: standin.conf (user, password,
// the PostgreSQL connection string; env PG_PORT overrides its port). BACKUP/RESTORE DATABASE run
// pg_dump/psql (env PGBIN) on files under $RUN_DIR/sqlserver-disk. Started by start.sh.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;

static class Program
{
    public static string User = "sa", Password = "", PgConnString = "";
    // PostgreSQL's programs (pg_dump, psql) for BACKUP and RESTORE: env PGBIN, else the PATH.
    public static string PgBin = Environment.GetEnvironmentVariable("PGBIN") ?? "";

    /// <summary>A path of SQL Server's disk (C:\GeneralData\x.bak, any case, as on Windows): the file
    /// c/generaldata/x.bak under $RUN_DIR/sqlserver-disk.</summary>
    public static string DiskPath(string file) =>
        Path.Combine(new[] { Environment.GetEnvironmentVariable("RUN_DIR") ?? "/tmp/general-run", "sqlserver-disk" }
            .Concat(file.ToLowerInvariant().Replace(":", "").Split('\\', '/', StringSplitOptions.RemoveEmptyEntries)).ToArray());

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
        string conf = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "standin.conf");
        foreach (string line in File.ReadAllLines(conf))
        {
            int eq = line.IndexOf('=');
            if (line.StartsWith("#") || eq < 0) continue;
            string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
            if (key == "user") User = value;
            else if (key == "password") Password = value;
            else if (key == "postgres") PgConnString = value;
        }
        var csb = new NpgsqlConnectionStringBuilder(PgConnString);
        if (Environment.GetEnvironmentVariable("PG_PORT") is string pgPort && pgPort != "") csb.Port = int.Parse(pgPort);
        PgConnString = csb.ConnectionString;

        using (var conn = new NpgsqlConnection(PgConnString))
        {
            conn.Open();
            using (var cmd = new NpgsqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "init.sql")), conn))
                cmd.ExecuteNonQuery();
            conn.ReloadTypes();
            TSql.LoadNames(conn);
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
        int spid = 50;
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            var session = new Session(client, Interlocked.Increment(ref spid));
            new Thread(session.Run) { IsBackground = true }.Start();
        }
    }
}

/// <summary>Builds a TDS token stream (little-endian).</summary>
class TokenWriter
{
    public MemoryStream Ms = new MemoryStream();
    public void B(int b) => Ms.WriteByte((byte)b);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) => Ms.Write(BitConverter.GetBytes(v));
    public void U32(uint v) => Ms.Write(BitConverter.GetBytes(v));
    public void I64(long v) => Ms.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] b) => Ms.Write(b);
    public void BVarchar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarchar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public const int DoneMore = 1, DoneError = 2, DoneInXact = 4, DoneCount = 0x10, DoneAttn = 0x20;
    public void Done(int status, int curCmd, long count, int token = 0xFD) { B(token); U16(status); U16(curCmd); I64(count); }

    public void Message(int token, int number, int cls, string msg, string server)
    {
        var body = new TokenWriter();
        body.I32(number); body.B(1); body.B(cls); body.UsVarchar(msg); body.BVarchar(server); body.BVarchar(""); body.I32(1);
        B(token); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
    }

    public void EnvChange(int type, byte[] newValue, byte[] oldValue)
    {
        B(0xE3); U16(1 + newValue.Length + oldValue.Length); B(type); Bytes(newValue); Bytes(oldValue);
    }

    public static byte[] BStr(string s) { var w = new TokenWriter(); w.BVarchar(s); return w.Ms.ToArray(); }
    public static byte[] BBytes(byte[] b) { var w = new TokenWriter(); w.B(b.Length); w.Bytes(b); return w.Ms.ToArray(); }
}
