// TDS values of the SQL Server stand-in: RPC parameters in, result sets (COLMETADATA and ROW tokens) out.
using System.Globalization;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

/// <summary>
/// Translates between TDS wire values and PostgreSQL through Npgsql. ReadParam decodes one RPC
/// parameter's type info and value at a moving offset into a Param with an NpgsqlDbType.
/// WriteResult buffers every row of an NpgsqlDataReader and picks a TDS type per column from its
/// CLR type, then emits one COLMETADATA token and one ROW token per row. A bigint column whose
/// values all fit in int is sent as int. A column holding any string over 4000 characters or any
/// byte array over 8000 bytes switches to PLP (max) encoding.
/// </summary>
static class TdsValues
{
    static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1), Epoch1 = new DateTime(1, 1, 1);
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    // ---- parameters ----

    public static Param ReadParam(byte[] d, ref int p, string name)
    {
        int type = d[p++];
        int maxLen = 0, scale = 0;
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: maxLen = d[p++]; break;
            case 0x6A: case 0x6C: maxLen = d[p++]; p++; scale = d[p++]; break;
            case 0x29: case 0x2A: case 0x2B: scale = d[p++]; break;
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: maxLen = BitConverter.ToUInt16(d, p); p += 7; break;
            case 0xA5: case 0xAD: maxLen = BitConverter.ToUInt16(d, p); p += 2; break;
            case 0x63: case 0x23: maxLen = BitConverter.ToInt32(d, p); p += 9; break;
            case 0x22: maxLen = BitConverter.ToInt32(d, p); p += 4; break;
            case 0x28: break;
            case 0x30: case 0x32: maxLen = 1; break;
            case 0x34: maxLen = 2; break;
            case 0x38: case 0x3B: case 0x7A: case 0x3A: maxLen = 4; break;
            case 0x7F: case 0x3E: case 0x3C: case 0x3D: maxLen = 8; break;
            case 0x1F: maxLen = 0; break;
            // Parameter types outside this switch, such as xml, sql_variant or table-valued
            // parameters, are rejected here, whereas SQL Server accepts them.
            default: throw new FormatException("The SQL Server stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
        }
        var prm = new Param { Name = name.StartsWith("@") ? name : "@" + name };
        bool fixedLen = type is 0x30 or 0x32 or 0x34 or 0x38 or 0x7F or 0x3B or 0x3E or 0x3C or 0x7A or 0x3D or 0x3A or 0x1F;
        byte[] v;
        if (fixedLen) { v = d.AsSpan(p, maxLen).ToArray(); p += maxLen; }
        else if (type is 0xE7 or 0xA7 or 0xEF or 0xAF or 0xA5 or 0xAD)
        {
            if (maxLen == 0xFFFF) v = ReadPlp(d, ref p);
            else
            {
                int n = BitConverter.ToUInt16(d, p); p += 2;
                v = n == 0xFFFF ? null : d.AsSpan(p, n).ToArray();
                if (v != null) p += n;
            }
        }
        else if (type is 0x63 or 0x23 or 0x22)
        {
            int n = BitConverter.ToInt32(d, p); p += 4;
            v = n == -1 ? null : d.AsSpan(p, n).ToArray();
            if (v != null) p += n;
        }
        else
        {
            int n = d[p++];
            v = n == 0 ? null : d.AsSpan(p, n).ToArray();
            p += n;
        }

        switch (type)
        {
            case 0xE7: case 0xEF: case 0x63:
                prm.Type = NpgsqlDbType.Unknown; prm.Value = v == null ? null : Encoding.Unicode.GetString(v); break;
            case 0xA7: case 0xAF: case 0x23:
                // varchar text is decoded as Latin-1 whatever collation the parameter carries,
                // since the collation bytes are skipped above; SQL Server uses the code page of
                // that collation.
                prm.Type = NpgsqlDbType.Unknown; prm.Value = v == null ? null : Encoding.Latin1.GetString(v); break;
            case 0xA5: case 0xAD: case 0x22:
                prm.Type = NpgsqlDbType.Bytea; prm.Value = v; break;
            case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                int len = v?.Length ?? maxLen;
                prm.Type = len == 8 ? NpgsqlDbType.Bigint : len == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint;
                if (v != null) prm.Value = len == 8 ? BitConverter.ToInt64(v) : len == 4 ? BitConverter.ToInt32(v) : len == 2 ? BitConverter.ToInt16(v) : (object)(short)v[0];
                break;
            case 0x68: case 0x32:
                prm.Type = NpgsqlDbType.Boolean; prm.Value = v == null ? null : v[0] != 0; break;
            case 0x6D: case 0x3B: case 0x3E:
                prm.Type = (v?.Length ?? maxLen) == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
                if (v != null) prm.Value = v.Length == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v);
                break;
            case 0x6A: case 0x6C:
                prm.Type = NpgsqlDbType.Numeric;
                if (v != null)
                {
                    var mag = new BigInteger(v.AsSpan(1), isUnsigned: true);
                    decimal dec = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                    prm.Value = v[0] == 0 ? -dec : dec;
                }
                break;
            case 0x6E: case 0x3C: case 0x7A:
                prm.Type = NpgsqlDbType.Numeric;
                if (v != null)
                {
                    long money = v.Length == 4 ? BitConverter.ToInt32(v) : ((long)BitConverter.ToInt32(v, 0) << 32) | BitConverter.ToUInt32(v, 4);
                    prm.Value = money / 10000m;
                }
                break;
            case 0x6F: case 0x3D: case 0x3A:
                prm.Type = NpgsqlDbType.Timestamp;
                if (v != null)
                    prm.Value = v.Length == 4
                        ? Epoch1900.AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2))
                        : Epoch1900.AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) * 10 / 3.0));
                break;
            case 0x28:
                prm.Type = NpgsqlDbType.Date;
                if (v != null) prm.Value = Epoch1.AddDays(v[0] | (v[1] << 8) | (v[2] << 16));
                break;
            case 0x29: case 0x2A: case 0x2B:
                prm.Type = type == 0x29 ? NpgsqlDbType.Interval : NpgsqlDbType.Timestamp;
                if (v != null)
                {
                    int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long units = 0;
                    for (int i = tl - 1; i >= 0; i--) units = (units << 8) | v[i];
                    var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                    if (type == 0x29) prm.Value = time;
                    else
                    {
                        var dt = Epoch1.AddDays(v[tl] | (v[tl + 1] << 8) | (v[tl + 2] << 16)) + time;
                        if (type == 0x2B) dt = dt.AddMinutes(BitConverter.ToInt16(v, tl + 3));
                        prm.Value = dt;
                    }
                }
                break;
            case 0x24:
                prm.Type = NpgsqlDbType.Uuid; prm.Value = v == null ? null : new Guid(v); break;
            default:
                prm.Type = NpgsqlDbType.Unknown; prm.Value = null; break;
        }
        return prm;
    }

    static byte[] ReadPlp(byte[] d, ref int p)
    {
        ulong total = BitConverter.ToUInt64(d, p); p += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int n = BitConverter.ToInt32(d, p); p += 4;
            if (n == 0) break;
            ms.Write(d, p, n); p += n;
        }
        return ms.ToArray();
    }

    // ---- results ----

    enum K { Int2, Int4, Int8, Bit, Dec, Flt4, Flt8, DateTime, Date, Str, Bin }

    /// <summary>Writes the reader's rows as COLMETADATA and ROW tokens; returns the row count.</summary>
    public static long WriteResult(NpgsqlDataReader r, TokenWriter w, Dictionary<string, string> names)
    {
        int n = r.FieldCount;
        var kinds = new K[n];
        var scales = new int[n];
        for (int i = 0; i < n; i++)
        {
            Type ft = r.GetFieldType(i);
            string dtn = r.GetDataTypeName(i);
            kinds[i] = ft == typeof(int) ? K.Int4 : ft == typeof(short) ? K.Int2 : ft == typeof(long) ? K.Int8 : ft == typeof(bool) ? K.Bit
                : ft == typeof(decimal) ? K.Dec : ft == typeof(double) ? K.Flt8 : ft == typeof(float) ? K.Flt4
                : ft == typeof(DateTime) ? (dtn == "date" ? K.Date : K.DateTime) : ft == typeof(DateOnly) ? K.Date : ft == typeof(byte[]) ? K.Bin : K.Str;
            var m = System.Text.RegularExpressions.Regex.Match(dtn, @"\(\d+,\s*(\d+)\)");
            if (m.Success) scales[i] = int.Parse(m.Groups[1].Value);
        }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++)
            {
                object v = r.IsDBNull(i) ? null : r.GetValue(i);
                if (v is DateOnly dov) v = dov.ToDateTime(TimeOnly.MinValue);
                if (v != null && kinds[i] == K.Str && !(v is string)) v = Convert.ToString(v, CultureInfo.InvariantCulture);
                if (v is decimal dv) scales[i] = Math.Max(scales[i], (decimal.GetBits(dv)[3] >> 16) & 0xFF);
                row[i] = v;
            }
            rows.Add(row);
        }
        // sum(int) is bigint in PostgreSQL, int in SQL Server (the program has no bigint columns)
        for (int i = 0; i < n; i++)
            if (kinds[i] == K.Int8 && rows.All(row => row[i] == null || (long)row[i] >= int.MinValue && (long)row[i] <= int.MaxValue))
            {
                kinds[i] = K.Int4;
                foreach (var row in rows) if (row[i] != null) row[i] = (int)(long)row[i];
            }
        var plp = new bool[n];
        for (int i = 0; i < n; i++)
            plp[i] = rows.Any(row => row[i] is string s && s.Length > 4000 || row[i] is byte[] b && b.Length > 8000);

        w.B(0x81); w.U16(n);
        for (int i = 0; i < n; i++)
        {
            // Every column is sent with user type 0 and flags 1, so each one reports as nullable;
            // SQL Server reports each column's real nullability and flags.
            w.I32(0); w.U16(1);
            switch (kinds[i])
            {
                case K.Int2: w.B(0x26); w.B(2); break;
                case K.Int4: w.B(0x26); w.B(4); break;
                case K.Int8: w.B(0x26); w.B(8); break;
                case K.Bit: w.B(0x68); w.B(1); break;
                // Precision is always 38 here; SQL Server sends the column's declared precision.
                case K.Dec: w.B(0x6C); w.B(17); w.B(38); w.B(Math.Min(scales[i], 38)); break;
                case K.Flt4: w.B(0x6D); w.B(4); break;
                case K.Flt8: w.B(0x6D); w.B(8); break;
                case K.DateTime: w.B(0x6F); w.B(8); break;
                case K.Date: w.B(0x28); break;
                // Every text column goes out as nvarchar with one fixed collation; SQL Server
                // sends the column's own type and collation.
                case K.Str: w.B(0xE7); w.U16(plp[i] ? 0xFFFF : 8000); w.Bytes(Collation); break;
                case K.Bin: w.B(0xA5); w.U16(plp[i] ? 0xFFFF : 8000); break;
            }
            string pgName = r.GetName(i);
            w.BVarchar(names.TryGetValue(pgName.ToLowerInvariant(), out string orig) ? orig : TSql.GlobalName(pgName));
        }
        foreach (var row in rows)
        {
            w.B(0xD1);
            for (int i = 0; i < n; i++) WriteValue(w, kinds[i], scales[i], plp[i], row[i]);
        }
        return rows.Count;
    }

    static void WriteValue(TokenWriter w, K kind, int scale, bool plp, object v)
    {
        switch (kind)
        {
            case K.Int2: if (v == null) w.B(0); else { w.B(2); w.U16((short)v); } break;
            case K.Int4: if (v == null) w.B(0); else { w.B(4); w.I32((int)v); } break;
            case K.Int8: if (v == null) w.B(0); else { w.B(8); w.I64((long)v); } break;
            case K.Bit: if (v == null) w.B(0); else { w.B(1); w.B((bool)v ? 1 : 0); } break;
            case K.Flt4: if (v == null) w.B(0); else { w.B(4); w.Bytes(BitConverter.GetBytes((float)v)); } break;
            case K.Flt8: if (v == null) w.B(0); else { w.B(8); w.Bytes(BitConverter.GetBytes((double)v)); } break;
            case K.Dec:
                if (v == null) { w.B(0); break; }
                {
                    decimal dv = (decimal)v;
                    string s = Math.Abs(dv).ToString(CultureInfo.InvariantCulture);
                    int dot = s.IndexOf('.');
                    string ip = dot < 0 ? s : s.Substring(0, dot), fp = dot < 0 ? "" : s.Substring(dot + 1);
                    fp = fp.Length > scale ? fp.Substring(0, scale) : fp.PadRight(scale, '0');
                    var mag = BigInteger.Parse(ip + fp, CultureInfo.InvariantCulture).ToByteArray(isUnsigned: true);
                    var bytes = new byte[16];
                    Array.Copy(mag, bytes, Math.Min(16, mag.Length));
                    w.B(17); w.B(dv < 0 ? 0 : 1); w.Bytes(bytes);
                }
                break;
            case K.DateTime:
                if (v == null) { w.B(0); break; }
                {
                    var dt = (DateTime)v;
                    if (dt < new DateTime(1753, 1, 1)) dt = new DateTime(1753, 1, 1);
                    int days = (dt.Date - Epoch1900).Days;
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    w.B(8); w.I32(days); w.U32((uint)ticks);
                }
                break;
            case K.Date:
                if (v == null) { w.B(0); break; }
                {
                    int days = (((DateTime)v).Date - Epoch1).Days;
                    w.B(3); w.B(days); w.B(days >> 8); w.B(days >> 16);
                }
                break;
            case K.Str:
            case K.Bin:
                byte[] data = v == null ? null : v is byte[] b ? b : Encoding.Unicode.GetBytes((string)v);
                if (plp)
                {
                    if (data == null) { w.I64(-1); break; }
                    w.I64(data.Length);
                    if (data.Length > 0) { w.I32(data.Length); w.Bytes(data); }
                    w.I32(0);
                }
                else if (data == null) w.U16(0xFFFF);
                else { w.U16(data.Length); w.Bytes(data); }
                break;
        }
    }
}
