/*
 * Runs SQL against one OLE DB connection that DataConnect opens and every other method reuses, so
 * DataConnect must come first. Each query method rewrites its SQL with ConvertToAnsiSQL and then
 * builds a command from that connection. BulkExecute opens a transaction on its first call and
 * reuses it until BulkCommit or BulkRollback clears it. Disposing closes the connection.
 */
using System;
using System.Data;
using Stubs.OleDb;

namespace LegalNetLib.Data
{
    partial class DataConnectOLEDB : IDataConnect, IDisposable
    {
        OleDbConnection OLEconnect = null;
        OleDbTransaction BulkTransaction = null;

        public void DataConnect(string connectionString)
        {
            try 
            {   
                OLEconnect = new OleDbConnection(connectionString);
                OLEconnect.Open();
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }

        /// <summary>
        /// Safe to call more than once, because the field is nulled after the first close.
        /// </summary>
        public void CloseConnection()
        { 
            if (OLEconnect != null)
            {
                OLEconnect.Close();
                OLEconnect.Dispose();
                OLEconnect = null;
            }
        }

        /// <summary>
        /// Needs an open connection from DataConnect, since the field is null before then and after
        /// CloseConnection.
        /// </summary>
        public string GetConnectionState()
        {
            return OLEconnect.State.ToString();
        }

        /// <summary>
        /// Drops the N prefix from string literals, turns + concatenation next to a literal into
        /// &amp;, and adds * after DELETE. For example, SELECT Name + ' x' WHERE A = N'abc' becomes
        /// SELECT Name &amp; ' x' WHERE A = 'abc', and DELETE FROM T becomes DELETE *FROM T.
        /// </summary>
        string ConvertToAnsiSQL(string sql)
        {
            // Only the N prefix of a literal is dropped; an N inside a literal (as in N'DAN''S') stays.
            return System.Text.RegularExpressions.Regex.Replace(sql, @"(?:\bN)?('(?:[^']|'')*')", "$1").Replace(" + '", " & '").Replace("' + ", "' & ").Replace("DELETE ", "DELETE *");
        }

        public System.Data.IDataReader ExecuteReader(string SQL, int commandTimeout = 0)
        {
            SQL = ConvertToAnsiSQL(SQL);
            Stubs.OleDb.OleDbCommand command = new Stubs.OleDb.OleDbCommand();
            command = OLEconnect.CreateCommand();
            if (commandTimeout > 0) { command.CommandTimeout = commandTimeout; }
            command.CommandText = SQL.ToString();
            Stubs.OleDb.OleDbDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.Default);
            command.Dispose();
            command = null;
            return reader;
        }

        /// <summary>
        /// Returns the new identity after an INSERT and 0 for any other statement, not the count of
        /// affected rows.
        /// </summary>
        public int ExecuteNonQuery(string SQL)
        {
            int retVal = 0;
            SQL = ConvertToAnsiSQL(SQL);
            Stubs.OleDb.OleDbCommand command = new Stubs.OleDb.OleDbCommand();
            command = OLEconnect.CreateCommand();
            command.CommandText = SQL.ToString();
            command.ExecuteNonQuery();

            // Only the first six characters after trimming are checked, case-insensitively, to
            // spot an INSERT.
            if (SQL.Trim().Substring(0, 6).ToUpper() == "INSERT")
            {
                // Runs on the same connection right after the insert, so @@Identity reflects that
                // insert.
                command.CommandText = "Select @@Identity";
                retVal = Convert.ToInt32(command.ExecuteScalar());
            }

            command.Dispose();
            command = null;
            return retVal;
        }

        public string ExecuteScalar(string SQL, int commandTimeout = 0)
        {
            SQL = ConvertToAnsiSQL(SQL);
            Stubs.OleDb.OleDbCommand command = new Stubs.OleDb.OleDbCommand();
            command = OLEconnect.CreateCommand();
            if (commandTimeout > 0) { command.CommandTimeout = commandTimeout; }
            command.CommandText = SQL.ToString();
            object result = command.ExecuteScalar();
            // A null result becomes an empty string, so callers cannot tell no row apart from an
            // empty value.
            string ret = "";
            if (result != null)
            {
                ret = result.ToString();
            }
            command.Dispose();
            command = null;
            return ret;
        }

        public System.Data.DataTable ExecuteDataTable(string sql)
        {
            sql = ConvertToAnsiSQL(sql);

            Stubs.OleDb.OleDbCommand command = new Stubs.OleDb.OleDbCommand();
            command = OLEconnect.CreateCommand();
            command.CommandText = sql.ToString();

            Stubs.OleDb.OleDbDataAdapter adapter = new Stubs.OleDb.OleDbDataAdapter(command);
            System.Data.DataSet dataSet = new System.Data.DataSet();
            adapter.Fill(dataSet);
            command.Dispose();

            // Only the first result set is returned, even if the query produces several.
            return dataSet.Tables[0];
        }

        public void BulkExecute(string SQL)
        {
            SQL = ConvertToAnsiSQL(SQL);
            // Later calls join the same open transaction, so all statements commit or roll back
            // together.
            if (BulkTransaction == null)
            {
                BulkTransaction = OLEconnect.BeginTransaction();
            }
            OleDbCommand command = new OleDbCommand(SQL, OLEconnect, BulkTransaction);
            command.ExecuteNonQuery();
            command.Dispose();
        }

        /// <summary>
        /// Needs an earlier BulkExecute, because the transaction is null until then.
        /// </summary>
        public void BulkCommit()
        {            
            BulkTransaction.Commit();
            BulkTransaction.Dispose();
            BulkTransaction = null;
        }

        /// <summary>
        /// Any exception is swallowed, so calling this with no open transaction does nothing.
        /// </summary>
        public void BulkRollback()
        {
            try
            {
                BulkTransaction.Rollback();
                BulkTransaction.Dispose();
                BulkTransaction = null;
            }
            catch (Exception) { }
        }

        void IDisposable.Dispose()
        {
            CloseConnection();
        }

    }
}
