using System.Data;

namespace LegalNetLib.Data
{
    /// <summary>What DataConnectSQL and DataConnectOLEDB both offer to DataAccess.</summary>
    internal interface IDataConnect
    {
        void DataConnect(string connectionString);
        void CloseConnection();
        string GetConnectionState();
        IDataReader ExecuteReader(string SQL, int commandTimeout = 0);
        int ExecuteNonQuery(string SQL);
        string ExecuteScalar(string SQL, int commandTimeout = 0);
        DataTable ExecuteDataTable(string sql);
        void BulkExecute(string SQL);
        void BulkCommit();
        void BulkRollback();
        /// <summary>A command whose values @p0, @p1, … are bound as parameters.</summary>
        IDbCommand CreateCommand(string SQL, object[] values);
        /// <summary>Runs an INSERT with parameters and returns the new identity.</summary>
        int Insert(string SQL, object[] values);
    }
}
