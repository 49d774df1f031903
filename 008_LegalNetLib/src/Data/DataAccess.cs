using System;
using System.Data;

namespace LegalNetLib.Data
{
    /// <summary>
    /// One open connection to the Legal database: SQL Server or Access (OleDb), as Settings.IsSQLDB() says.
    /// </summary>
    public class DataAccess : IDisposable
    {
        IDataConnect db;

        public DataAccess()
        {
            if (Settings.IsSQLDB())
                db = new DataConnectSQL();
            else
                db = new DataConnectOLEDB();
            db.DataConnect(Settings.ConnectionString());
        }

        public string ExecuteScalar(string SQL, int commandTimeout = 0) { return db.ExecuteScalar(SQL, commandTimeout); }

        public int ExecuteNonQuery(string SQL) { return db.ExecuteNonQuery(SQL); }

        public IDataReader ExecuteReader(string SQL, int commandTimeout = 0) { return db.ExecuteReader(SQL, commandTimeout); }

        public DataTable ExecuteDataTable(string SQL) { return db.ExecuteDataTable(SQL); }

        public void BulkExecute(string SQL) { db.BulkExecute(SQL); }

        public void BulkCommit() { db.BulkCommit(); }

        public void BulkRollback() { db.BulkRollback(); }

        public string GetConnectionState() { return db.GetConnectionState(); }

        /// <summary>Reader for SQL whose values @p0, @p1, … are given as parameters.</summary>
        public IDataReader QueryReader(string SQL, params object[] values)
        {
            using (IDbCommand command = db.CreateCommand(SQL, values))
                return command.ExecuteReader();
        }

        public object QueryScalar(string SQL, params object[] values)
        {
            using (IDbCommand command = db.CreateCommand(SQL, values))
                return command.ExecuteScalar();
        }

        public int Execute(string SQL, params object[] values)
        {
            using (IDbCommand command = db.CreateCommand(SQL, values))
                return command.ExecuteNonQuery();
        }

        /// <summary>Runs an INSERT with parameters; returns the new row's identity.</summary>
        public int Insert(string SQL, params object[] values) { return db.Insert(SQL, values); }

        public void CloseConnection()
        {
            if (db != null) { db.CloseConnection(); }
        }

        public void Dispose()
        {
            CloseConnection();
        }
    }
}
