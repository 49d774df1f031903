using System;
using System.IO;
using NetHozlapCommon.Data;
using NetHozlapCommon.Shared;
using Xunit;

namespace NetHozlapCommon.Tests
{
    /// Starts the SQL Server stand-in and points DataAccess at it through the code's own DataAccessConStr.txt
    /// beside the application ({0} = database name); then the DB bootstrap of job 1 (CreateDatabase, AssertDB, AssertDBTables).
    public class DbFixture : IDisposable
    {
        readonly SqlServerStandIn server = new SqlServerStandIn();
        readonly string conStrFile = Path.Combine(Helper.AppPath(), "DataAccessConStr.txt");

        public DbFixture()
        {
            File.WriteAllText(conStrFile, server.ConnectionString("{0}"));
            using (var master = new DataAccess("master"))
                master.CreateDatabase("TelveraHozKL");
            LocalRepository.AssertDB();
            LocalRepository.AssertDBTables();
        }

        public void Dispose()
        {
            File.Delete(conStrFile);
            server.Dispose();
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture> { }
}
