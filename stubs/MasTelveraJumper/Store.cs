// Stand-in helper: the host's database, registry and dialog answers, kept as plain JSON/text files in the data folder
// named by the environment variable TELVERA_STANDIN_DIR (default: <temp>/telvera-standin).
//   <table>.json          rows of one table (list of column -> text), e.g. cases, acts, bills, diary, gcal_trace
//   settings.json         settings and registry values (DirAppPath, DirShared, SqlServerName, CurrentUser, ...)
//   <Dialog>.answers.txt  what the user "picks" in a host dialog (SelectCase, FileOpenAs, FileSaveAs, ...), one line per call
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace MasTelveraJumper
{
    public static class Store
    {
        public const string Row = "!$!", Col = "!@!";

        public static string Dir
        {
            get
            {
                string d = Environment.GetEnvironmentVariable("TELVERA_STANDIN_DIR");
                if (string.IsNullOrEmpty(d)) d = Path.Combine(Path.GetTempPath(), "telvera-standin");
                Directory.CreateDirectory(d);
                return d;
            }
        }

        static string FileOf(string table) => Path.Combine(Dir, table + ".json");

        public static string Str(object v) => v is DateTime t ? t.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture)
            : v is bool b ? (b ? "1" : "0") : Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";

        public static List<Dictionary<string, string>> Rows(string table)
        {
            string f = FileOf(table);
            return (File.Exists(f) ? JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(f)) : null)
                   ?? new List<Dictionary<string, string>>();
        }

        public static void Save(string table, List<Dictionary<string, string>> rows) =>
            File.WriteAllText(FileOf(table), JsonConvert.SerializeObject(rows, Formatting.Indented));

        public static string Get(Dictionary<string, string> row, string col) =>
            row != null && row.TryGetValue(col, out string v) ? v ?? "" : "";

        public static int Int(string s) => int.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out int i) ? i : 0;
        public static bool Bool(string s) => s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);

        /// <summary>Adds a row (name/value pairs) with the next ID and returns that ID.</summary>
        public static int Insert(string table, params object[] nameValues)
        {
            var rows = Rows(table);
            int id = rows.Count == 0 ? 1 : rows.Max(r => Int(Get(r, "ID"))) + 1;
            var row = new Dictionary<string, string> { ["ID"] = Str(id) };
            Set(row, nameValues);
            rows.Add(row);
            Save(table, rows);
            return id;
        }

        static void Set(Dictionary<string, string> row, object[] nameValues)
        {
            for (int i = 0; i + 1 < nameValues.Length; i += 2) row[(string)nameValues[i]] = Str(nameValues[i + 1]);
        }

        public static Dictionary<string, string> Find(string table, string col, object value) =>
            Rows(table).FirstOrDefault(r => Get(r, col) == Str(value));

        public static IEnumerable<Dictionary<string, string>> Where(string table, string col, object value) =>
            Rows(table).Where(r => Get(r, col) == Str(value));

        /// <summary>Sets columns on every row where col == value; returns how many rows changed.</summary>
        public static int Update(string table, string col, object value, params object[] nameValues)
        {
            var rows = Rows(table);
            int n = 0;
            foreach (var r in rows.Where(r => Get(r, col) == Str(value))) { Set(r, nameValues); n++; }
            if (n > 0) Save(table, rows);
            return n;
        }

        /// <summary>The host's table text: rows joined by !$!, columns by !@! (given columns, or every column not starting with '_').</summary>
        public static string Table(IEnumerable<Dictionary<string, string>> rows, params string[] cols) =>
            string.Join(Row, rows.Select(r => string.Join(Col, cols.Length > 0 ? cols.Select(c => Get(r, c))
                : r.Where(kv => !kv.Key.StartsWith("_")).Select(kv => kv.Value ?? ""))));

        public static string Setting(string name, string def = "")
        {
            string f = Path.Combine(Dir, "settings.json");
            var s = File.Exists(f) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(f)) : null;
            return s != null && s.TryGetValue(name, out string v) && v != null ? v : def;
        }

        public static void SetSetting(string name, object value)
        {
            string f = Path.Combine(Dir, "settings.json");
            var s = (File.Exists(f) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(f)) : null)
                    ?? new Dictionary<string, string>();
            s[name] = Str(value);
            File.WriteAllText(f, JsonConvert.SerializeObject(s, Formatting.Indented));
        }

        /// <summary>The user's next choice in a host dialog: the first line of &lt;dialog&gt;.answers.txt (removed once used), else def.</summary>
        public static string Answer(string dialog, string def = "")
        {
            string f = Path.Combine(Dir, dialog + ".answers.txt");
            if (!File.Exists(f)) return def;
            var lines = File.ReadAllLines(f).ToList();
            if (lines.Count == 0) return def;
            File.WriteAllLines(f, lines.Skip(1));
            return lines[0];
        }

        /// <summary>Appends one line to &lt;name&gt;.log (what a host window was asked to do).</summary>
        public static void Log(string name, string line) =>
            File.AppendAllText(Path.Combine(Dir, name + ".log"), DateTime.Now.ToString("s") + "\t" + line + Environment.NewLine);
    }
}
