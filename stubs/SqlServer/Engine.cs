// Stand-in for Microsoft SQL Server, query side: one session runs T-SQL batches on one SQLite file per database
// (<data folder>/<name>.db), translating the T-SQL forms the project sends into SQLite, and returns typed result sets.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace Stubs.SqlServer;

sealed class SqlError(int number, string message) : Exception(message) { public int Number = number; }

sealed class Result { public string[] Names, Types; public List<object[]> Rows; public long Count = -1; public ushort Cmd; }

record struct T(char K, string S) { public string U => S.ToUpperInvariant(); public override string ToString() => S; }

sealed class Session : IDisposable
{
    static readonly string[] SystemDbs = { "master", "tempdb", "model", "msdb" };
    static readonly string[] DateFmts = { "yyyyMMdd", "yyyyMMdd HH:mm", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFFFFFF",
        "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm",
        "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss" };
    static readonly Regex Tok = new(@"\G(?:(?<w>\s+)|(?<c>--[^\n]*|/\*[\s\S]*?\*/)|(?<s>[Nn]?'(?:[^']|'')*')|(?<q>\[[^\]]*\]|""[^""]*"")|(?<n>\d+(?:\.\d*)?(?:[eE][-+]?\d+)?)|(?<i>[@#]{0,2}[\p{L}_][\p{L}\p{N}_@#$]*)|(?<o><>|<=|>=|!=|\|\||.))", RegexOptions.Compiled);
    const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";

    readonly string dir;
    SqliteConnection con;
    public string Db, LoginDb;
    int tran;

    public Session(string dataDir, string db) { dir = dataDir; Use(LoginDb = string.IsNullOrEmpty(db) ? "master" : db, 4060); LoginDb = Db; }

    public void Dispose() => con?.Dispose();

    string[] Dbs() => SystemDbs.Concat(Directory.GetFiles(dir, "*.db").Select(Path.GetFileNameWithoutExtension)
        .Where(n => !SystemDbs.Contains(n, StringComparer.OrdinalIgnoreCase)).Order(StringComparer.OrdinalIgnoreCase)).ToArray();
    string Find(string name) => Dbs().FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
    static string Unq(string n) => n.Trim().Trim('[', ']', '"');

    public void Use(string name, int err = 911)
    {
        var db = Find(Unq(name)) ?? throw new SqlError(err, err == 4060
            ? $"Cannot open database \"{Unq(name)}\" requested by the login. The login failed."
            : $"Database '{Unq(name)}' does not exist. Make sure that the name is entered correctly.");
        if (tran > 0) Exec("ROLLBACK");
        tran = 0;
        con?.Dispose();
        con = new SqliteConnection($"Data Source={Path.Combine(dir, db + ".db")};Pooling=False;Default Timeout=30");
        con.Open();
        Db = db;
        raw.sqlite3_busy_timeout(con.Handle, 30000);
        Exec("PRAGMA journal_mode=WAL");
        Fn("LEN", a => a[0] is DBNull ? null : Str(a[0]).TrimEnd().Length);
        Fn("DATALENGTH", a => a[0] is DBNull ? null : a[0] is byte[] b ? b.Length : Str(a[0]).Length * 2);
        Fn("CHARINDEX", a => a[0] is DBNull || a[1] is DBNull ? null : Str(a[1]).IndexOf(Str(a[0]), a.Length > 2 ? Math.Max(0, Convert.ToInt32(a[2]) - 1) : 0, StringComparison.OrdinalIgnoreCase) + 1);
        Fn("LEFT_", a => a[0] is DBNull ? null : Str(a[0])[..Math.Min(Str(a[0]).Length, Convert.ToInt32(a[1]))]);
        Fn("RIGHT_", a => a[0] is DBNull ? null : Str(a[0])[Math.Max(0, Str(a[0]).Length - Convert.ToInt32(a[1]))..]);
        Fn("NEWID", a => Guid.NewGuid().ToString().ToUpperInvariant());
        Fn("DB_NAME", a => Db);
        Fn("DB_ID", a => { var i = Array.FindIndex(Dbs(), n => n.Equals(a.Length == 0 ? Db : Unq(Str(a[0])), StringComparison.OrdinalIgnoreCase)); return i < 0 ? null : i + 1; });
        Fn("OBJECT_ID", a => ObjectId(Str(a[0])));
        Fn("CONVERT_", a => Convert_(Str(a[0]), a[1], a.Length > 2 && a[2] is not DBNull ? Convert.ToInt32(a[2]) : 0));
        Fn("DATEADD", a => a[2] is DBNull || !TryDate(a[2], out var d) ? null : Canon(Part(Str(a[0])) switch
        {
            'y' => d.AddYears(Convert.ToInt32(a[1])), 'M' => d.AddMonths(Convert.ToInt32(a[1])), 'd' => d.AddDays(Convert.ToDouble(a[1])),
            'H' => d.AddHours(Convert.ToDouble(a[1])), 'm' => d.AddMinutes(Convert.ToDouble(a[1])), 's' => d.AddSeconds(Convert.ToDouble(a[1])),
            'w' => d.AddDays(7 * Convert.ToDouble(a[1])), _ => d.AddMilliseconds(Convert.ToDouble(a[1]))
        }));
        Fn("DATEDIFF", a => !TryDate(a[1], out var x) || !TryDate(a[2], out var y) ? null : Part(Str(a[0])) switch
        {
            'y' => y.Year - x.Year, 'M' => (y.Year - x.Year) * 12 + y.Month - x.Month, 'd' => (long)(y.Date - x.Date).TotalDays,
            'w' => (long)(y.Date - x.Date).TotalDays / 7, 'H' => (long)(y - x).TotalHours, 'm' => (long)(y - x).TotalMinutes,
            's' => (long)(y - x).TotalSeconds, _ => (long)(y - x).TotalMilliseconds
        });
        Fn("DATEPART", a => !TryDate(a[1], out var d) ? null : Part(Str(a[0])) switch
        {
            'y' => d.Year, 'M' => d.Month, 'd' => d.Day, 'w' => (int)d.DayOfWeek + 1, 'H' => d.Hour, 'm' => d.Minute, 's' => d.Second, _ => d.Millisecond
        });
        Fn("YEAR", a => TryDate(a[0], out var d) ? d.Year : null);
        Fn("MONTH", a => TryDate(a[0], out var d) ? d.Month : null);
        Fn("DAY", a => TryDate(a[0], out var d) ? d.Day : null);
    }

    void Fn(string name, Func<object[], object> f) => con.CreateFunction<object>(name, a => f(a) ?? DBNull.Value);

    static char Part(string p) => p.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => 'y', "month" or "mm" or "m" => 'M', "day" or "dd" or "d" or "dayofyear" or "dy" or "y" => 'd',
        "week" or "wk" or "ww" or "weekday" or "dw" => 'w', "hour" or "hh" => 'H', "minute" or "mi" or "n" => 'm',
        "second" or "ss" or "s" => 's', _ => 'f'
    };

    static string Str(object o) => o is DBNull || o is null ? null : Convert.ToString(o, CultureInfo.InvariantCulture);
    public static string Canon(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    public static bool TryDate(object o, out DateTime d)
    {
        d = default;
        if (o is long l) return l > 17530101 && DateTime.TryParseExact(l.ToString(), "yyyyMMdd", null, DateTimeStyles.None, out d);
        var s = Str(o)?.Trim();
        return s != null && (DateTime.TryParseExact(s, DateFmts, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
            || DateTime.TryParseExact(s, new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
            || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) && d.Year >= 1753;
    }

    // Date-shaped text bound for a date column is kept as 'yyyy-MM-dd HH:mm:ss.fff' so that it compares and sorts like SQL Server datetimes.
    public static object NormDate(object v) => v is string s && s.Length >= 8 && s.Length <= 27 && char.IsDigit(s[0])
        && DateTime.TryParseExact(s, DateFmts, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) && d.Year >= 1753 ? Canon(d) : v;

    object ObjectId(string name)
    {
        if (name == null) return null;
        var n = Unq(name.Split('.')[^1]);
        return Query("SELECT rootpage FROM sqlite_master WHERE type IN ('table','view') AND name = @n COLLATE NOCASE", new() { ["@n"] = n })[0].Rows.FirstOrDefault()?[0];
    }

    // The columns of the tables a statement names, in order, and whether each holds dates.
    List<(string Table, string Col, bool Date)> Columns(List<T> t)
    {
        var names = t.Where(x => x.K is 'i' or 'q').Select(x => Unq(x.S)).ToHashSet(StringComparer.OrdinalIgnoreCase);
        return Query("SELECT m.name, p.name, lower(p.type) LIKE '%date%' FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' ORDER BY m.name, p.cid", new())[0]
            .Rows.Where(r => names.Contains((string)r[0])).Select(r => ((string)r[0], (string)r[1], (long)r[2] == 1)).ToList();
    }

    // Whether the value at i goes to a date column: compared with one (Col = v, v < Col, Col BETWEEN v AND v), or inserted into one.
    static bool ForDateColumn(List<T> t, int i, List<(string Table, string Col, bool Date)> cols)
    {
        bool DateCol(int k) => k >= 0 && k < t.Count && t[k].K is 'i' or 'q' && cols.Any(c => c.Date && c.Col.Equals(Unq(t[k].S), StringComparison.OrdinalIgnoreCase));
        bool Cmp(int k) => k >= 0 && k < t.Count && t[k].S is "=" or "<" or ">" or "<=" or ">=" or "<>" or "!=";
        int pv = Prev(t, i);
        if (Cmp(pv) && DateCol(Prev(t, pv)) || Next(t, i, out var nx) && Cmp(nx) && Next(t, nx, out var nc) && DateCol(nc)) return true;
        if (pv >= 0 && Is(t[pv], "AND")) pv = Prev(t, Prev(t, pv));
        if (pv >= 0 && Is(t[pv], "BETWEEN")) return DateCol(Prev(t, pv));
        // INSERT [INTO] table [(columns)] VALUES (...)[, (...)]: the column at the value's place
        int ins = t.FindIndex(x => Is(x, "INSERT")), val = t.FindIndex(x => Is(x, "VALUES")), open = -1, place = 0;
        if (ins < 0 || val < 0 || i < val) return false;
        for (int k = i - 1, depth = 0; k > val && open < 0; k--)
            if (t[k].S == ")") depth++;
            else if (t[k].S == "(") { if (depth-- == 0) open = k; }
            else if (t[k].S == "," && depth == 0) place++;
        if (open < 0 || !(Is(t[Prev(t, open)], "VALUES") || t[Prev(t, open)].S == ",")) return false;
        int tb = ins;
        do Next(t, tb, out tb); while (tb < val && Unq(t[tb].S).Equals("INTO", StringComparison.OrdinalIgnoreCase));
        var table = Unq(t[tb].S);
        var names = Next(t, tb, out var cl) && t[cl].S == "(" && cl < val ? Items(t, cl + 1, Close(t, cl)).Select(c => Unq(c.First(x => x.K != 'w').S))
            : cols.Where(c => c.Table.Equals(table, StringComparison.OrdinalIgnoreCase)).Select(c => c.Col);
        var col = names.ElementAtOrDefault(place);
        return cols.Any(c => c.Date && c.Table.Equals(table, StringComparison.OrdinalIgnoreCase) && c.Col.Equals(col, StringComparison.OrdinalIgnoreCase));
    }

    static object Convert_(string type, object v, int style)
    {
        if (v is DBNull) return null;
        var t = Regex.Match(type.ToLowerInvariant(), @"^\s*(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+))?\))?").Groups;
        switch (t[1].Value)
        {
            case "int" or "bigint" or "smallint" or "tinyint":
                return v is string s0 ? (long.TryParse(s0.Trim(), out var l) ? l : (long)double.Parse(s0, CultureInfo.InvariantCulture)) : Convert.ToInt64(v is double d0 ? Math.Truncate(d0) : v);
            case "bit": return v is string s1 ? (s1.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || s1.Trim() == "1" ? 1L : 0L) : Convert.ToDouble(v) != 0 ? 1L : 0L;
            case "float" or "real": return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            case "decimal" or "numeric" or "money" or "smallmoney":
                return Math.Round(Convert.ToDouble(v, CultureInfo.InvariantCulture), t[3].Success ? int.Parse(t[3].Value) : t[1].Value.EndsWith("money") ? 4 : 0);
            case "date" or "datetime" or "smalldatetime" or "datetime2":
                DateTime dt;
                if (style is 103 or 104 or 105 && DateTime.TryParseExact(Str(v), new[] { "dd/MM/yyyy", "dd.MM.yyyy", "dd-MM-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) { }
                else if (!TryDate(v, out dt)) throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
                return Canon(t[1].Value == "date" ? dt.Date : dt);
            case "varbinary" or "binary": return v is string s2 ? System.Text.Encoding.Unicode.GetBytes(s2) : v;
        }
        var r = style != 0 && TryDate(v, out var dd) ? dd.ToString(style switch
        {
            101 => "MM/dd/yyyy", 103 => "dd/MM/yyyy", 104 => "dd.MM.yyyy", 105 => "dd-MM-yyyy", 108 => "HH:mm:ss", 112 => "yyyyMMdd",
            120 => "yyyy-MM-dd HH:mm:ss", _ => "yyyy-MM-dd HH:mm:ss.fff"
        }, CultureInfo.InvariantCulture) : v is double d1 ? d1.ToString(CultureInfo.InvariantCulture) : Str(v);
        return int.TryParse(t[2].Value, out var len) && r.Length > len ? r[..len] : r;
    }

    // ---- batches ----

    static List<T> Lex(string sql)
    {
        var r = new List<T>();
        for (var m = Tok.Match(sql); m.Success && m.Length > 0; m = m.NextMatch())
            foreach (var g in "wcsqnio") if (m.Groups[g.ToString()].Success) { r.Add(new T(g, m.Value)); break; }
        return r;
    }

    static bool Is(T t, string word) => t.K == 'i' && t.U == word;

    // Splits at top-level ';' (outside parentheses and BEGIN/CASE ... END).
    static List<List<T>> Split(List<T> ts)
    {
        var all = new List<List<T>>(); var cur = new List<T>(); int depth = 0;
        for (int i = 0; i < ts.Count; i++)
        {
            var t = ts[i];
            if (t.K == 'c') continue;
            if (t.S == "(") depth++; else if (t.S == ")") depth--;
            else if (Is(t, "CASE") || Is(t, "BEGIN") && !Next(ts, i, out var n, "TRAN", "TRANSACTION")) depth++;
            else if (Is(t, "END")) depth--;
            // T-SQL also starts a new statement at UPDATE/INSERT/DELETE without a ';' (e.g. "... WHERE dbId = 1UPDATE ...").
            if (depth == 0 && (Is(t, "UPDATE") || Is(t, "INSERT") || Is(t, "DELETE")) && cur.Any(x => x.K != 'w')) { all.Add(cur); cur = new(); }
            if (t.S == ";" && depth == 0) { all.Add(cur); cur = new(); } else cur.Add(t);
        }
        all.Add(cur);
        return all.Where(s => s.Any(t => t.K != 'w')).Select(s => s.SkipWhile(t => t.K == 'w').ToList()).ToList();
    }

    static bool Next(List<T> ts, int i, out int j, params string[] words)
    {
        for (j = i + 1; j < ts.Count && (ts[j].K == 'w' || ts[j].K == 'c'); j++) { }
        var k = j;
        return k < ts.Count && (words.Length == 0 || words.Any(w => ts[k].U == w));
    }

    public List<Result> Batch(string sql, Dictionary<string, object> prms)
    {
        var res = new List<Result>();
        foreach (var st in Split(Lex(sql))) Statement(st, prms ?? new(), res);
        return res;
    }

    void Statement(List<T> t, Dictionary<string, object> p, List<Result> res)
    {
        var w = t.Where(x => x.K == 'i').Select(x => x.U).Take(4).ToArray();
        string First(int k) => w.Length > k ? w[k] : "";
        switch (First(0))
        {
            case "USE": Use(t.Where(x => x.K is 'i' or 'q').Skip(1).First().S); return;
            case "SET" when !First(1).StartsWith('@'): case "PRINT": return;
            case "BEGIN" when First(1) is "TRAN" or "TRANSACTION": Begin(); return;
            case "COMMIT": Commit(); return;
            case "ROLLBACK": Rollback(); return;
            case "BEGIN":
                int b = t.FindIndex(x => Is(x, "BEGIN")), e = t.FindLastIndex(x => Is(x, "END"));
                foreach (var s in Split(t.GetRange(b + 1, e - b - 1))) Statement(s, p, res);
                return;
            case "IF": If(t, p, res); return;
            case "CREATE" when First(1) == "DATABASE":
                var name = Unq(t.Where(x => x.K is 'i' or 'q').ElementAt(2).S);
                if (Find(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
                using (var c = new SqliteConnection($"Data Source={Path.Combine(dir, name + ".db")};Pooling=False")) { c.Open(); new SqliteCommand("PRAGMA user_version=1", c).ExecuteNonQuery(); }
                return;
            case "DROP" when First(1) == "DATABASE":
                var dn = Find(Unq(t.Where(x => x.K is 'i' or 'q').ElementAt(2).S)) ?? throw new SqlError(3701, "Cannot drop the database because it does not exist.");
                if (dn.Equals(Db, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3702, $"Cannot drop database \"{dn}\" because it is currently in use.");
                foreach (var f in Directory.GetFiles(dir, dn + ".db*")) File.Delete(f);
                return;
            case "ALTER" when First(1) == "TABLE" && t.FindIndex(x => Is(x, "ADD")) is var a && a > 0 && !Next(t, a, out _, "CONSTRAINT"):
                foreach (var col in Items(t, a + 1, t.Count))
                    res.AddRange(Run(Translate(t.Take(a).Append(new T('i', " ADD COLUMN ")).Concat(ColumnDef(col)).ToList(), p), p));
                return;
        }
        res.AddRange(Run(Translate(t, p), p));
    }

    void If(List<T> t, Dictionary<string, object> p, List<Result> res)
    {
        int depth = 0, i = 1;
        for (; i < t.Count; i++)
        {
            if (t[i].S == "(") depth++; else if (t[i].S == ")") depth--;
            else if (depth == 0 && t[i].K == 'i' && i > 1 && t[i].U is "CREATE" or "INSERT" or "UPDATE" or "DELETE" or "DROP" or "ALTER" or "BEGIN"
                     or "EXEC" or "EXECUTE" or "PRINT" or "SET" or "RETURN" or "TRUNCATE" or "SELECT" or "USE" or "COMMIT" or "ROLLBACK") break;
        }
        var cond = Run("SELECT CASE WHEN " + Translate(t.GetRange(1, i - 1), p) + " THEN 1 ELSE 0 END", p)[0].Rows[0][0];
        var body = t.GetRange(i, t.Count - i);
        depth = 0;
        int els = body.Count;
        for (int k = 0; k < body.Count; k++)
        {
            if (body[k].S == "(" || Is(body[k], "CASE") || Is(body[k], "BEGIN") && !Next(body, k, out _, "TRAN", "TRANSACTION")) depth++;
            else if (body[k].S == ")" || Is(body[k], "END")) depth--;
            else if (depth == 0 && Is(body[k], "ELSE")) { els = k; break; }
        }
        var pick = Convert.ToInt64(cond) == 1 ? body.GetRange(0, els) : els < body.Count ? body.GetRange(els + 1, body.Count - els - 1) : null;
        if (pick != null && pick.Any(x => x.K != 'w')) Statement(pick.SkipWhile(x => x.K == 'w').ToList(), p, res);
    }

    public void Begin() { if (tran++ == 0) Exec("BEGIN"); }
    public void Commit() { if (tran > 0 && --tran == 0) Exec("COMMIT"); }
    public void Rollback()
    {
        if (tran == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        tran = 0; Exec("ROLLBACK");
    }
    public bool InTran => tran > 0;
    public void Reset() { if (tran > 0) Rollback(); if (!Db.Equals(LoginDb, StringComparison.OrdinalIgnoreCase)) Use(LoginDb); }

    // Top-level comma-separated items between from and to (the outer parentheses of a column list are removed).
    static List<List<T>> Items(List<T> t, int from, int to)
    {
        var r = new List<List<T>> { new() }; int depth = 0;
        for (int i = from; i < to; i++)
        {
            if (t[i].S == "(") depth++; else if (t[i].S == ")") depth--;
            if (t[i].S == "," && depth == 0) r.Add(new()); else r[^1].Add(t[i]);
        }
        return r.Where(x => x.Any(y => y.K != 'w')).ToList();
    }

    static readonly Regex TextType = new(@"^(n?(var)?char|n?text|sysname|xml|uniqueidentifier)$", RegexOptions.IgnoreCase);

    // One column definition: IDENTITY -> INTEGER PRIMARY KEY AUTOINCREMENT, text columns compare case-insensitively.
    static List<T> ColumnDef(List<T> c)
    {
        c = c.SkipWhile(x => x.K == 'w').ToList();
        int ty = c.FindIndex(1, x => x.K != 'w');
        if (ty < 0 || c[0].K is not ('i' or 'q') || c[0].U is "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "FOREIGN" or "CHECK" or "INDEX") return c;
        int id = c.FindIndex(x => Is(x, "IDENTITY"));
        if (id > 0)
        {
            int end = id + 1;
            if (Next(c, id, out var j) && c[j].S == "(") end = c.FindIndex(j, x => x.S == ")") + 1;
            c.RemoveRange(id, end - id);
            c.Insert(id, new T('i', "PRIMARY KEY AUTOINCREMENT"));
            for (int k = id + 1; k < c.Count; k++)
                if (Is(c[k], "PRIMARY") && Next(c, k, out var kk, "KEY")) { c.RemoveRange(k, kk - k + 1); break; }
            int tyEnd = ty + 1;
            if (Next(c, ty, out var q) && c[q].S == "(") tyEnd = c.FindIndex(q, x => x.S == ")") + 1;
            c.RemoveRange(ty, tyEnd - ty);
            c.Insert(ty, new T('i', "INTEGER"));
        }
        else if (c[ty].K == 'i' && TextType.IsMatch(c[ty].S) && !c.Any(x => Is(x, "COLLATE")))
        {
            int at = ty + 1;
            if (Next(c, ty, out var q) && c[q].S == "(") at = c.FindIndex(q, x => x.S == ")") + 1;
            c.Insert(at, new T('i', " COLLATE NOCASE"));
        }
        for (int k = 0; k < c.Count; k++)
            if (Is(c[k], "COLLATE") && Next(c, k, out var n)) c[n] = new T('i', "NOCASE");
            else if (Is(c[k], "DEFAULT") && Next(c, k, out var d) && c[d].K == 'i' && Next(c, d, out var pa) && c[pa].S == "(")
            {
                int close = Close(c, pa);
                c.Insert(close + 1, new T('o', ")")); c.Insert(d, new T('o', "("));
            }
        return c;
    }

    static int Close(List<T> t, int open)
    {
        for (int i = open, depth = 0; i < t.Count; i++)
            if (t[i].S == "(") depth++;
            else if (t[i].S == ")" && --depth == 0) return i;
        return t.Count - 1;
    }

    static int Prev(List<T> t, int i) { for (i--; i >= 0 && t[i].K is 'w' or 'c'; i--) { } return i; }

    // T-SQL statement -> SQLite statement text.
    string Translate(List<T> t, Dictionary<string, object> p)
    {
        t = t.Where(x => x.K != 'c').ToList();
        var first = t.FirstOrDefault(x => x.K == 'i').U;
        List<(string Table, string Col, bool Date)> columns = null;
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (x.K == 's')
            {
                var v = x.S[0] == '\'' ? x.S : x.S[1..];
                var nd = NormDate(v[1..^1].Replace("''", "'"));
                t[i] = new T('s', nd is string s && s != v[1..^1].Replace("''", "'") && ForDateColumn(t, i, columns ??= Columns(t)) ? "'" + s + "'" : v);
                continue;
            }
            if (x.K == 'i' && p.TryGetValue(x.S, out var pv1) && pv1 is string ps && NormDate(ps) is string pn && pn != ps && ForDateColumn(t, i, columns ??= Columns(t)))
                p[x.S] = pn;
            if (x.K == 'o' && x.S == "+")
            {
                bool Texty(int k) => k >= 0 && k < t.Count && (t[k].K == 's' || t[k].K == 'i' && p.TryGetValue(t[k].S, out var pv) && pv is string);
                Next(t, i, out var nx);
                if (Texty(Prev(t, i)) || Texty(nx)) t[i] = new T('o', "||");
                continue;
            }
            if (x.K is not ('i' or 'q')) continue;
            bool call = Next(t, i, out var op) && t[op].S == "(";
            var u = x.K == 'q' ? Unq(x.S).ToUpperInvariant() : x.U;
            if (Next(t, i, out var dot) && t[dot].S == "." && Prev(t, i) is var pv0 && (pv0 < 0 || t[pv0].S != "."))
            {   // drop database and dbo qualifiers: [db].[dbo].x, db..x, dbo.x
                Next(t, dot, out var n2);
                if (u == "DBO" || n2 < t.Count && t[n2].S == ".") { t.RemoveRange(i, (n2 < t.Count && t[n2].S == "." ? n2 : dot) - i + 1); i--; continue; }
                if (n2 < t.Count && t[n2].K is 'i' or 'q' && Unq(t[n2].S).Equals("dbo", StringComparison.OrdinalIgnoreCase)) { t.RemoveRange(i, dot - i + 1); i--; continue; }
                if (u == "SYS" && n2 < t.Count && t[n2].U == "DATABASES") { t.RemoveRange(i, n2 - i); t[i] = new T('i', "sysdatabases"); i--; continue; }
            }
            switch (u)
            {
                case "ISNULL" when call: t[i] = new T('i', "IFNULL"); break;
                case "LEFT" or "RIGHT" when call: t[i] = new T('i', u + "_"); break;
                case "GETDATE" or "GETUTCDATE" or "SYSDATETIME" when call: t.RemoveRange(i, Close(t, op) - i + 1); t.Insert(i, new T('i', Now)); break;
                case "CURRENT_TIMESTAMP": t[i] = new T('i', Now); break;
                case "SCOPE_IDENTITY" when call: t.RemoveRange(i, Close(t, op) - i + 1); t.Insert(i, new T('i', "last_insert_rowid()")); break;
                case "@@IDENTITY": t[i] = new T('i', "last_insert_rowid()"); break;
                case "DATEADD" or "DATEDIFF" or "DATEPART" when call && Next(t, op, out var pt) && t[pt].K == 'i': t[pt] = new T('s', "'" + t[pt].S + "'"); break;
                case "CONVERT" when call:
                    int cm = t.FindIndex(op, x => x.S == ",");
                    var ct = string.Concat(t.GetRange(op + 1, cm - op - 1)).Trim();
                    t.RemoveRange(op + 1, cm - op - 1);
                    t.Insert(op + 1, new T('s', "'" + ct + "'"));
                    t[i] = new T('i', "CONVERT_");
                    break;
                case "CAST" when call:
                    int cl = Close(t, op), asAt = -1;
                    for (int k = op + 1, depth = 0; k < cl; k++)
                        if (t[k].S == "(") depth++; else if (t[k].S == ")") depth--; else if (depth == 0 && Is(t[k], "AS")) asAt = k;
                    if (asAt < 0) break;
                    var ty = string.Concat(t.GetRange(asAt + 1, cl - asAt - 1)).Trim();
                    t.RemoveRange(asAt, cl - asAt);
                    t.Insert(op + 1, new T('s', "'" + ty + "',"));
                    t[i] = new T('i', "CONVERT_");
                    break;
                case "WITH" when call && Next(t, op, out var h) && t[h].U is "NOLOCK" or "ROWLOCK" or "UPDLOCK" or "READPAST" or "HOLDLOCK" or "TABLOCK" or "READUNCOMMITTED":
                    t.RemoveRange(i, Close(t, op) - i + 1); i--; break;
                case "CLUSTERED" or "NONCLUSTERED": t.RemoveAt(i); i--; break;
                case "ON" when Next(t, i, out var pr) && t[pr].K is 'i' or 'q' && Unq(t[pr].S).Equals("PRIMARY", StringComparison.OrdinalIgnoreCase): t.RemoveRange(i, pr - i + 1); i--; break;
                case "MAX" when !call && Prev(t, i) is var pm && pm >= 0 && t[pm].S == "(" && Next(t, i, out var cmx) && t[cmx].S == ")": t.RemoveRange(pm, cmx - pm + 1); i = pm - 1; break;
                case "INSERT" when i == 0 && Next(t, i, out var ni) && t[ni].U != "INTO": t.Insert(i + 1, new T('i', " INTO")); break;
                case "DELETE" when i == 0 && Next(t, i, out var nd2) && t[nd2].U != "FROM": t.Insert(i + 1, new T('i', " FROM")); break;
                case "TRUNCATE" when i == 0 && Next(t, i, out var tt) && t[tt].U == "TABLE": t[i] = new T('i', "DELETE"); t[tt] = new T('i', "FROM"); break;
            }
        }
        if (first == "CREATE")
        {
            var words = t.Where(x => x.K == 'i').Select(x => x.U).ToList();
            if (words.Contains("TABLE") && words.IndexOf("TABLE") < 3)
            {
                int open = t.FindIndex(x => x.S == "("), close = Close(t, open);
                var cols = Items(t, open + 1, close).Select(ColumnDef).ToList();
                if (cols.Any(c => c.Any(x => x.S.Contains("AUTOINCREMENT"))))
                    cols.RemoveAll(c => c.Count > 0 && c[0].U is "CONSTRAINT" or "PRIMARY" && c.Any(x => Is(x, "PRIMARY")));
                var rest = t.GetRange(close, t.Count - close);
                t = t.Take(open + 1).Concat(cols.SelectMany((c, k) => k == 0 ? c : c.Prepend(new T('o', ",")))).Concat(rest).ToList();
            }
            else if (words.Contains("INDEX"))
            {   // index names are per table in SQL Server, per database in SQLite
                int ix = t.FindIndex(x => Is(x, "INDEX"));
                Next(t, ix, out var nm); Next(t, nm, out var on); Next(t, on, out var tb);
                t[nm] = new T('q', "[" + Unq(t[tb].S) + "_" + Unq(t[nm].S) + "]");
                int inc = t.FindIndex(x => Is(x, "INCLUDE"));
                if (inc > 0) t.RemoveRange(inc, Close(t, t.FindIndex(inc, x => x.S == "(")) - inc + 1);
            }
        }
        else if (first == "DROP" && t.Any(x => Is(x, "INDEX")))
        {
            var ids = t.Where(x => x.K is 'i' or 'q').Select(x => Unq(x.S)).Skip(2).Where(x => !x.Equals("ON", StringComparison.OrdinalIgnoreCase)).ToList();
            return "DROP INDEX IF EXISTS [" + (t.Any(x => x.S == ".") ? ids[0] + "_" + ids[1] : ids[1] + "_" + ids[0]) + "]";
        }
        // TOP n -> LIMIT n at the end of that SELECT (right to left so inner selects are done first)
        for (int i = t.Count - 1; i >= 0; i--)
        {
            if (!Is(t[i], "TOP") || !(Prev(t, i) is var ps && ps >= 0 && t[ps].U is "SELECT" or "DISTINCT" or "ALL")) continue;
            Next(t, i, out var n); int nEnd = n;
            if (t[n].S == "(") nEnd = Close(t, n);
            var lim = string.Concat(t.GetRange(n, nEnd - n + 1));
            if (Next(t, nEnd, out var pc, "PERCENT")) { nEnd = pc; lim = "-1"; }
            if (Next(t, nEnd, out var wt, "WITH") && Next(t, wt, out var ti, "TIES")) nEnd = ti;
            int depth = 0, end = i;
            for (; end < t.Count; end++) { if (t[end].S == "(") depth++; else if (t[end].S == ")" && --depth < 0) break; }
            t.Insert(end, new T('i', " LIMIT " + lim + " "));
            t.RemoveRange(i, nEnd - i + 1);
        }
        // SELECT name = expr -> SELECT expr AS name
        for (int s = 0; s < t.Count; s++)
        {
            if (!Is(t[s], "SELECT")) continue;
            int k = s + 1;
            if (Next(t, s, out var dk, "DISTINCT", "ALL")) k = dk + 1;
            for (int depth = 0, start = k; k <= t.Count; k++)
            {
                bool stop = k == t.Count || depth == 0 && (t[k].S == ")" || Is(t[k], "FROM") || Is(t[k], "INTO") || Is(t[k], "WHERE") || Is(t[k], "UNION") || Is(t[k], "ORDER") || Is(t[k], "GROUP"));
                if (stop || depth == 0 && t[k].S == ",")
                {
                    Next(t, start - 1, out var a0);
                    if (a0 < k && t[a0].K is 'i' or 'q' && !t[a0].S.StartsWith('@') && Next(t, a0, out var eq) && eq < k && t[eq].S == "=")
                    {
                        t.Insert(k, new T('i', " AS " + t[a0].S + " "));
                        t.RemoveRange(a0, eq - a0 + 1);
                        k -= eq - a0;
                    }
                    if (stop) break;
                    start = k + 1;
                }
                if (k < t.Count) { if (t[k].S == "(") depth++; else if (t[k].S == ")") depth--; }
            }
        }
        return string.Concat(t);
    }

    // ---- SQLite execution ----

    void Exec(string sql) => Query(sql, new());

    List<Result> Run(string sql, Dictionary<string, object> p)
    {
        if (Regex.IsMatch(sql, @"\bsysdatabases\b", RegexOptions.IgnoreCase))
        {
            Query("CREATE TEMP TABLE IF NOT EXISTS sysdatabases(name TEXT COLLATE NOCASE, dbid INT); DELETE FROM temp.sysdatabases", new());
            var dbs = Dbs();
            for (int i = 0; i < dbs.Length; i++) Query("INSERT INTO temp.sysdatabases VALUES(@n, @i)", new() { ["@n"] = dbs[i], ["@i"] = (long)(i + 1) });
        }
        return Query(sql, p);
    }

    List<Result> Query(string sql, Dictionary<string, object> p)
    {
        var res = new List<Result>();
        var db = con.Handle;
        while (!string.IsNullOrWhiteSpace(sql))
        {
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st, out string tail) != 0) throw Error(db);
            sql = tail;
            if (st == null) continue;
            try
            {
                for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
                {
                    var name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                    if (!p.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
                    _ = v switch
                    {
                        null or DBNull => raw.sqlite3_bind_null(st, i), long l => raw.sqlite3_bind_int64(st, i, l), double d => raw.sqlite3_bind_double(st, i, d),
                        byte[] b => raw.sqlite3_bind_blob(st, i, b), _ => raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture))
                    };
                }
                int n = raw.sqlite3_column_count(st);
                var r = new Result { Names = new string[n], Types = new string[n], Rows = new() };
                var verb = Regex.Match(raw.sqlite3_sql(st).utf8_to_string(), @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
                r.Cmd = verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, "SELECT" or "WITH" => 0xC1, _ => 0 };
                int rc;
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = raw.sqlite3_column_type(st, i) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i), raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                            raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(), raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(), _ => null
                        };
                    r.Rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Error(db);
                if (n > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        var name = raw.sqlite3_column_name(st, i).utf8_to_string();   // unnamed expressions have no name in SQL Server
                        r.Names[i] = Regex.IsMatch(name, @"^[\p{L}_@#][\p{L}\p{N}_@#$]*$") ? name : "";
                        r.Types[i] = TypeOf(raw.sqlite3_column_decltype(st, i).utf8_to_string(), r.Rows.Select(x => x[i]));
                    }
                    r.Count = r.Rows.Count;
                }
                else
                {
                    r.Names = null;
                    if (r.Cmd is 0xC3 or 0xC4 or 0xC5) r.Count = raw.sqlite3_changes(db);
                }
                res.Add(r);
            }
            finally { raw.sqlite3_finalize(st); }
        }
        return res;
    }

    static SqlError Error(sqlite3 db)
    {
        var m = raw.sqlite3_errmsg(db).utf8_to_string();
        Match g;
        if ((g = Regex.Match(m, "no such table: (?:\\w+\\.)?(.*)")).Success) return new(208, $"Invalid object name '{g.Groups[1].Value}'.");
        if ((g = Regex.Match(m, "no such column: (.*)")).Success) return new(207, $"Invalid column name '{g.Groups[1].Value}'.");
        if ((g = Regex.Match(m, "table (\\S+) already exists")).Success) return new(2714, $"There is already an object named '{g.Groups[1].Value}' in the database.");
        if (m.StartsWith("UNIQUE constraint")) return new(2627, "Violation of PRIMARY KEY or UNIQUE constraint. " + m);
        if (m.StartsWith("NOT NULL constraint")) return new(515, "Cannot insert the value NULL into column. " + m);
        if (m.Contains("syntax error")) return new(102, "Incorrect syntax. " + m);
        return new(50000, m);
    }

    // Declared SQLite column type (the T-SQL type written in CREATE TABLE) -> TDS type; undeclared columns are typed by their values.
    static string TypeOf(string decl, IEnumerable<object> vals)
    {
        var d = (decl ?? "").ToLowerInvariant();
        var b = Regex.Match(d, @"^\s*(\w+)").Groups[1].Value;
        switch (b)
        {
            case "int" or "smallint" or "tinyint": return "int";
            case "integer": return vals.Any(x => x is long l && (l > int.MaxValue || l < int.MinValue)) ? "bigint" : "int";
            case "bigint": return "bigint";
            case "bit": return "bit";
            case "float" or "double": return "float";
            case "real": return "real";
            case "money" or "smallmoney": return "money";
            case "decimal" or "numeric":
                var m = Regex.Match(d, @",\s*(\d+)");
                return "decimal" + (m.Success ? m.Groups[1].Value : "0");
            case "date" or "datetime" or "smalldatetime" or "datetime2": return "datetime";
            case "uniqueidentifier": return "guid";
            case "varbinary" or "binary" or "image" or "blob" or "timestamp" or "rowversion": return "varbinary";
            case "": break;
            default: return "nvarchar";
        }
        var v = vals.Where(x => x != null).ToList();
        if (v.Count == 0) return "nvarchar";
        if (v.All(x => x is long)) return v.All(x => (long)x is >= int.MinValue and <= int.MaxValue) ? "int" : "bigint";
        if (v.All(x => x is long or double)) return "float";
        if (v.All(x => x is byte[])) return "varbinary";
        if (v.All(x => x is string s && s.Length == 23 && s[4] == '-' && s[10] == ' ' && s[19] == '.' && TryDate(s, out _))) return "datetime";
        return "nvarchar";
    }
}
