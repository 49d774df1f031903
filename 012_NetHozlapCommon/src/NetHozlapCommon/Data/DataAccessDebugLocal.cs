/*
 * Wraps one SqlConnection to a local SQL Express database and runs raw SQL text on it, either
 * directly or inside a shared bulk transaction. The constructor opens the connection at once.
 * Every query method then builds a SqlCommand on that same connection. BulkExecute starts a
 * transaction on its first call and reuses it until BulkCommit or BulkRollback ends it. Dispose
 * closes the connection and drops it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data
{
    public class DataAccessDebugLocal : IDisposable
    {
        #region Variables
        /// <summary>
        /// Null until the first BulkExecute call, and set back to null by BulkCommit and
        /// BulkRollback; calling either of those before any BulkExecute throws
        /// NullReferenceException.
        /// </summary>
        private SqlTransaction BulkTransaction; 
        private SqlConnection SQLconnect;
        #endregion

        #region CTORs & Finalize Method
        public DataAccessDebugLocal() : this("DebugDB"){}
        public string LastError= string.Empty;
        public string LastConnectionString = string.Empty;

        public DataAccessDebugLocal(string dbName)
        {
            
            // Connects to the .\sqlexpress instance with Windows authentication and pooling off,
            // so Close really ends the session; e.g. dbName "DebugDB" gives Database=DebugDB.
            string s = string.Format("Server={0};Database={1};Trusted_Connection=True;Pooling=false;Encrypt=no;", @".\sqlexpress", dbName);
            try
            {
                OpenConnection(s); 
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
            }
            
        }
        #endregion

        #region Methods
        public bool ExistTable(string tblName)
        {
            try
            {
                string sqltxt = "SELECT OBJECT_ID('dbo.' + @name)";
                
                // OBJECT_ID returns NULL when dbo has no such object, and DBNull becomes an empty
                // string before Helper.nzInt gets it; any exception also yields false.
                bool tblIsExists = Helper.nzInt(ExecuteScalarWithParameter(sqltxt, "@name", tblName)) > 0;
                return tblIsExists;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool ExistDatabase(string dbName)
        {
            // Matches the bare or the bracketed name, so both "Sales" and "[Sales]" find a
            // database named Sales.
            string sqltxt = "SELECT name FROM master.dbo.sysdatabases WHERE ('[' + name + ']' = @name OR name = @name )";

            string val = ExecuteScalarWithParameter(sqltxt, "@name", dbName);
            if (!string.IsNullOrEmpty(val))
                return true;
            return false;
        }

        public void OpenConnection(string connectionString)
        {
            try
            { 
                
                SQLconnect = new SqlConnection(connectionString);
                SQLconnect.Open();
            }
            catch (Exception er)
            {

                // Only the message is kept, so callers cannot catch SqlException specifically and
                // the inner stack trace is lost.
                throw new Exception(er.Message);
            }
           
        }

        public void CloseConnection()
        {
            if (SQLconnect != null)
            {
                SQLconnect.Close();
                SQLconnect.Dispose();
                SQLconnect = null;
            }
        }

        public string GetConnectionState()
        {
            return SQLconnect.State.ToString();
        }

        public string GetConnectionString()
        {
            return SQLconnect.ConnectionString;
        }


        public SqlDataReader ExecuteReader(string SQL)
        {
            var command = new SqlCommand(SQL, SQLconnect);
            // The reader stays open on the shared connection after the command is disposed; since
            // the connection string does not enable MARS, the caller must close it before running
            // another command here.
            var reader = command.ExecuteReader(CommandBehavior.Default);
            command.Dispose();
            return reader;
        }

        public void BulkExecute(string SQL)
        {
            // While this transaction is pending, the other Execute methods build commands without
            // it, and SqlClient rejects them with InvalidOperationException.
            if(BulkTransaction==null)
                BulkTransaction = SQLconnect.BeginTransaction();

            var command = new SqlCommand(SQL, SQLconnect,BulkTransaction);
            command.ExecuteNonQuery();
            command.Dispose();
            
        }

        public void BulkCommit()
        {
            BulkTransaction.Commit();
            BulkTransaction.Dispose();
            BulkTransaction = null;
        }

        public void BulkRollback()
        {
            BulkTransaction.Rollback();
            BulkTransaction.Dispose();
            BulkTransaction = null;
        }

        public void ExecuteNonQuery(string SQL)
        {
            var command = new SqlCommand(SQL, SQLconnect);
            command.ExecuteNonQuery();
            command.Dispose();
        }

        public string ExecuteScalar(string SQL)
        {
            var command = new SqlCommand(SQL, SQLconnect);
            object val = command.ExecuteScalar();
            string strRet = ""; 
            if(val!=null)
                strRet = val.ToString();
            command.Dispose();
            return strRet;
        }

        private string ExecuteScalarWithParameter(string SQL, string paramName, string paramValue)
        {
            var command = new SqlCommand(SQL, SQLconnect);
            // A null value is sent as DBNull.Value, because a null parameter value would not be
            // sent as SQL NULL.
            command.Parameters.AddWithValue(paramName, (object)paramValue ?? DBNull.Value);
            object val = command.ExecuteScalar();
            string strRet = "";
            if (val != null)
                strRet = val.ToString();
            command.Dispose();
            return strRet;
        }
       
        public DataTable ExecuteDataTable(string SQL)
        {
            var command = new SqlCommand(SQL, SQLconnect);
            var da = new SqlDataAdapter(command);
            var ds = new DataSet();
            da.Fill(ds);
            command.Dispose();
            // Only the first result set is returned; a statement that returns no rows set makes
            // Tables[0] throw.
            return ds.Tables[0];
        }

        public void DropTable(string tableName)
        {
            try
            {
                // ExistTable checks under the dbo schema, while the DROP uses the name exactly as
                // given.
                if (ExistTable(tableName))
                    ExecuteNonQuery("DROP TABLE " + tableName);
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
            }
        }

        public void CreateTable(string tableName, string fields)
        {
            try
            {
                // E.g. ("T", "Id int, Name nvarchar(50)") gives "CREATE TABLE T (Id int, Name
                // nvarchar(50))".
                string sqltxt = string.Format("CREATE TABLE {0} ({1})", tableName, fields);
                ExecuteNonQuery(sqltxt);
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
            }
        }

        #endregion

        #region Implementation of IDisposable

        public void Dispose()
        {
            // Closing the connection while a bulk transaction is still open lets the server roll
            // it back.
            CloseConnection();
        }
        #endregion
    }
}
