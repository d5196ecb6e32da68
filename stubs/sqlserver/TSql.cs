// T-SQL to PostgreSQL for the SQL Server stand-in: a token rewriter (no full parser) for the forms
// that the program and EF Core 3.1's SQL Server provider send.
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

static class TSql
{
    public class Tok
    {
        public char Kind;     // W word, Q [quoted] name, S 'string', N number, V @variable, O operator, R rewritten text
        public string Text;
        public string Up => Kind == 'W' || Kind == 'Q' ? Text.ToUpperInvariant() : Text;
        public bool Is(string s) => (Kind == 'W' || Kind == 'O') && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
        public override string ToString() => Text;
    }

    static Tok R(string text) => new Tok { Kind = 'R', Text = text };

    public class Stmt
    {
        public List<Tok> Toks;
        public List<Tok> Cond;
        public List<Stmt> Then, Else, Block;
    }

    // ---- lexer ----

    public static List<Tok> Lex(string s)
    {
        var toks = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
            int st = i;
            if (c == '\'')
            {
                i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i += 2; else break; } else i++; }
                i++;
                toks.Add(new Tok { Kind = 'S', Text = s.Substring(st, Math.Min(i, n) - st) });
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                i++;
                while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; } else break; } else sb.Append(s[i++]); }
                i++;
                toks.Add(new Tok { Kind = 'Q', Text = sb.ToString() });
            }
            else if (c == '@')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                toks.Add(new Tok { Kind = 'V', Text = s.Substring(st, i - st) });
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                toks.Add(new Tok { Kind = 'N', Text = s.Substring(st, i - st) });
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                toks.Add(new Tok { Kind = 'W', Text = s.Substring(st, i - st) });
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                int len = two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "::" or "||" ? 2 : 1;
                toks.Add(new Tok { Kind = 'O', Text = s.Substring(i, len) });
                i += len;
            }
        }
        return toks;
    }

    // ---- statements ----

    static readonly HashSet<string> StartWords = new HashSet<string> {
        "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "CREATE", "ALTER", "DROP", "TRUNCATE", "DECLARE", "SET", "USE",
        "IF", "BEGIN", "COMMIT", "ROLLBACK", "EXEC", "EXECUTE", "PRINT", "WHILE", "RETURN", "SAVE" };

    public static List<Stmt> Parse(string sql)
    {
        var toks = Lex(sql);
        var list = new List<Stmt>();
        int i = 0;
        while (i < toks.Count)
        {
            var s = ParseOne(toks, ref i);
            if (s != null) list.Add(s);
        }
        return list;
    }

    static bool IsBlockBegin(List<Tok> t, int i) =>
        t[i].Is("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION") || t[i + 1].Is("DISTRIBUTED")));

    static Stmt ParseOne(List<Tok> t, ref int i)
    {
        while (i < t.Count && t[i].Is(";")) i++;
        if (i >= t.Count) return null;
        if (t[i].Is("IF"))
        {
            int j = ++i, depth = 0;
            while (j < t.Count && !(depth == 0 && t[j].Kind == 'W' && StartWords.Contains(t[j].Up)))
            {
                if (t[j].Is("(")) depth++; else if (t[j].Is(")")) depth--;
                j++;
            }
            var s = new Stmt { Cond = t.GetRange(i, j - i), Then = new List<Stmt>(), Else = new List<Stmt>() };
            i = j;
            var body = ParseOne(t, ref i);
            if (body != null) s.Then.Add(body);
            while (i < t.Count && t[i].Is(";")) i++;
            if (i < t.Count && t[i].Is("ELSE"))
            {
                i++;
                var other = ParseOne(t, ref i);
                if (other != null) s.Else.Add(other);
            }
            return s;
        }
        if (IsBlockBegin(t, i))
        {
            i++;
            var block = new List<Stmt>();
            while (i < t.Count && !t[i].Is("END"))
            {
                var s = ParseOne(t, ref i);
                if (s != null) block.Add(s);
                while (i < t.Count && t[i].Is(";")) i++;
            }
            i++;
            return new Stmt { Block = block };
        }
        int start = i;
        string k0 = t[i].Up, k1 = i + 1 < t.Count ? t[i + 1].Up : "";
        int k = i + 1, d = 0, caseDepth = 0, selects = 0;
        bool values = false, set = false;
        for (; k < t.Count; k++)
        {
            var x = t[k];
            if (x.Is("(")) { d++; continue; }
            if (x.Is(")")) { d--; continue; }
            if (d != 0) continue;
            if (x.Is(";")) break;
            if (x.Kind != 'W') continue;
            string u = x.Up, prev = t[k - 1].Up, next = k + 1 < t.Count ? t[k + 1].Up : "";
            if (u == "CASE") { caseDepth++; continue; }
            if (u == "END") { if (caseDepth > 0) { caseDepth--; continue; } break; }
            if (u == "ELSE" && caseDepth == 0) break;
            if (u == "VALUES") values = true;
            if (!StartWords.Contains(u) || t[k - 1].Is(".")) continue;
            bool goesOn =
                (k0 == "CREATE" && k1 is "VIEW" or "PROCEDURE" or "PROC" or "FUNCTION" or "TRIGGER")
                || (u == "SELECT" && prev is "UNION" or "ALL" or "EXCEPT" or "INTERSECT")
                || (k0 == "INSERT" && u is "SELECT" or "EXEC" or "EXECUTE" && !values && selects++ == 0)
                || (k0 == "UPDATE" && u == "SET" && !set)
                || (k0 == "MERGE" && u is "INSERT" or "UPDATE" or "DELETE" or "SET")
                || (k0 == "ALTER" && (u == "SET" || (u is "ALTER" or "DROP" && next is "COLUMN" or "CONSTRAINT")))
                || (prev == "ON" && u is "DELETE" or "UPDATE");
            if (k0 == "WITH" && u is "SELECT" or "INSERT" or "UPDATE" or "DELETE") { k0 = u; goesOn = true; }
            if (u == "SET") set = true;
            if (!goesOn) break;
        }
        var stmt = new Stmt { Toks = t.GetRange(start, k - start) };
        i = k < t.Count && t[k].Is(";") ? k + 1 : k;
        return stmt;
    }

    // ---- helpers ----

    static int Close(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].Is("(")) d++;
            else if (t[i].Is(")") && --d == 0) return i;
        }
        return t.Count - 1;
    }

    /// <summary>Ranges [start, end) of the comma-separated parts between from and to (exclusive).</summary>
    static List<(int s, int e)> Split(List<Tok> t, int from, int to)
    {
        var parts = new List<(int, int)>();
        int d = 0, s = from;
        for (int i = from; i < to; i++)
        {
            if (t[i].Is("(")) d++;
            else if (t[i].Is(")")) d--;
            else if (d == 0 && t[i].Is(",")) { parts.Add((s, i)); s = i + 1; }
        }
        if (to > s) parts.Add((s, to));
        return parts;
    }

    /// <summary>A database is a schema; its comment keeps the name as spelt.</summary>
    public static string CreateSchema(string db, bool ifNotExists) =>
        "CREATE SCHEMA " + (ifNotExists ? "IF NOT EXISTS " : "") + Ident(db) + "; COMMENT ON SCHEMA " + Ident(db) + " IS '" + db.Replace("'", "''") + "'";

    public static string Ident(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

    static string Join(IEnumerable<Tok> toks)
    {
        var sb = new StringBuilder();
        string prev = null;
        foreach (var t in toks)
        {
            string s = t.Kind == 'Q' ? Ident(t.Text) : t.Text;
            if (prev != null && !(s is "." or "," or ")" || prev.EndsWith("(") || prev == ".")) sb.Append(' ');
            sb.Append(s);
            prev = s;
        }
        return sb.ToString();
    }

    static string Text(List<Tok> t, int s, int e) => Join(t.GetRange(s, e - s));

    static bool IsName(Tok t) => t.Kind == 'W' || t.Kind == 'Q';

    static string MapType(string word, string args, bool cast)
    {
        switch (word.ToLowerInvariant())
        {
            case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": case "sysname": case "xml": case "character":
                // Every character type becomes citext and its length is dropped. Values longer
                // than the declared nvarchar(n) are therefore stored whole, where SQL Server
                // rejects them as truncated. citext also compares case-insensitively whatever a
                // column's collation would be.
                return "citext";
            // datetimeoffset maps to timestamp without time zone, so the offset is lost, unlike
            // SQL Server, which stores it with the value.
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return "timestamp";
            case "bit": return "boolean";
            case "tinyint": return "smallint";
            case "money": return "numeric(19,4)";
            case "smallmoney": return "numeric(10,4)";
            // With cast true and no arguments, CAST(1.5 AS decimal) stays 1.5 here, while SQL
            // Server's default decimal(18,0) rounds it to 2. Column definitions still get (18,0).
            case "decimal": case "numeric": return "numeric" + (args ?? (cast ? "" : "(18,0)"));
            case "float": return "double precision";
            // rowversion and timestamp become plain bytea, so no value is generated on insert or
            // update, unlike SQL Server, which fills the column and bumps it on every change.
            case "image": case "varbinary": case "binary": case "timestamp": case "rowversion": return "bytea";
            case "uniqueidentifier": return "uuid";
            default: return word + (args ?? "");
        }
    }

    /// <summary>Reads a type (name and optional "(...)") at i; returns the index after it.</summary>
    static int ReadType(List<Tok> t, int i, out string word, out string args)
    {
        word = t[i].Text;
        args = null;
        int j = i + 1;
        if (j < t.Count && t[j].Is("("))
        {
            int c = Close(t, j);
            args = Text(t, j, c + 1).Replace(" ", "");
            j = c + 1;
        }
        if (word.Equals("double", StringComparison.OrdinalIgnoreCase) && j < t.Count && t[j].Is("precision")) j++;
        return j;
    }

    // ---- rewriting ----


    /// <summary>Rewrites one T-SQL statement for PostgreSQL. Parameters (@name) found in ps become $n, in the order of used.</summary>
    public static string Rewrite(List<Tok> input, Session session, List<Param> ps, List<Param> used)
    {
        var t = new List<Tok>(input);
        string k0 = t[0].Up, k1 = t.Count > 1 ? t[1].Up : "";

        if (k0 == "CREATE" && k1 == "DATABASE") return CreateSchema(t[2].Text, false);
        if (k0 == "DROP" && k1 == "DATABASE") return "DROP SCHEMA " + Ident(t[2].Text) + " CASCADE";
        if (k0 == "CREATE" && k1 == "TABLE") t = Columns(t, t.FindIndex(x => x.Is("(")), false);
        if (k0 == "DECLARE" && t.Count > 2 && t[1].Kind == 'V' && t[2].Is("TABLE"))
        {
            string tv = session.TableVar(t[1].Text, true);
            t = Columns(t, 3, false);
            t.RemoveRange(0, 3);
            t.InsertRange(0, new[] { R("CREATE TEMP TABLE " + tv) });
        }
        if (k0 == "ALTER" && k1 == "TABLE") t = AlterTable(t);
        if (k0 is "CREATE" or "DROP" && t.FindIndex(x => x.Is("INDEX")) is int ix && ix > 0 && ix < 4) t = Index(t, ix);
        if (k0 == "MERGE") t = Merge(t);

        Functions(t);
        Top(t);
        OrderBy(t);
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].Kind != 'V') continue;
            string v = t[i].Text.ToUpperInvariant();
            // @@ROWCOUNT and @@TRANCOUNT become literals taken from the session when the statement
            // is rewritten. SQL Server instead reads them as the statement runs.
            if (v == "@@ROWCOUNT") t[i] = R(session.LastRowCount.ToString());
            else if (v == "@@IDENTITY") t[i] = R("scope_identity()");
            else if (v == "@@TRANCOUNT") t[i] = R(session.TranCount.ToString());
            else if (v == "@@ERROR") t[i] = R("0");
            else if (v == "@@VERSION") t[i] = R("'Microsoft SQL Server stand-in (PostgreSQL)'");
            else if (session.TableVar(t[i].Text, false) is string tv) t[i] = R(tv);
            else if (ps != null && ps.FindIndex(p => p.Name.Equals(t[i].Text, StringComparison.OrdinalIgnoreCase)) is int pi && pi >= 0)
            {
                int u = used.IndexOf(ps[pi]);
                if (u < 0) { used.Add(ps[pi]); u = used.Count - 1; }
                t[i] = R("$" + (u + 1));
            }
        }
        Names(t);
        return Join(t);
    }

    static readonly HashSet<string> PgReserved = new HashSet<string> {
        "user", "limit", "offset", "do", "only", "analyse", "analyze", "array", "both", "leading", "trailing", "placing",
        "returning", "symmetric", "window", "lateral", "verbose", "freeze", "ilike", "isnull", "notnull", "similar",
        "variadic", "end", "order", "group", "check", "column", "default", "desc", "asc", "table", "to", "from", "fetch" };
    // PostgreSQL keywords that a T-SQL name or a column alias without AS may be: quoted
    static readonly HashSet<string> Labels = new HashSet<string> {
        "day", "month", "year", "hour", "minute", "second", "limit", "do", "analyse", "analyze", "both", "leading",
        "trailing", "placing", "symmetric", "asymmetric", "lateral", "verbose", "variadic", "freeze", "similar" };
    static readonly Dictionary<string, string> CatalogFunctions = new Dictionary<string, string> {
        ["SYS.TABLES"] = "mssql_sys_tables", ["SYS.OBJECTS"] = "mssql_sys_objects", ["SYS.COLUMNS"] = "mssql_sys_columns", ["SYS.EXTENDED_PROPERTIES"] = "mssql_sys_extended_properties",
        ["SYS.DATABASES"] = "mssql_sys_databases", ["SYS.SYSDATABASES"] = "mssql_sys_databases",
        ["INFORMATION_SCHEMA.TABLES"] = "mssql_is_tables", ["INFORMATION_SCHEMA.COLUMNS"] = "mssql_is_columns" };

    /// <summary>Db.dbo.Table, Db..Table, dbo.Table, [names]: databases are schemas, dbo goes.</summary>
    static void Names(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!IsName(t[i]) || (i + 1 < t.Count && t[i + 1].Is("(") && t[i].Kind == 'W')) continue;
            var parts = new List<Tok> { t[i] };
            int j = i + 1;
            while (j + 1 < t.Count && t[j].Is("."))
            {
                if (IsName(t[j + 1])) { parts.Add(t[j + 1]); j += 2; }
                else if (t[j + 1].Is(".") && j + 2 < t.Count && IsName(t[j + 2])) { parts.Add(null); j++; }
                else break;
            }
            if (parts.Count == 1 && t[i].Kind == 'W')
            {
                if (Labels.Contains(t[i].Text.ToLowerInvariant())) t[i] = R(Ident(t[i].Text));
                continue;
            }
            string db = null;
            var rest = parts;
            if (parts.Count >= 3 && (parts[1] == null || parts[1].Up == "DBO")) { db = parts[0].Text; rest = parts.GetRange(2, parts.Count - 2); }
            else if (parts.Count >= 2 && parts[0].Up == "DBO") rest = parts.GetRange(1, parts.Count - 1);
            else if (parts.Count == 3 && parts[1].Up is "SYS" or "INFORMATION_SCHEMA") { db = parts[0].Text; rest = parts.GetRange(1, 2); }
            string text;
            if (rest.Count == 2 && CatalogFunctions.TryGetValue(rest[0].Up + "." + rest[1].Up, out string fn))
                text = fn + "(" + (fn == "mssql_sys_databases" ? "" : db != null ? "'" + db.ToLowerInvariant() + "'" : "current_schema()") + ")";
            else
                text = (db != null ? Ident(db) + "." : "") + string.Join(".", rest.Select(p =>
                    p.Kind == 'Q' || PgReserved.Contains(p.Text.ToLowerInvariant()) ? Ident(p.Text) : p.Text));
            t.RemoveRange(i, j - i);
            t.Insert(i, R(text));
        }
    }

    /// <summary>isnull, convert, cast, dateadd/datediff/datename/datepart; innermost first.</summary>
    static void Functions(List<Tok> t)
    {
        for (int i = t.Count - 2; i >= 0; i--)
        {
            if (t[i].Kind != 'W' || !t[i + 1].Is("(") || (i > 0 && t[i - 1].Is("."))) continue;
            string u = t[i].Up;
            int close = Close(t, i + 1);
            var args = Split(t, i + 2, close);
            switch (u)
            {
                case "ISNULL":
                    t[i] = R("coalesce");
                    break;
                case "CONVERT" when args.Count >= 2:
                    {
                        ReadType(t, args[0].s, out string word, out string targs);
                        string w = word.ToLowerInvariant();
                        var exprToks = t.GetRange(args[1].s, args[1].e - args[1].s);
                        Names(exprToks);
                        string expr = Join(exprToks);
                        string style = args.Count > 2 ? Text(t, args[2].s, args[2].e) : "NULL";
                        string repl;
                        if (w is "varchar" or "nvarchar" or "char" or "nchar")
                        {
                            string len = targs == null ? "30" : targs.Trim('(', ')');
                            repl = "mssql_str(" + expr + ", " + style + ")";
                            if (!len.Equals("max", StringComparison.OrdinalIgnoreCase)) repl = "left(" + repl + ", " + len + ")";
                        }
                        else if (w == "date") repl = "mssql_date(" + expr + ", " + style + ")";
                        else if (w is "datetime" or "smalldatetime" or "datetime2") repl = "mssql_ts(" + expr + ", " + style + ")";
                        else repl = "CAST(" + expr + " AS " + MapType(word, targs, true) + ")";
                        t.RemoveRange(i, close - i + 1);
                        t.Insert(i, R(repl));
                        break;
                    }
                case "CAST":
                    {
                        int a = t.FindIndex(i + 2, close - i - 2, x => x.Is("AS"));
                        if (a < 0 || !IsName(t[a + 1])) break;
                        int end = ReadType(t, a + 1, out string word, out string targs);
                        t.RemoveRange(a + 1, end - a - 1);
                        t.Insert(a + 1, R(MapType(word, targs, true)));
                        break;
                    }
                case "DATEADD": case "DATEDIFF": case "DATENAME": case "DATEPART":
                    if (args.Count > 0 && args[0].e - args[0].s == 1 && t[args[0].s].Kind == 'W')
                        t[args[0].s] = R("'" + t[args[0].s].Text.ToLowerInvariant() + "'");
                    break;
            }
        }
    }

    /// <summary>SELECT TOP n / TOP (n) becomes LIMIT n at the end of that select.</summary>
    static void Top(List<Tok> t)
    {
        for (int i = 1; i < t.Count - 1; i++)
        {
            if (!t[i].Is("TOP")) continue;
            bool afterSelect = t[i - 1].Is("SELECT") || (i > 1 && t[i - 2].Is("SELECT") && (t[i - 1].Is("DISTINCT") || t[i - 1].Is("ALL")));
            if (!afterSelect) continue;
            int end;
            string n;
            if (t[i + 1].Is("(")) { end = Close(t, i + 1); n = Text(t, i + 2, end); }
            else { end = i + 1; n = t[i + 1].Text; }
            t.RemoveRange(i, end - i + 1);
            // PERCENT is dropped, so TOP 10 PERCENT limits the result to 10 rows rather than to a
            // tenth of the rows as in SQL Server.
            if (i < t.Count && t[i].Is("PERCENT")) t.RemoveAt(i);
            int d = 0, j = i;
            for (; j < t.Count; j++)
            {
                if (t[j].Is("(")) d++;
                else if (t[j].Is(")") && --d < 0) break;
                else if (d == 0 && t[j].Is(";")) break;
            }
            t.Insert(j, R("LIMIT " + n));
        }
    }

    /// <summary>ORDER BY keys sort NULL as SQL Server does: first when ascending, last when descending.</summary>
    static void OrderBy(List<Tok> t)
    {
        for (int i = t.Count - 2; i >= 0; i--)
        {
            if (!t[i].Is("ORDER") || !t[i + 1].Is("BY")) continue;
            int d = 0, j = i + 2;
            for (; j < t.Count; j++)
            {
                if (t[j].Is("(")) d++;
                else if (t[j].Is(")") && --d < 0) break;
                else if (d == 0 && (t[j].Is(";") || t[j].Kind == 'R' && t[j].Text.StartsWith("LIMIT") || t[j].Is("OFFSET") || t[j].Is("FOR")
                    || t[j].Is("UNION") || t[j].Is("EXCEPT") || t[j].Is("INTERSECT") || t[j].Is("OPTION"))) break;
            }
            var keys = Split(t, i + 2, j);
            for (int k = keys.Count - 1; k >= 0; k--)
            {
                int e = keys[k].e;
                if (t.GetRange(keys[k].s, e - keys[k].s).Exists(x => x.Is("NULLS"))) continue;
                t.Insert(e, R(t[e - 1].Is("DESC") ? "NULLS LAST" : "NULLS FIRST"));
            }
        }
    }

    /// <summary>Column definitions in the parentheses at open (CREATE TABLE, DECLARE @t TABLE): PostgreSQL types,
    /// IDENTITY as identity column, no CLUSTERED, ON [PRIMARY], WITH (...).</summary>
    static List<Tok> Columns(List<Tok> t, int open, bool alter)
    {
        int close = alter ? t.Count : Close(t, open);
        var outp = t.GetRange(0, alter ? open : open + 1);
        var defs = Split(t, alter ? open : open + 1, close);
        for (int n = 0; n < defs.Count; n++)
        {
            if (n > 0) outp.Add(R(alter ? ", ADD" : ","));
            outp.AddRange(ColumnDef(t, defs[n].s, defs[n].e));
        }
        if (!alter) outp.Add(R(")"));
        return outp;
    }

    static List<Tok> ColumnDef(List<Tok> t, int s, int e)
    {
        var o = new List<Tok>();
        int i = s;
        bool constraint = t[s].Up is "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "FOREIGN" or "CHECK" or "INDEX";
        if (!constraint && i + 1 < e && IsName(t[i + 1]))
        {
            o.Add(t[i]);
            i = ReadType(t, i + 1, out string word, out string args);
            o.Add(R(MapType(word, args, false)));
        }
        for (; i < e; i++)
        {
            string u = t[i].Kind == 'W' || t[i].Kind == 'Q' ? t[i].Up : "";
            if (u == "IDENTITY")
            {
                // The seed and increment in IDENTITY(seed, increment) are skipped, so the column
                // starts at PostgreSQL's default of 1 and steps by 1, whatever values SQL Server
                // would use.
                if (i + 1 < e && t[i + 1].Is("(")) i = Close(t, i + 1);
                o.Add(R("GENERATED BY DEFAULT AS IDENTITY"));
            }
            else if (u is "CLUSTERED" or "NONCLUSTERED" or "ROWGUIDCOL" || (t[i].Kind == 'W' && u is "ASC" or "DESC")) { }
            else if (u == "COLLATE") i++;
            else if (u == "WITH" && i + 1 < e && t[i + 1].Is("(")) i = Close(t, i + 1);
            else if (u == "ON" && i + 1 < e && t[i + 1].Up == "PRIMARY") i++;
            else o.Add(t[i]);
        }
        return o;
    }

    static List<Tok> AlterTable(List<Tok> t)
    {
        int add = t.FindIndex(x => x.Is("ADD"));
        int alter = t.FindIndex(2, x => x.Is("ALTER"));
        if (alter > 0 && alter + 2 < t.Count && t[alter + 1].Is("COLUMN"))
        {
            // ALTER COLUMN c type [NULL | NOT NULL]
            var o = t.GetRange(0, alter + 3);
            int end = ReadType(t, alter + 3, out string word, out string args);
            string type = MapType(word, args, false);
            o.Add(R("TYPE " + type + " USING " + Ident(t[alter + 2].Text) + "::" + type));
            return o;
        }
        if (add < 0) return t;
        // ADD CONSTRAINT name DEFAULT value FOR column
        int forAt = t.FindIndex(add, x => x.Is("FOR"));
        int def = t.FindIndex(add, x => x.Is("DEFAULT"));
        if (forAt > 0 && def > 0 && def < forAt)
        {
            var o = t.GetRange(0, add);
            o.Add(R("ALTER COLUMN"));
            o.Add(t[forAt + 1]);
            o.Add(R("SET DEFAULT"));
            o.AddRange(t.GetRange(def + 1, forAt - def - 1));
            return o;
        }
        return Columns(t, add + 1, true);
    }

    /// <summary>CREATE [UNIQUE] [NONCLUSTERED] INDEX name ON table (...) and DROP INDEX name ON table: an index
    /// name is per table in SQL Server and per schema in PostgreSQL, so the table's name joins it.</summary>
    static List<Tok> Index(List<Tok> t, int ix)
    {
        int on = t.FindIndex(ix, x => x.Is("ON"));
        if (on < 0) return t;
        int open = t.FindIndex(on, x => x.Is("("));
        int tableEnd = open < 0 ? t.Count : open;
        string name = Ident(t[ix + 1].Text + "_" + t[tableEnd - 1].Text);
        if (t[0].Is("DROP"))
        {
            var schema = tableEnd - on > 2 && t[on + 1].Up != "DBO" ? Ident(t[on + 1].Text) + "." : "";
            return new List<Tok> { R("DROP INDEX IF EXISTS " + schema + name) };
        }
        var o = t.GetRange(0, ix + 1).Where(x => !(x.Is("CLUSTERED") || x.Is("NONCLUSTERED"))).ToList();
        o.Add(R(name));
        o.AddRange(t.GetRange(on, tableEnd - on));
        int close = Close(t, open);
        o.AddRange(t.GetRange(open, close - open + 1));
        for (int i = close + 1; i < t.Count; i++)
        {
            if (t[i].Is("WITH") && i + 1 < t.Count && t[i + 1].Is("(")) i = Close(t, i + 1);
            else if (t[i].Is("ON")) i++;
            else o.Add(t[i]);
        }
        return o;
    }

    /// <summary>EF Core's batched insert: MERGE t USING (VALUES ...) AS i (...) ON 1=0 WHEN NOT MATCHED THEN
    /// INSERT (...) VALUES (...) OUTPUT INSERTED.x, i._Position [INTO @inserted] becomes a multi-row
    /// INSERT ... RETURNING inside a WITH.</summary>
    static List<Tok> Merge(List<Tok> t)
    {
        int i = 1;
        if (t[i].Is("INTO")) i++;
        int usingAt = t.FindIndex(i, x => x.Is("USING"));
        if (usingAt < 0 || !t[usingAt + 1].Is("(") || !t[usingAt + 2].Is("VALUES")) return t;
        var table = t.GetRange(i, usingAt - i);
        int srcClose = Close(t, usingAt + 1);
        var rows = new List<List<List<Tok>>>();
        foreach (var (rs, re) in Split(t, usingAt + 3, srcClose))
            rows.Add(Split(t, rs + 1, re - 1).Select(a => t.GetRange(a.s, a.e - a.s)).ToList());
        int k = srcClose + 1;
        if (t[k].Is("AS")) k++;
        string alias = t[k].Text.ToLowerInvariant();
        int colsClose = Close(t, k + 1);
        var cols = Split(t, k + 2, colsClose).Select(a => t[a.s].Text.ToLowerInvariant()).ToList();
        int ins = t.FindIndex(colsClose, x => x.Is("INSERT"));
        int icClose = Close(t, ins + 1);
        var icols = t.GetRange(ins + 1, icClose - ins);
        int vals = icClose + 1;
        int ivClose = Close(t, vals + 1);
        var ivals = Split(t, vals + 2, ivClose);
        int output = t.FindIndex(ivClose, x => x.Is("OUTPUT"));
        int into = output < 0 ? -1 : t.FindIndex(output, x => x.Is("INTO"));
        var outs = output < 0 ? new List<(int s, int e)>() : Split(t, output + 1, into < 0 ? t.Count : into);

        var o = new List<Tok> { R("WITH standin_ins AS (INSERT INTO") };
        o.AddRange(table);
        o.AddRange(icols);
        o.Add(R("VALUES"));
        for (int r = 0; r < rows.Count; r++)
        {
            o.Add(R(r == 0 ? "(" : ", ("));
            for (int v = 0; v < ivals.Count; v++)
            {
                if (v > 0) o.Add(R(","));
                var (vs, ve) = ivals[v];
                int col = ve - vs == 3 && t[vs].Text.ToLowerInvariant() == alias && t[vs + 1].Is(".") ? cols.IndexOf(t[vs + 2].Text.ToLowerInvariant()) : -1;
                o.AddRange(col >= 0 ? rows[r][col] : t.GetRange(vs, ve - vs));
            }
            o.Add(R(")"));
        }
        var returning = new List<string>();
        var select = new List<string>();
        foreach (var (os, oe) in outs)
        {
            if (oe - os == 3 && t[os].Is("INSERTED"))
            {
                string name = t[os + 2].Kind == 'Q' ? Ident(t[os + 2].Text) : t[os + 2].Text;
                returning.Add(name);
                select.Add(name);
            }
            else select.Add("(row_number() over ()) - 1");
        }
        o.Add(R(returning.Count > 0 ? "RETURNING " + string.Join(", ", returning) + ")" : ")"));
        if (into > 0) o.AddRange(new[] { R("INSERT INTO"), t[into + 1] });
        o.Add(R("SELECT " + (select.Count > 0 ? string.Join(", ", select) : "1") + " FROM standin_ins"));
        return o;
    }

    // ---- errors PostgreSQL raises where SQL Server converts ----

    public static string Mend(string sql, PostgresException e)
    {
        if (e.Position <= 0 || e.Position > sql.Length) return null;
        int pos = e.Position - 1;
        var m = Regex.Match(e.MessageText, "^(?:COALESCE|CASE) types (.+) and (.+) cannot be matched$");
        if (e.SqlState == "42804" && m.Success)
        {
            int end = ExprEnd(sql, pos);
            return sql.Substring(0, pos) + "(" + sql.Substring(pos, end - pos) + ")::" + m.Groups[1].Value + sql.Substring(end);
        }
        m = Regex.Match(e.MessageText, "^invalid input syntax for type ([a-z ]+): \"\"$");
        if (m.Success && sql.Substring(pos).StartsWith("''"))
        {
            string type = m.Groups[1].Value;
            string value = type.StartsWith("timestamp") || type == "date" ? "'1900-01-01'" : type == "boolean" ? "'0'" : "'0'";
            return sql.Substring(0, pos) + value + sql.Substring(pos + 2);
        }
        return null;
    }

    static int ExprEnd(string s, int i)
    {
        int d = 0;
        for (; i < s.Length; i++)
        {
            char c = s[i];
            if (c == '\'') { i++; while (i < s.Length && !(s[i] == '\'' && (i + 1 >= s.Length || s[i + 1] != '\''))) i += s[i] == '\'' ? 2 : 1; continue; }
            if (c == '(') d++;
            else if (c == ')') { if (d == 0) return i; d--; }
            else if (c == ',' && d == 0) return i;
            else if (d == 0 && char.IsWhiteSpace(c) && Regex.IsMatch(s.Substring(i), @"^\s+(when|else|end|then)\b", RegexOptions.IgnoreCase)) return i;
        }
        return s.Length;
    }

    // ---- names of result columns ----

    static readonly ConcurrentDictionary<string, string> Global = new ConcurrentDictionary<string, string>();
    static readonly HashSet<string> Generated = new HashSet<string> {
        "?column?", "coalesce", "case", "mssql_str", "mssql_date", "mssql_ts", "left", "count", "int4", "int8", "int2",
        "numeric", "text", "citext", "timestamp", "bool", "float8", "varchar", "scope_identity" };
    static readonly HashSet<string> Keywords = new HashSet<string> {
        "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "NULL", "AS", "ON", "CASE", "WHEN", "THEN", "ELSE", "END", "IS", "IN",
        "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "GROUP", "BY", "ORDER", "HAVING", "UNION", "ALL", "DISTINCT", "TOP",
        "INSERT", "INTO", "VALUES", "UPDATE", "SET", "DELETE", "ASC", "DESC", "LIKE", "BETWEEN", "EXISTS", "CREATE", "TABLE",
        "ALTER", "ADD", "PRIMARY", "KEY", "DEFAULT", "IDENTITY", "CONSTRAINT" };

    public static void LoadNames(NpgsqlConnection conn)
    {
        using var cmd = new NpgsqlCommand("SELECT lname, name FROM public.mssql_names", conn);
        using var r = cmd.ExecuteReader();
        while (r.Read()) Global[r.GetString(0)] = r.GetString(1);
    }

    /// <summary>Keeps the spelling of the names in CREATE/ALTER statements (PostgreSQL folds them).</summary>
    public static void RememberNames(List<Tok> t, NpgsqlConnection pg, NpgsqlTransaction tx)
    {
        if (!(t[0].Up is "CREATE" or "ALTER" or "DECLARE")) return;
        foreach (var x in t)
        {
            if (!IsName(x) || Keywords.Contains(x.Up)) continue;
            string l = x.Text.ToLowerInvariant();
            if (Global.TryGetValue(l, out string have) && have == x.Text) continue;
            if (!Global.TryAdd(l, x.Text)) continue;
            using var cmd = new NpgsqlCommand("INSERT INTO public.mssql_names VALUES (@l, @n) ON CONFLICT DO NOTHING", pg, tx);
            cmd.Parameters.AddWithValue("l", l);
            cmd.Parameters.AddWithValue("n", x.Text);
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>lower-case name -> spelling, from the statement's own names (function names map to "").</summary>
    public static Dictionary<string, string> NamesOf(List<Tok> t)
    {
        var d = new Dictionary<string, string>();
        // a SELECT's names are those of its select list: "select *" keeps the spelling of the DDL
        int end = t.Count, depth = 0;
        if (t[0].Is("SELECT"))
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                else if (depth == 0 && t[i].Is("FROM")) { end = i; break; }
            }
        for (int i = 0; i < end; i++)
        {
            if (!IsName(t[i])) continue;
            string l = t[i].Text.ToLowerInvariant();
            bool fn = t[i].Kind == 'W' && i + 1 < t.Count && t[i + 1].Is("(");
            if (fn || (t[i].Kind == 'W' && Keywords.Contains(t[i].Up))) { if (!d.ContainsKey(l)) d[l] = null; }
            else if (!d.TryGetValue(l, out string have) || have == null) d[l] = t[i].Text;
        }
        foreach (var k in d.Where(p => p.Value == null).Select(p => p.Key).ToList()) d[k] = "";
        return d;
    }

    public static string GlobalName(string pgName) =>
        Global.TryGetValue(pgName, out string g) ? g : Generated.Contains(pgName) ? "" : pgName;
}
