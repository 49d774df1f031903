using System;
using NetHozlapCommon.Data;
using Xunit;

namespace NetHozlapCommon.Tests
{
    [Collection("db")]
    public class BootstrapAndLogTests
    {
        /// Job 1: CreateDatabase + AssertDBTables (fixture) made every table; settings and request ids.
        [Fact]
        public void DatabaseTablesSettingsAndRequestIds()
        {
            foreach (var t in new[] { "RegDB", "LogDB", "FilesIN", "Events", "EntityDB", "EntityDocs", "EntityItems", "ItemsCase", "ItemsCaseParty",
                "MotionOut", "FileOut", "OpenCaseOut", "MotionOutResponseFiles", "EventReset", "SpecialOverride", "DebtFundCalc" })
                Assert.True(LocalRepository.ExistTable(t), t);
            LocalRepository.AssertDBTables();

            LocalRepository.SetValue(LocalRepository.RepositoryKey.MainFolder, @"C:\נתונים\o'k");
            LocalRepository.SetValue(LocalRepository.RepositoryKey.MainFolder, @"C:\נתונים\o'k2");
            Assert.Equal(@"C:\נתונים\o'k2", LocalRepository.GetValue(LocalRepository.RepositoryKey.MainFolder));
            int n = LocalRepository.GetNewRequestID();
            Assert.Equal(n + 1, LocalRepository.GetNewRequestID());
        }

        /// Job 10: the action log; GetLogSignCount counts the SIGN rows of the last days.
        [Fact]
        public void ActionLogAndSignCount()
        {
            int before = LocalRepository.GetLogSignCount(1);
            LocalRepository.LogSignAction("a'.pdf");
            LocalRepository.LogSignAction("b.pdf");
            LocalRepository.LogActionDebug("step", "note's", "123456");
            LocalRepository.LogActionException(new InvalidOperationException("boom"), "123456");
            Assert.Equal(before + 2, LocalRepository.GetLogSignCount(1));
            using (var db = new DataAccess())
            {
                Assert.Equal("1", db.ExecuteScalar("SELECT COUNT(*) FROM LogDB WHERE Title='EX' AND ValueText='boom' AND UserLicId='123456'"));
                Assert.Equal("note's", db.ExecuteScalar("SELECT Notes FROM LogDB WHERE Title='DEBUG'"));
            }
        }
    }
}
