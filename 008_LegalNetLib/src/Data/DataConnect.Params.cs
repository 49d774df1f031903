using System.Data;
using System.Data.SqlClient;
using Stubs.OleDb;

namespace LegalNetLib.Data
{
    internal partial class DataConnectSQL
    {
        public IDbCommand CreateCommand(string SQL, object[] values)
        {
            if (SQLconnect.State == ConnectionState.Closed) { SQLconnect.Open(); }
            SqlCommand command = new SqlCommand(SQL, SQLconnect);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? System.DBNull.Value);
            return command;
        }

        public int Insert(string SQL, object[] values)
        {
            using (IDbCommand command = CreateCommand(SQL + ";SELECT SCOPE_IDENTITY()", values))
                return Shared.Helper.nzInt(command.ExecuteScalar());
        }
    }

    partial class DataConnectOLEDB
    {
        public IDbCommand CreateCommand(string SQL, object[] values)
        {
            OleDbCommand command = new OleDbCommand(SQL, OLEconnect);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? System.DBNull.Value);
            return command;
        }

        public int Insert(string SQL, object[] values)
        {
            using (IDbCommand command = CreateCommand(SQL, values))
            {
                command.ExecuteNonQuery();
                command.CommandText = "Select @@Identity";
                command.Parameters.Clear();
                return Shared.Helper.nzInt(command.ExecuteScalar());
            }
        }
    }
}
