/*
 * Wraps one SqlConnection to SQL Server. DataConnect opens it, every command method reuses it, and
 * CloseConnection or Dispose releases it. Commands are built from raw SQL strings, and scalar
 * results come back as strings. BulkExecute, BulkCommit and BulkRollback share one transaction
 * field, so each batch ends with a commit or rollback before the next begins.
 */
using LegalNetLib.Shared;
using System;
using System.Data;
using System.Data.SqlClient;

namespace LegalNetLib.Data
{
    internal partial class DataConnectSQL : IDataConnect, System.IDisposable
    {
        public string LastError = string.Empty;

        /// <summary>
        /// Null until the first BulkExecute, and set back to null by BulkCommit and BulkRollback.
        /// </summary>
        SqlTransaction BulkTransaction = null;
        SqlConnection SQLconnect = null;

        /// <summary>
        /// Opens the connection at once; failures reach the caller.
        /// </summary>
        public void DataConnect(string connectionString)
        {
            try
            {   
                SQLconnect = new SqlConnection(connectionString);
                SQLconnect.Open();
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }

        public bool ExistTable(string tblName)
        {
            try
            {
                // OBJECT_ID returns NULL for an unknown table, which ExecuteScalar turns into an
                // empty string; any exception also counts as not existing.
                string sql = string.Format("SELECT OBJECT_ID('dbo.{0}')", (tblName ?? string.Empty).Replace("'", "''"));
                return Helper.nzInt(ExecuteScalar(sql, 0)) != 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool ExistDatabase(string dbName)
        {
            // Matches the name as given or in brackets, so both Legal and [Legal] find a database
            // named Legal.
            string sql = string.Format("SELECT name FROM master.dbo.sysdatabases WHERE ('[' + name + ']' = '{0}' OR name = '{0}' )", (dbName ?? string.Empty).Replace("'", "''"));
            if (!string.IsNullOrEmpty(ExecuteScalar(sql, 0)))
                return true;
            
            return false;
        }

        /// <summary>
        /// Does nothing when already closed, because the field is nulled after disposal.
        /// </summary>
        public void CloseConnection()
        {
            if (SQLconnect != null)
            {
                SQLconnect.Close();
                SQLconnect.Dispose();
                SQLconnect = null;
            }
        }

        void System.IDisposable.Dispose()
        {
            CloseConnection();
        }

        public string GetConnectionState()
        {
            return SQLconnect.State.ToString();
        }

        /// <summary>
        /// The command is disposed right away, but the reader stays open on the shared connection
        /// until the caller disposes it. A timeout of 0 keeps the default.
        /// </summary>
        public IDataReader ExecuteReader(string SQL, int commandTimeout = 0)
        {
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(SQL, SQLconnect);
            if (commandTimeout > 0) { command.CommandTimeout = commandTimeout; }
            System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.Default);
            command.Dispose();
            command = null;
            return reader;
        }

        /// <summary>
        /// The first call begins a transaction, and each later call joins it until BulkCommit or
        /// BulkRollback.
        /// </summary>
        public void BulkExecute(string SQL)
        {
            if (BulkTransaction == null)
            {
                BulkTransaction = SQLconnect.BeginTransaction();
            }
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(SQL, SQLconnect, BulkTransaction);
            command.ExecuteNonQuery();
            command.Dispose();
        }

        public void BulkCommit()
        {
            // Needs a prior BulkExecute; clearing the field lets the next BulkExecute start a new
            // transaction.
            BulkTransaction.Commit();
            BulkTransaction.Dispose();
            BulkTransaction = null;
        }

        public void BulkRollback()
        {
            // Errors are swallowed, including the case where no transaction is open.
            try
            {
                BulkTransaction.Rollback();
                BulkTransaction.Dispose();
                BulkTransaction = null;
            }
            catch (Exception) { }
        }

        public int ExecuteNonQuery(string SQL)
        {
            if (SQLconnect.State == ConnectionState.Closed) { SQLconnect.Open(); }

            // Only the first six characters decide. An INSERT returns the new identity through
            // SCOPE_IDENTITY, and anything else returns 0. A statement shorter than six characters
            // throws from Substring.
            if (SQL.Trim().Substring(0, 6).ToUpper() == "INSERT")
            {
                SQL = SQL + ";SELECT SCOPE_IDENTITY()";
                return Helper.nzInt(ExecuteScalar(SQL, 0));
            }
            else
            {
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(SQL, SQLconnect);
                command.ExecuteNonQuery();
                command.Dispose();
                return 0;
            }
        }

        public string ExecuteScalar(string SQL, int commandTimeout = 0)
        {
            if (SQLconnect.State == ConnectionState.Closed) { SQLconnect.Open(); }

            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(SQL, SQLconnect);
            if (commandTimeout > 0) { command.CommandTimeout = commandTimeout; }
            // A missing row (null) and a database NULL (DBNull, whose ToString is empty) both give
            // an empty string.
            object result = command.ExecuteScalar();
            string ret = "";
            if (result != null)
            {
                ret = result.ToString();
            }
            command.Dispose();
            command = null;
            return ret;
        }

        public void ExecuteCommand(SqlCommand command)
        {
            // The command is rebound to this connection, run and then disposed.
            command.Connection = SQLconnect;
            command.ExecuteNonQuery();
            command.Dispose();
        }

        public DataTable ExecuteDataTable(string SQL)
        {
            using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(SQL, SQLconnect))
            {
                System.Data.DataSet dataSet = new DataSet();
                // Fill opens and closes the connection itself if it is closed; the result set is
                // returned as the table named onetable.
                adapter.Fill(dataSet, "onetable");
                return dataSet.Tables["onetable"];
            }
        }

        public void DropTable(string tableName)
        {
            try
            {
                // Errors are logged, not thrown, so the caller cannot tell whether the drop
                // happened.
                if (this.ExistTable(tableName))
                {
                    this.ExecuteNonQuery("DROP TABLE " + tableName);
                }
            }
            catch (System.Exception ex)
            {
                Helper.ErrLog(ex);
            }
        }

        public void CreateTable(string tableName, string fields)
        {
            try
            {
                // fields holds raw column definitions, and failures are only logged.
                string sql = string.Format("CREATE TABLE {0} ({1})", tableName, fields);
                ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
            }
        }

    }
}
