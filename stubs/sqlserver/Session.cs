// One client connection of the SQL Server stand-in: TDS messages in, PostgreSQL work, TDS tokens out.
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

public class Param
{
    public string Name;
    public object Value;
    public NpgsqlDbType Type;
}

class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}

public partial class Session
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
    readonly TcpClient client;
    readonly NetworkStream ns;
    readonly int spid;
    int packetSize = 4096;
    NpgsqlConnection pg;
    NpgsqlTransaction tx;
    int tranCount;
    long txId;
    string loginDb = "master", curDb = "master";
    bool noCount;
    string identityInsert;   // the table SET IDENTITY_INSERT ... ON names, as rewritten; null when off
    long lastRowCount;
    readonly List<string> tableVars = new List<string>();

    public Session(TcpClient client, int spid)
    {
        this.client = client;
        this.spid = spid;
        ns = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte[] data = ReadMessage(out int type, out int status);
                if (data == null) break;
                if ((status & 0x18) != 0 && pg != null) ResetConnection((status & 0x10) == 0);
                switch (type)
                {
                    case 18: PreLogin(); break;
                    case 16: if (!Login(data)) return; break;
                    case 1: Batch(data); break;
                    case 3: Rpc(data); break;
                    case 14: TransactionRequest(data); break;
                    // Requests run to the end before the next message is read, so an attention is
                    // only acknowledged and nothing is cancelled, unlike SQL Server, which stops
                    // the running batch.
                    case 6: { var w = new TokenWriter(); w.Done(TokenWriter.DoneAttn, 0, 0); Send(w); break; }
                    default: return;
                }
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
        catch (Exception e) { Console.WriteLine("session " + spid + ": " + e); }
        finally
        {
            try { pg?.Dispose(); } catch { }
            client.Close();
        }
    }

    // ---- packets ----

    byte[] ReadMessage(out int type, out int status)
    {
        type = status = 0;
        var body = new MemoryStream();
        var header = new byte[8];
        bool first = true;
        while (true)
        {
            if (!ReadFull(header, 8)) return null;
            if (first) { type = header[0]; status = header[1]; first = false; }
            int len = (header[2] << 8) | header[3];
            var part = new byte[len - 8];
            if (!ReadFull(part, part.Length)) return null;
            body.Write(part);
            if ((header[1] & 1) != 0) return body.ToArray();
        }
    }

    bool ReadFull(byte[] buf, int count)
    {
        int got = 0;
        while (got < count)
        {
            int n = ns.Read(buf, got, count - got);
            if (n <= 0) return false;
            got += n;
        }
        return true;
    }

    void Send(TokenWriter w)
    {
        byte[] data = w.Ms.ToArray();
        int max = packetSize - 8, pos = 0, id = 1;
        do
        {
            int n = Math.Min(max, data.Length - pos);
            var pkt = new byte[n + 8];
            pkt[0] = 4;
            pkt[1] = (byte)(pos + n >= data.Length ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
            pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid;
            pkt[6] = (byte)id++;
            Array.Copy(data, pos, pkt, 8, n);
            ns.Write(pkt);
            pos += n;
        } while (pos < data.Length);
    }

    // ---- pre-login and login ----

    void PreLogin()
    {
        var w = new TokenWriter();
        byte[][] values = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            w.B(i); w.B(offset >> 8); w.B(offset); w.B(values[i].Length >> 8); w.B(values[i].Length);
            offset += values[i].Length;
        }
        w.B(0xFF);
        foreach (byte[] v in values) w.Bytes(v);
        Send(w);
    }

    bool Login(byte[] d)
    {
        string Str(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(d, 8)));
        if (packetSize == 0) packetSize = 4096;
        string user = Str(40);
        int pwOff = BitConverter.ToUInt16(d, 44), pwLen = BitConverter.ToUInt16(d, 46) * 2;
        var pw = new byte[pwLen];
        for (int i = 0; i < pwLen; i++)
        {
            int b = d[pwOff + i] ^ 0xA5;
            pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
        }
        string password = Encoding.Unicode.GetString(pw);
        string db = Str(68);

        var w = new TokenWriter();
        if (!string.Equals(user, Program.User, StringComparison.OrdinalIgnoreCase) || password != Program.Password)
        {
            w.Message(0xAA, 18456, 14, "Login failed for user '" + user + "'.", "STANDIN");
            w.Done(TokenWriter.DoneError, 0, 0);
            Send(w);
            return false;
        }
        loginDb = curDb = db == "" ? "master" : db;
        pg = new NpgsqlConnection(Program.PgConnString);
        pg.Open();
        Pg("SET DateStyle = 'ISO, MDY'");
        // A missing database is created as a schema at login, where SQL Server refuses the login
        // with error 4060.
        if (Scalar("SELECT count(*) FROM pg_namespace WHERE nspname = lower($1)", new List<Param> { new Param { Value = curDb, Type = NpgsqlDbType.Text } }) is long n && n == 0)
            Pg(TSql.CreateSchema(curDb, true));
        UseDb(curDb);

        w.EnvChange(1, TokenWriter.BStr(curDb), TokenWriter.BStr("master"));
        w.EnvChange(7, TokenWriter.BBytes(Collation), new byte[] { 0 });
        w.EnvChange(2, TokenWriter.BStr("us_english"), TokenWriter.BStr(""));
        var ack = new TokenWriter();
        ack.B(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 }); ack.BVarchar("Microsoft SQL Server"); ack.Bytes(new byte[] { 11, 0, 0x0C, 0x38 });
        w.B(0xAD); w.U16((int)ack.Ms.Length); w.Bytes(ack.Ms.ToArray());
        w.EnvChange(4, TokenWriter.BStr(packetSize.ToString()), TokenWriter.BStr(packetSize.ToString()));
        w.Done(0, 0, 0);
        Send(w);
        return true;
    }

    void Pg(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg, tx);
        cmd.ExecuteNonQuery();
    }

    void UseDb(string db)
    {
        Pg("SET search_path = " + TSql.Ident(db) + ", public");
        curDb = db;
    }

    /// <summary>
    /// Only the transaction, NOCOUNT, IDENTITY_INSERT and the current database are reset here; SQL
    /// Server's reset also drops temporary tables and returns every other SET option to its
    /// default.
    /// </summary>
    void ResetConnection(bool rollback)
    {
        if (rollback && tx != null) { tx.Rollback(); tx = null; tranCount = 0; }
        noCount = false;
        identityInsert = null;
        if (curDb != loginDb) UseDb(loginDb);
        pendingReset = true;
    }
    bool pendingReset;
    static readonly bool Trace = Environment.GetEnvironmentVariable("STANDIN_TRACE") == "1";
    string lastPgSql;

    TokenWriter NewResponse()
    {
        var w = new TokenWriter();
        if (pendingReset) { w.EnvChange(18, new byte[] { 0 }, new byte[] { 0 }); pendingReset = false; }
        return w;
    }

    // ---- requests ----

    static int SkipAllHeaders(byte[] d) => d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;

    void Batch(byte[] d)
    {
        int p = SkipAllHeaders(d);
        string sql = Encoding.Unicode.GetString(d, p, d.Length - p);
        var w = NewResponse();
        bool ok = Execute(sql, new List<Param>(), w, 0xFD);
        w.Done(ok ? 0 : TokenWriter.DoneError, 0, 0);
        Send(w);
    }

    void TransactionRequest(byte[] d)
    {
        int p = SkipAllHeaders(d);
        int request = BitConverter.ToUInt16(d, p);
        var w = NewResponse();
        // Request 9, a save point, gets a success reply but makes no savepoint, unlike SQL Server.
        if (request == 5) BeginTran(w);
        else if (request == 7) EndTran(w, true);
        else if (request == 8) EndTran(w, false);
        else if (request == 9) { }
        else
        {
            w.Message(0xAA, 8509, 16, "Distributed transactions are not supported by the stand-in.", "STANDIN");
            w.Done(TokenWriter.DoneError, 0, 0);
            Send(w);
            return;
        }
        w.Done(0, 0, 0);
        Send(w);
    }

    void BeginTran(TokenWriter w)
    {
        if (tx == null)
        {
            tx = pg.BeginTransaction();
            txId++;
            w.EnvChange(8, TokenWriter.BBytes(BitConverter.GetBytes(txId)), new byte[] { 0 });
        }
        tranCount++;
    }

    void EndTran(TokenWriter w, bool commit)
    {
        if (tx == null) return;
        if (commit && tranCount > 1) { tranCount--; return; }
        if (commit) tx.Commit(); else tx.Rollback();
        tx.Dispose();
        tx = null;
        tranCount = 0;
        w.EnvChange(commit ? 9 : 10, new byte[] { 0 }, TokenWriter.BBytes(BitConverter.GetBytes(txId)));
    }

    void Rpc(byte[] d)
    {
        int p = SkipAllHeaders(d);
        var w = NewResponse();
        int nameLen = BitConverter.ToUInt16(d, p); p += 2;
        string proc;
        if (nameLen == 0xFFFF) { int id = BitConverter.ToUInt16(d, p); p += 2; proc = id == 10 ? "sp_executesql" : "#" + id; }
        else { proc = Encoding.Unicode.GetString(d, p, nameLen * 2); p += nameLen * 2; }
        p += 2;   // option flags
        var args = new List<Param>();
        while (p < d.Length && d[p] != 0xFF && d[p] != 0x80)
        {
            int n = d[p++];
            string name = Encoding.Unicode.GetString(d, p, n * 2); p += n * 2;
            p++;   // status flags
            args.Add(TdsValues.ReadParam(d, ref p, name));
        }
        bool ok;
        // Only sp_executesql runs; every stored procedure, and the other system procedures sent by
        // id, get error 2812 here. Its second argument, the parameter declarations, is skipped, so
        // parameter types come from the values as sent rather than from the declared types.
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0)
            ok = Execute((string)args[0].Value, args.Skip(2).ToList(), w, 0xFF);
        else
        {
            w.Message(0xAA, 2812, 16, "Could not find stored procedure '" + proc + "'.", "STANDIN");
            ok = false;
        }
        w.B(0x79); w.I32(ok ? 0 : -6);
        w.Done(ok ? 0 : TokenWriter.DoneError, 0, 0, 0xFE);
        Send(w);
    }

    // ---- execution ----

    /// <summary>Runs a T-SQL batch; false when a statement failed (its ERROR token is written).</summary>
    bool Execute(string sql, List<Param> ps, TokenWriter w, int doneToken)
    {
        if (Trace) Console.WriteLine("[" + spid + "] " + sql + (ps.Count > 0 ? "  -- " + string.Join(", ", ps.Select(p => p.Name + "=" + p.Value)) : ""));
        try
        {
            var stmts = TSql.Parse(sql);
            foreach (var s in stmts) Run(s, ps, w, doneToken);
            return true;
        }
        catch (Exception e)
        {
            int number = e is SqlError se ? se.Number : e is PostgresException pe ? ErrorNumber(pe.SqlState) : 50000;
            string msg = e is PostgresException pe2 ? pe2.MessageText : e.Message;
            msg = System.Text.RegularExpressions.Regex.Replace(msg, "^schema \"(.*)\" already exists$", "Database '$1' already exists. Choose a different database name.");
            msg = System.Text.RegularExpressions.Regex.Replace(msg, "^schema \"(.*)\" does not exist$", "Database '$1' does not exist. Make sure that the name is entered correctly.");
            // Each error goes out with severity 16 and state 1, and unmapped PostgreSQL errors go
            // out as 50000, whereas SQL Server sends each error's own severity, such as 14 for
            // 2627 and 15 for 102.
            w.Message(0xAA, number, 16, msg, "STANDIN");
            Console.WriteLine("error " + number + ": " + msg + " in: " + sql + (lastPgSql != null ? "\n  as: " + lastPgSql : ""));
            return false;
        }
        finally
        {
            foreach (string tv in tableVars)
                try { Pg("DROP TABLE IF EXISTS " + tv); } catch (Exception) { }
            tableVars.Clear();
        }
    }

    static int ErrorNumber(string state) => state switch
    {
        "23505" => 2627, "23503" => 547, "23502" => 515, "42P01" => 208, "42703" => 207, "42601" => 102,
        "22P02" => 245, "22007" => 241, "22008" => 242, "22012" => 8134, "42P06" => 1801, "3F000" => 911,
        "42883" => 195, "42804" => 206, "22001" => 8152, "42P07" => 2714, "42701" => 2705, _ => 50000
    };

    void Run(TSql.Stmt s, List<Param> ps, TokenWriter w, int doneToken)
    {
        if (s.Cond != null)
        {
            var condPs = new List<Param>();
            string cond = TSql.Rewrite(s.Cond, this, ps, condPs);
            object v = Scalar("SELECT CASE WHEN " + cond + " THEN 1 ELSE 0 END", condPs);
            foreach (var c in Convert.ToInt32(v) == 1 ? s.Then : s.Else) Run(c, ps, w, doneToken);
            return;
        }
        if (s.Block != null) { foreach (var c in s.Block) Run(c, ps, w, doneToken); return; }

        var t = s.Toks;
        string k0 = t[0].Up, k1 = t.Count > 1 ? t[1].Up : "";
        switch (k0)
        {
            case "USE":
                string db = t[1].Text;
                if (Scalar("SELECT count(*) FROM pg_namespace WHERE nspname = lower($1)", new List<Param> { new Param { Name = "@db", Value = db, Type = NpgsqlDbType.Text } }) is long c && c == 0)
                    throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
                w.EnvChange(1, TokenWriter.BStr(db), TokenWriter.BStr(curDb));
                UseDb(db);
                // SQL Server also sends informational message 5701 on a change of database; this
                // stub sends only the ENVCHANGE.
                w.Done(TokenWriter.DoneMore, 0, 0, doneToken);
                return;
            case "SET":
                // SET options other than NOCOUNT and IDENTITY_INSERT, such as DATEFORMAT or
                // XACT_ABORT, are accepted and do nothing, where SQL Server applies them.
                if (k1 == "NOCOUNT") noCount = t.Count > 2 && t[2].Up == "ON";
                else if (k1 == "IDENTITY_INSERT" && t.Count > 3)
                {
                    identityInsert = TSql.Rewrite(t.GetRange(2, t.Count - 3), this, null, null).Replace("'", "''");
                    Pg("SELECT mssql_identity_sync('" + identityInsert + "')");
                    if (t[t.Count - 1].Up == "OFF") identityInsert = null;
                }
                else if (t.Count > 1 && t[1].Kind == 'V') throw new SqlError(137, "Variables are not supported by the SQL Server stand-in.");
                return;
            // PRINT sends nothing, where SQL Server returns the text to the client as an INFO
            // message.
            case "PRINT":
                return;
            case "BEGIN":
                BeginTran(w);
                w.Done(TokenWriter.DoneMore, 0, 0, doneToken);
                return;
            case "COMMIT":
            case "ROLLBACK":
                if (tx == null) throw new SqlError(3902, "The " + k0 + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                EndTran(w, k0 == "COMMIT");
                w.Done(TokenWriter.DoneMore, 0, 0, doneToken);
                return;
            // ALTER DATABASE succeeds without changing anything.
            case "ALTER" when k1 == "DATABASE":
                w.Done(TokenWriter.DoneMore, 0, 0, doneToken);
                return;
            case "BACKUP" or "RESTORE" when k1 == "DATABASE":
                BackupRestore(k0 == "BACKUP", t, ps);
                w.Done(TokenWriter.DoneMore, 0, 0, doneToken);
                return;
        }
        var used = new List<Param>();
        string sql = TSql.Rewrite(t, this, ps, used);
        TSql.RememberNames(t, pg, tx);
        Query(sql, used, w, doneToken, k0, TSql.NamesOf(t));
        // Explicit ids: the identity goes on past them at once, as in SQL Server.
        if (k0 == "INSERT" && identityInsert != null) Pg("SELECT mssql_identity_sync('" + identityInsert + "')");
    }

    /// <summary>BACKUP DATABASE db TO DISK = file [WITH INIT] writes the database (its schema: tables and data)
    /// into the file with pg_dump; RESTORE DATABASE db FROM DISK = file [WITH REPLACE] drops the schema and
    /// puts it back from the file with psql, in one transaction. The file is a path of the server's disk
    /// (Program.DiskPath).</summary>
    void BackupRestore(bool backup, List<TSql.Tok> t, List<Param> ps)
    {
        string db = t[2].Text;
        var f = t[t.FindIndex(x => x.Is("=")) + 1];
        string file = f.Kind == 'V' ? ps.First(p => p.Name.Equals(f.Text, StringComparison.OrdinalIgnoreCase)).Value.ToString()
            : f.Text.Substring(1, f.Text.Length - 2).Replace("''", "'");
        string path = Program.DiskPath(file);
        if (backup && Scalar("SELECT count(*) FROM pg_namespace WHERE nspname = lower($1)", new List<Param> { new Param { Value = db, Type = NpgsqlDbType.Text } }) is long n && n == 0)
            throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
        if (!backup && !File.Exists(path))
            throw new SqlError(3201, "Cannot open backup device '" + file + "'. Operating system error 2(The system cannot find the file specified.).");
        if (backup) Directory.CreateDirectory(Path.GetDirectoryName(path));
        var csb = new NpgsqlConnectionStringBuilder(Program.PgConnString);
        var psi = new System.Diagnostics.ProcessStartInfo(Path.Combine(Program.PgBin, backup ? "pg_dump" : "psql")) { RedirectStandardError = true };
        foreach (string a in new[] { "-h", csb.Host, "-p", csb.Port.ToString(), "-U", csb.Username, "-d", csb.Database })
            psi.ArgumentList.Add(a);
        foreach (string a in backup ? new[] { "-f", path, "-n", TSql.Ident(db), "--strict-names" }
            : new[] { "-X", "-q", "-o", "/dev/null", "-v", "ON_ERROR_STOP=1", "--single-transaction", "-c", "DROP SCHEMA IF EXISTS " + TSql.Ident(db) + " CASCADE", "-f", path })
            psi.ArgumentList.Add(a);
        using var proc = System.Diagnostics.Process.Start(psi);
        string err = proc.StandardError.ReadToEnd();
        proc.WaitForExit();
        if (proc.ExitCode != 0)
            throw new SqlError(3013, (backup ? "BACKUP" : "RESTORE") + " DATABASE is terminating abnormally. " + err.Trim());
    }

    public string TableVar(string name, bool declare)
    {
        string tv = "tv_" + name.TrimStart('@').ToLowerInvariant();
        if (declare)
        {
            Pg("DROP TABLE IF EXISTS " + tv);
            tableVars.Add(tv);
        }
        return tableVars.Contains(tv) ? tv : null;
    }

    public long LastRowCount => lastRowCount;
    public int TranCount => tranCount;

    object Scalar(string sql, List<Param> ps)
    {
        object result = null;
        WithRetry(sql, ps, cmd => { result = cmd.ExecuteScalar(); });
        return result;
    }

    /// <summary>Runs one statement in PostgreSQL; mends the SQL Server conversions PostgreSQL refuses
    /// (isnull/case of mixed types, '' as a number or date) from the error position and tries again.</summary>
    void WithRetry(string sql, List<Param> ps, Action<NpgsqlCommand> run)
    {
        for (int attempt = 0; ; attempt++)
        {
            lastPgSql = sql;
            using var cmd = new NpgsqlCommand(sql, pg, tx);
            foreach (var p in ps)
                cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = p.Type, Value = p.Value ?? DBNull.Value });
            if (tx != null) Pg("SAVEPOINT standin");
            try
            {
                run(cmd);
                if (tx != null) Pg("RELEASE SAVEPOINT standin");
                return;
            }
            catch (PostgresException e)
            {
                if (tx != null) Pg("ROLLBACK TO SAVEPOINT standin");
                if (attempt >= 20) throw;
                string mended = TSql.Mend(sql, e);
                if (mended != null) { sql = mended; continue; }
                if (!EmptyParams(sql, ps, e)) throw;
            }
        }
    }

    /// <summary>'' parameters where PostgreSQL wants a number or a date: SQL Server reads them as 0 and
    /// 1900-01-01. PostgreSQL's own types of the parameters tell which.</summary>
    bool EmptyParams(string sql, List<Param> ps, PostgresException e)
    {
        if (!e.MessageText.StartsWith("invalid input syntax for type") || !ps.Any(p => p.Value is string v && v == "")) return false;
        Pg("PREPARE standin_p AS " + sql);
        string[] types;
        using (var cmd = new NpgsqlCommand("SELECT parameter_types::text[] FROM pg_prepared_statements WHERE name = 'standin_p'", pg, tx))
            types = (string[])cmd.ExecuteScalar();
        Pg("DEALLOCATE standin_p");
        bool changed = false;
        for (int i = 0; i < ps.Count && i < types.Length; i++)
        {
            if (!(ps[i].Value is string v && v == "")) continue;
            string t = types[i];
            string value = t.StartsWith("timestamp") || t == "date" ? "1900-01-01" : t is "text" or "citext" or "unknown" or "character varying" ? null : "0";
            if (value != null) { ps[i].Value = value; changed = true; }
        }
        return changed;
    }

    void Query(string sql, List<Param> ps, TokenWriter w, int doneToken, string verb, Dictionary<string, string> names)
    {
        int curCmd = verb switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, "MERGE" => 0x117, _ => 0 };
        WithRetry(sql, ps, cmd =>
        {
            var part = new TokenWriter();
            using var reader = cmd.ExecuteReader();
            if (reader.FieldCount > 0)
            {
                long rows = TdsValues.WriteResult(reader, part, names);
                lastRowCount = rows;
                part.Done(TokenWriter.DoneMore | (noCount ? 0 : TokenWriter.DoneCount) | (tx != null ? TokenWriter.DoneInXact : 0), 0xC1, rows, doneToken);
            }
            else
            {
                reader.Close();
                long n = Math.Max(0, reader.RecordsAffected);
                lastRowCount = n;
                bool count = !noCount && reader.RecordsAffected >= 0 && curCmd != 0;
                part.Done(TokenWriter.DoneMore | (count ? TokenWriter.DoneCount : 0) | (tx != null ? TokenWriter.DoneInXact : 0), curCmd, n, doneToken);
            }
            w.Bytes(part.Ms.ToArray());
        });
    }
}
