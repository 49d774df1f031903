// Stand-in for Microsoft SQL Server, wire side: a TDS 7.4 server on 127.0.0.1 that the project's System.Data.SqlClient
// talks to unchanged (prelogin without encryption, login with any user, SQL batches, sp_executesql RPCs, transactions).
// Usage: dotnet SqlServer.dll --port <port> --data <folder> [--create db1,db2] [--parent <pid>]
//        (or the settings SQLSERVER_STANDIN_PORT, _DATA, _CREATE, _PARENT; defaults 1433 and ./sqlserver-data)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Stubs.SqlServer;

string Arg(string name, string env, string def) { var i = Array.IndexOf(args, name); return i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable(env) ?? def; }
var port = int.Parse(Arg("--port", "SQLSERVER_STANDIN_PORT", "1433"));
var data = Path.GetFullPath(Arg("--data", "SQLSERVER_STANDIN_DATA", "sqlserver-data"));
Directory.CreateDirectory(data);
SQLitePCL.Batteries_V2.Init();
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
foreach (var db in (Arg("--create", "SQLSERVER_STANDIN_CREATE", "")).Split(',', StringSplitOptions.RemoveEmptyEntries))   // databases an installer would have made
    using (var m = new Session(data, "master")) m.Batch($"IF DB_ID('{db.Trim()}') IS NULL CREATE DATABASE [{db.Trim()}]", null);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
if (Arg("--parent", "SQLSERVER_STANDIN_PARENT", null) is string parent)   // ends with the test run that started it
    new Thread(() => { try { System.Diagnostics.Process.GetProcessById(int.Parse(parent)).WaitForExit(); } catch (ArgumentException) { } Environment.Exit(0); }) { IsBackground = true }.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {data}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => { try { using (client) new Tds(client.GetStream(), data).Serve(); } catch (Exception ex) when (ex is IOException or EndOfStreamException or SocketException) { } }) { IsBackground = true }.Start();
}

sealed class Tds(Stream io, string data)
{
    // Hebrew_CI_AS (code page 1255), the collation the project creates its databases with.
    static readonly byte[] Collation = { 0x0D, 0x04, 0xD0, 0x00, 0x00 };
    int packetSize = 4096;
    byte packetId;
    Session s;

    byte[] Read(int n) { var b = new byte[n]; io.ReadExactly(b); return b; }

    (byte type, byte status, byte[] data) ReadMessage()
    {
        var ms = new MemoryStream();
        while (true)
        {
            var h = Read(8);
            ms.Write(Read((h[2] << 8 | h[3]) - 8));
            if ((h[1] & 1) != 0) return (h[0], h[1], ms.ToArray());
        }
    }

    void Send(W w)
    {
        var b = w.ToArray();
        for (int off = 0; off == 0 || off < b.Length; off += packetSize - 8)
        {
            int n = Math.Min(packetSize - 8, b.Length - off);
            io.Write(new byte[] { 4, (byte)(off + n >= b.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, packetId++, 0 });
            io.Write(b, off, n);
        }
        io.Flush();
    }

    public void Serve()
    {
        using var _ = new Finally(() => s?.Dispose());   // a dropped client leaves no open transaction behind
        while (true)
        {
            var (type, status, msg) = ReadMessage();
            var w = new W();
            try
            {
                if (type == 0x12) { Prelogin(w); Send(w); continue; }
                if (type == 0x10) { Login(msg, w); Send(w); if (s == null) return; continue; }
                if (type == 6) { Done(w, 0xFD, 0x20, 0, 0); Send(w); continue; }
                if ((status & 0x18) != 0) { s.Reset(); w.Tok(0xE3, b => { b.B(18); b.B(0); b.B(0); }); }
                var r = new Reader(msg);
                r.Pos = r.I32();   // ALL_HEADERS
                if (type == 1) Results(w, s.Batch(r.Chars((msg.Length - r.Pos) / 2), null), 0xFD, true);
                else if (type == 3) Rpc(r, w);
                else if (type == 14) Transaction(r, w);
                else throw new SqlError(50000, $"TDS message type {type} is not supported by the stand-in.");
            }
            catch (Exception ex)
            {
                if (ex is not SqlError) Console.Error.WriteLine(ex);
                var e = ex as SqlError ?? new SqlError(50000, ex.Message);
                w.Tok(0xAA, b => { b.I32(e.Number); b.B(1); b.B(16); b.US(e.Message); b.BV("SqlServerStandIn"); b.BV(""); b.I32(1); });
                Done(w, type == 3 ? (byte)0xFE : (byte)0xFD, 2, 0, 0);
            }
            Send(w);
        }
    }

    void Prelogin(W w)
    {
        // option table (VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS) then the values
        byte[][] vals = { new byte[] { 16, 0, 0x10, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int off = vals.Length * 5 + 1;
        for (int i = 0; i < vals.Length; i++) { w.B((byte)i); w.B((byte)(off >> 8)); w.B((byte)off); w.B(0); w.B((byte)vals[i].Length); off += vals[i].Length; }
        w.B(0xFF);
        foreach (var v in vals) w.Write(v);
    }

    void Login(byte[] m, W w)
    {
        var r = new Reader(m);
        r.Pos = 8; packetSize = Math.Clamp(r.I32(), 512, 32767);
        string Field(int at) { r.Pos = at; int o = r.U16(), n = r.U16(); r.Pos = o; return r.Chars(n); }
        var db = Field(68);
        try { s = new Session(data, db); }
        catch (SqlError e)
        {
            w.Tok(0xAA, b => { b.I32(e.Number); b.B(1); b.B(11); b.US(e.Message); b.BV("SqlServerStandIn"); b.BV(""); b.I32(1); });
            Done(w, 0xFD, 2, 0, 0);
            return;
        }
        w.Tok(0xE3, b => { b.B(1); b.BV(s.Db); b.BV("master"); });
        w.Tok(0xE3, b => { b.B(7); b.B(5); b.Write(Collation); b.B(0); });
        w.Tok(0xE3, b => { b.B(2); b.BV("us_english"); b.BV(""); });
        w.Tok(0xAD, b => { b.B(1); b.Write(new byte[] { 0x74, 0, 0, 4 }); b.BV("Microsoft SQL Server"); b.Write(new byte[] { 16, 0, 0x10, 0 }); });
        w.Tok(0xE3, b => { b.B(4); b.BV(packetSize.ToString()); b.BV("4096"); });
        Done(w, 0xFD, 0, 0, 0);
    }

    void Transaction(Reader r, W w)
    {
        var kind = r.U16();
        var desc = new byte[] { 1, 0, 0, 0, 0, 0, 0, 0 };
        if (kind == 5) { s.Begin(); w.Tok(0xE3, b => { b.B(8); b.B(8); b.Write(desc); b.B(0); }); }
        else if (kind is 7 or 8)
        {
            if (kind == 7) s.Commit(); else s.Rollback();
            w.Tok(0xE3, b => { b.B((byte)(kind == 7 ? 9 : 10)); b.B(0); b.B(8); b.Write(desc); });
        }
        else throw new SqlError(50000, $"Transaction request {kind} is not supported by the stand-in.");
        Done(w, 0xFD, 0, 0, 0);
    }

    void Rpc(Reader r, W w)
    {
        int len = r.U16();
        var proc = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Chars(len);
        r.U16();
        var vals = new List<(string name, object value)>();
        while (r.Pos < r.Data.Length && r.Data[r.Pos] is not (0x80 or 0xFF)) { var name = r.Chars(r.B()); r.B(); vals.Add((name, r.Value())); }
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
        var p = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var (n, v) in vals.Skip(2)) p[n] = v;
        Results(w, s.Batch((string)vals[0].value, p), 0xFF, false);
        w.B(0x79); w.I32(0);
        Done(w, 0xFE, 0, 0xE0, 0);
    }

    static void Done(W w, byte token, ushort status, ushort cmd, long count) { w.B(token); w.U16(status); w.U16(cmd); w.I64(count); }

    void Results(W w, List<Result> rs, byte done, bool final)
    {
        if (rs.Count == 0 && final) { Done(w, done, 0, 0, 0); return; }
        for (int k = 0; k < rs.Count; k++)
        {
            var r = rs[k];
            if (r.Names != null)
            {
                w.B(0x81); w.U16((ushort)r.Names.Length);
                for (int i = 0; i < r.Names.Length; i++) { w.I32(0); w.U16(1); TypeInfo(w, r.Types[i]); w.BV(r.Names[i]); }
                foreach (var row in r.Rows) { w.B(0xD1); for (int i = 0; i < row.Length; i++) Value(w, r.Types[i], row[i]); }
            }
            Done(w, done, (ushort)((k < rs.Count - 1 || !final ? 1 : 0) | (r.Count >= 0 ? 0x10 : 0) | (s.InTran ? 4 : 0)), r.Cmd, Math.Max(0, r.Count));
        }
    }

    static void TypeInfo(W w, string t)
    {
        switch (t)
        {
            case "int": w.B(0x26); w.B(4); break;
            case "bigint": w.B(0x26); w.B(8); break;
            case "bit": w.B(0x68); w.B(1); break;
            case "float": w.B(0x6D); w.B(8); break;
            case "real": w.B(0x6D); w.B(4); break;
            case "money": w.B(0x6E); w.B(8); break;
            case "datetime": w.B(0x6F); w.B(8); break;
            case "guid": w.B(0x24); w.B(16); break;
            case "varbinary": w.B(0xA5); w.U16(0xFFFF); break;
            case "nvarchar": w.B(0xE7); w.U16(0xFFFF); w.Write(Collation); break;
            default: w.B(0x6A); w.B(17); w.B(38); w.B(byte.Parse(t[7..])); break;   // decimalN
        }
    }

    static void Value(W w, string t, object v)
    {
        try
        {
            switch (t)
            {
                case "int" or "bigint" or "bit":
                    if (v is string s0)   // text kept in a number column converts as SQL Server converts it on insert
                        v = s0.Trim() is "" or "false" or "False" ? 0L : s0.Trim() is "true" or "True" ? 1L : double.TryParse(s0, CultureInfo.InvariantCulture, out var d1) ? d1 : null;
                    if (v == null) { w.B(0); return; }
                    var l = Convert.ToInt64(v is double d0 ? Math.Truncate(d0) : v);
                    if (t == "int") { w.B(4); w.I32((int)l); } else if (t == "bigint") { w.B(8); w.I64(l); } else { w.B(1); w.B((byte)(l != 0 ? 1 : 0)); }
                    return;
                case "float" or "real" or "money" or "datetime" or "guid" when v == null: w.B(0); return;
                case "float": w.B(8); w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture)); return;
                case "real": w.B(4); w.Write(Convert.ToSingle(v, CultureInfo.InvariantCulture)); return;
                case "money": var m = (long)Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture) * 10000); w.B(8); w.I32((int)(m >> 32)); w.I32((int)m); return;
                case "datetime":
                    if (!Session.TryDate(v, out var d)) { w.B(0); return; }
                    int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays, ticks = (int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.B(8); w.I32(days); w.I32(ticks); return;
                case "guid":
                    if (!Guid.TryParse(Convert.ToString(v), out var g)) { w.B(0); return; }
                    w.B(16); w.Write(g.ToByteArray()); return;
                case "varbinary" or "nvarchar":
                    if (v == null) { w.I64(-1); return; }
                    var b = v is byte[] bb ? bb : Encoding.Unicode.GetBytes(v is double dd ? dd.ToString(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture));
                    w.I64(b.Length); if (b.Length > 0) { w.I32(b.Length); w.Write(b); } w.I32(0); return;
                default:
                    if (v == null) { w.B(0); return; }
                    var dec = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), int.Parse(t[7..]));
                    var mag = BigInteger.Abs(new BigInteger(dec * (decimal)Math.Pow(10, int.Parse(t[7..])))).ToByteArray();
                    w.B(17); w.B((byte)(dec < 0 ? 0 : 1)); w.Write(mag.Concat(new byte[16]).Take(16).ToArray()); return;
            }
        }
        catch (FormatException) { if (t is "varbinary" or "nvarchar") w.I64(-1); else w.B(0); }
    }
}

sealed class Finally(Action a) : IDisposable { public void Dispose() => a(); }

sealed class W : BinaryWriter
{
    public W() : base(new MemoryStream(), Encoding.Unicode) { }
    public byte[] ToArray() => ((MemoryStream)BaseStream).ToArray();
    public void B(byte b) => Write(b);
    public void U16(ushort v) => Write(v);
    public void I32(int v) => Write(v);
    public void I64(long v) => Write(v);
    public void BV(string s) { B((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void US(string s) { U16((ushort)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void Tok(byte type, Action<W> body) { var t = new W(); body(t); var b = t.ToArray(); B(type); U16((ushort)b.Length); Write(b); }
}

sealed class Reader(byte[] data)
{
    public byte[] Data = data;
    public int Pos;
    public byte B() => Data[Pos++];
    public ushort U16() { Pos += 2; return BitConverter.ToUInt16(Data, Pos - 2); }
    public int I32() { Pos += 4; return BitConverter.ToInt32(Data, Pos - 4); }
    public long I64() { Pos += 8; return BitConverter.ToInt64(Data, Pos - 8); }
    public byte[] Bytes(int n) { Pos += n; return Data[(Pos - n)..Pos]; }
    public string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));

    byte[] Plp()
    {
        if (I64() == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }

    static long Le(byte[] b) { long v = 0; for (int i = b.Length - 1; i >= 0; i--) v = v << 8 | b[i]; return v; }

    // One RPC parameter (TYPE_INFO + value) -> long, double, string (dates as 'yyyy-MM-dd HH:mm:ss.fff'), byte[] or null.
    public object Value()
    {
        var t = B();
        int fixedLen = t switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3A or 0x3B or 0x7A => 4, 0x3C or 0x3D or 0x3E or 0x7F => 8, 0x1F => 0, _ => -1 };
        if (t is 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24) B();
        byte prec = 0, scale = 0;
        if (t is 0x6A or 0x6C) { B(); prec = B(); scale = B(); }
        if (t is 0x29 or 0x2A or 0x2B) scale = B();
        Encoding enc = Encoding.Unicode;
        byte[] v;
        if (t is 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD)
        {
            int max = U16();
            if (t is not (0xA5 or 0xAD)) { var c = Bytes(5); if (t is 0xA7 or 0xAF) enc = Encoding.GetEncoding(new CultureInfo(c[0] | c[1] << 8 | (c[2] & 0xF) << 16).TextInfo.ANSICodePage); }
            if (max == 0xFFFF) v = Plp(); else { int n = U16(); v = n == 0xFFFF ? null : Bytes(n); }
        }
        else if (t is 0x23 or 0x63 or 0x22)
        {
            I32();
            if (t != 0x22) { var c = Bytes(5); if (t == 0x23) enc = Encoding.GetEncoding(new CultureInfo(c[0] | c[1] << 8 | (c[2] & 0xF) << 16).TextInfo.ANSICodePage); }
            int n = I32(); v = n == -1 ? null : Bytes(n);
        }
        else if (t == 0xF1) { if (B() != 0) throw new SqlError(50000, "Typed XML parameters are not supported."); v = Plp(); }
        else if (fixedLen >= 0) v = Bytes(fixedLen);
        else { int n = B(); v = n == 0 ? null : Bytes(n); }
        if (v == null || t == 0x1F) return null;
        switch (t)
        {
            case 0x30 or 0x32 or 0x34 or 0x38 or 0x7F or 0x26 or 0x68: return v.Length == 1 && t != 0x30 && t != 0x26 ? v[0] != 0 ? 1L : 0L : v.Length switch { 1 => (long)v[0], 2 => BitConverter.ToInt16(v), 4 => BitConverter.ToInt32(v), _ => BitConverter.ToInt64(v) };
            case 0x3B or 0x3E or 0x6D: return v.Length == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v);
            case 0x3C or 0x7A or 0x6E: return (v.Length == 4 ? BitConverter.ToInt32(v) : (long)BitConverter.ToInt32(v) << 32 | BitConverter.ToUInt32(v, 4)) / 10000.0;
            case 0x6A or 0x6C: return (double)(new BigInteger(v[1..].Append((byte)0).ToArray())) / Math.Pow(10, scale) * (v[0] == 0 ? -1 : 1);
            case 0x3A or 0x3D or 0x6F:
                return Session.Canon(v.Length == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v)).AddMinutes(BitConverter.ToUInt16(v, 2))
                    : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) / 0.3)));
            case 0x28: return Session.Canon(DateTime.MinValue.AddDays(Le(v)));
            case 0x29 or 0x2A or 0x2B:
                int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                var time = TimeSpan.FromTicks(Le(v[..tl]) * (long)Math.Pow(10, 7 - scale));
                if (t == 0x29) return time.ToString("c");
                var dt = DateTime.MinValue.AddDays(Le(v[tl..(tl + 3)])).Add(time);
                return Session.Canon(t == 0x2B ? dt.AddMinutes(BitConverter.ToInt16(v, tl + 3)) : dt);
            case 0x24: return new Guid(v).ToString().ToUpperInvariant();
            case 0xA5 or 0xAD or 0x22: return v;
            default: return enc.GetString(v);
        }
    }
}
