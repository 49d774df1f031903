// Stand-in for System.Data.OleDb, which throws on Mono (and whose finaliser kills the process).
// Same type names, only the members the project calls. A Jet/ACE connection string (Provider
// Microsoft.Jet.OLEDB / Microsoft.ACE.OLEDB, or a .mdb/.accdb data source) opens an SQLite file of
// that path with Mono's Mono.Data.Sqlite; a database file that does not exist yet is created from
// the schema script <name>.sql found beside it or in the program folder. Jet SQL is translated for
// SQLite (#dates#, TOP n, Now(), Date(), LEN, & concatenation, DELETE *, @@IDENTITY); [names] and
// IIF run as they are. Any other provider string (SQLOLEDB, SQLNCLI, MSOLEDBSQL) goes, without its
// Provider key, to System.Data.SqlClient. Parameters are bound in order; on Jet, as Jet does, by position
// whatever their names (? or @name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        string _conStr = "";
        internal DbConnection Inner;
        internal bool IsJet;
        internal DbDataReader OpenReader;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get => _conStr;
            set
            {
                _conStr = value ?? "";
                var b = new DbConnectionStringBuilder { ConnectionString = _conStr };
                string provider = b.TryGetValue("Provider", out var p) ? p.ToString() : "";
                string source = b.TryGetValue("Data Source", out var d) ? d.ToString() : "";
                IsJet = Regex.IsMatch(provider, "Jet|ACE", RegexOptions.IgnoreCase) || Regex.IsMatch(source, @"\.(mdb|accdb)$", RegexOptions.IgnoreCase);
                if (IsJet)
                    Inner = new SqliteConnection(new DbConnectionStringBuilder { ["Data Source"] = source }.ConnectionString);
                else
                {
                    b.Remove("Provider");
                    Inner = new SqlConnection(b.ConnectionString);
                }
            }
        }
        public override string Database => Inner?.Database ?? "";
        public override string DataSource => Inner?.DataSource ?? "";
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Close() => Inner?.Close();

        public override void Open()
        {
            if (IsJet)
            {
                string path = new DbConnectionStringBuilder { ConnectionString = _conStr }["Data Source"].ToString();
                bool create = !File.Exists(path) || new FileInfo(path).Length == 0;
                Inner.Open();
                if (create) CreateFromScript(path);
            }
            else Inner.Open();
        }

        // The schema script that stands for the shipped .mdb: <name>.sql beside the file or in the program folder. Its SQL
        // Server column types are taken as SQLite's: int IDENTITY(1,1) becomes INTEGER (a numbered key) and (max) goes.
        void CreateFromScript(string path)
        {
            string name = Path.GetFileNameWithoutExtension(path.Replace('\\', '/')) + ".sql";
            string script = new[] { Path.GetDirectoryName(Path.GetFullPath(path)), AppDomain.CurrentDomain.BaseDirectory }
                .Select(dir => Path.Combine(dir, name)).FirstOrDefault(File.Exists);
            if (script == null) return;
            using (var cmd = Inner.CreateCommand()) { cmd.CommandText = Regex.Replace(File.ReadAllText(script), @"int IDENTITY\(1,1\)", "INTEGER").Replace("(max)", ""); cmd.ExecuteNonQuery(); }
        }

        public new OleDbCommand CreateCommand() => new OleDbCommand("", this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        public new OleDbTransaction BeginTransaction() => new OleDbTransaction(this, Inner.BeginTransaction());
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new OleDbTransaction(this, Inner.BeginTransaction(isolationLevel));
        protected override void Dispose(bool disposing) { if (disposing) Inner?.Dispose(); base.Dispose(disposing); }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection _con;
        internal readonly DbTransaction Inner;
        internal OleDbTransaction(OleDbConnection con, DbTransaction inner) { _con = con; Inner = inner; }
        public new OleDbConnection Connection => _con;
        protected override DbConnection DbConnection => _con;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class OleDbCommand : DbCommand
    {
        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }
        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OleDbTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => Parameters;
        public new OleDbParameter CreateParameter() => new OleDbParameter();
        protected override DbParameter CreateDbParameter() => CreateParameter();
        public override void Cancel() { }
        public override void Prepare() { }

        // A command of the provider underneath, with the SQL in its dialect and the ? parameters bound in order.
        DbCommand Build()
        {
            var cmd = Connection.Inner.CreateCommand();
            cmd.CommandTimeout = CommandTimeout;
            cmd.Transaction = Transaction?.Inner;
            int n = 0;
            cmd.CommandText = Connection.IsJet ? JetSql.ToSqlite(CommandText) : JetSql.MapOutsideLiterals(CommandText, s => Regex.Replace(s, @"\?", m => "@p" + n++));
            for (int i = 0; i < Parameters.Count; i++)
            {
                var p = cmd.CreateParameter();
                p.Value = Parameters[i].Value ?? DBNull.Value;
                if (!Connection.IsJet) p.ParameterName = "@p" + i;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            // As SQL Server's OLE DB provider does: a command on a connection whose reader is still open runs on an implicit second connection.
            if (!Connection.IsJet && Connection.OpenReader?.IsClosed == false)
                using (var implicitConnection = new OleDbConnection(Connection.ConnectionString))
                {
                    implicitConnection.Open();
                    var cmd = new OleDbCommand(CommandText, implicitConnection) { CommandTimeout = CommandTimeout };
                    foreach (OleDbParameter p in Parameters) cmd.Parameters.Add(p);
                    return cmd.ExecuteNonQuery();
                }
            using (var c = Build()) return c.ExecuteNonQuery();
        }
        public override object ExecuteScalar() { using (var c = Build()) return c.ExecuteScalar(); }
        public new OleDbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior) => new OleDbDataReader(Connection.OpenReader = Build().ExecuteReader(behavior));
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public override DbType DbType { get; set; } = DbType.Object;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.Object;
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> _items = new List<OleDbParameter>();
        public new OleDbParameter this[int index] { get => _items[index]; set => _items[index] = value; }
        public OleDbParameter Add(OleDbParameter p) { _items.Add(p); return p; }
        public OleDbParameter AddWithValue(string parameterName, object value) => Add(new OleDbParameter(parameterName, value));
        public override int Count => _items.Count;
        public override object SyncRoot => _items;
        public override int Add(object value) { _items.Add((OleDbParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => _items.Clear();
        public override bool Contains(object value) => _items.Contains(value as OleDbParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _items.GetEnumerator();
        protected override DbParameter GetParameter(int index) => _items[index];
        protected override DbParameter GetParameter(string parameterName) => _items[IndexOf(parameterName)];
        public override int IndexOf(object value) => _items.IndexOf(value as OleDbParameter);
        public override int IndexOf(string parameterName) => _items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => _items.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => _items.Remove(value as OleDbParameter);
        public override void RemoveAt(int index) => _items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => _items[index] = (OleDbParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => _items[IndexOf(parameterName)] = (OleDbParameter)value;
    }

    public sealed class OleDbDataReader : DbDataReader
    {
        readonly DbDataReader _r;
        internal OleDbDataReader(DbDataReader inner) { _r = inner; }
        public override object this[int ordinal] => _r[ordinal];
        public override object this[string name] => _r[name];
        public override int Depth => _r.Depth;
        public override int FieldCount => _r.FieldCount;
        public override bool HasRows => _r.HasRows;
        public override bool IsClosed => _r.IsClosed;
        public override int RecordsAffected => _r.RecordsAffected;
        public override bool GetBoolean(int i) => _r.GetBoolean(i);
        public override byte GetByte(int i) => _r.GetByte(i);
        public override long GetBytes(int i, long o, byte[] b, int bo, int l) => _r.GetBytes(i, o, b, bo, l);
        public override char GetChar(int i) => _r.GetChar(i);
        public override long GetChars(int i, long o, char[] b, int bo, int l) => _r.GetChars(i, o, b, bo, l);
        public override string GetDataTypeName(int i) => _r.GetDataTypeName(i);
        public override DateTime GetDateTime(int i) => _r.GetDateTime(i);
        public override decimal GetDecimal(int i) => _r.GetDecimal(i);
        public override double GetDouble(int i) => _r.GetDouble(i);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override Type GetFieldType(int i) => _r.GetFieldType(i);
        public override float GetFloat(int i) => _r.GetFloat(i);
        public override Guid GetGuid(int i) => _r.GetGuid(i);
        public override short GetInt16(int i) => _r.GetInt16(i);
        public override int GetInt32(int i) => _r.GetInt32(i);
        public override long GetInt64(int i) => _r.GetInt64(i);
        public override string GetName(int i) => _r.GetName(i);
        public override int GetOrdinal(string name) => _r.GetOrdinal(name);
        public override string GetString(int i) => _r.GetString(i);
        public override object GetValue(int i) => _r.GetValue(i);
        public override int GetValues(object[] values) => _r.GetValues(values);
        public override bool IsDBNull(int i) => _r.IsDBNull(i);
        public override bool NextResult() => _r.NextResult();
        public override bool Read() => _r.Read();
        public override DataTable GetSchemaTable() => _r.GetSchemaTable();
        public override void Close() => _r.Close();
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) { SelectCommand = new OleDbCommand(selectCommandText, selectConnection); }
        public new OleDbCommand SelectCommand { get => (OleDbCommand)base.SelectCommand; set => base.SelectCommand = value; }
        public new OleDbCommand InsertCommand { get => (OleDbCommand)base.InsertCommand; set => base.InsertCommand = value; }
        public new OleDbCommand UpdateCommand { get => (OleDbCommand)base.UpdateCommand; set => base.UpdateCommand = value; }
        public new OleDbCommand DeleteCommand { get => (OleDbCommand)base.DeleteCommand; set => base.DeleteCommand = value; }
    }

    /// <summary>The Jet SQL the project sends, in SQLite's dialect. String literals are left as they are.</summary>
    public static class JetSql
    {
        public static string MapOutsideLiterals(string sql, Func<string, string> map) =>
            string.Concat(Regex.Split(sql ?? "", "('(?:[^']|'')*')").Select(s => s.StartsWith("'") ? s : map(s)));

        public static string ToSqlite(string sql)
        {
            string limit = null;
            string r = MapOutsideLiterals(sql, s =>
            {
                s = Regex.Replace(s, @"#([^#]+)#", m => DateTime.TryParse(m.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? "'" + d.ToString("yyyy-MM-dd HH:mm:ss") + "'" : m.Value);
                s = Regex.Replace(s, @"\bSELECT(\s+DISTINCT)?\s+TOP\s+(\d+)", m => { limit = m.Groups[2].Value; return "SELECT" + m.Groups[1].Value; }, RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\bNow\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\bDate\(\s*\)", "date('now','localtime')", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\bLEN\s*\(", "LENGTH(", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\bDELETE\s*\*", "DELETE", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"@\w+", "?");
                return s.Replace("&", "||");
            });
            if (limit != null) r = r.TrimEnd().TrimEnd(';') + " LIMIT " + limit;
            return r;
        }
    }
}
