using System;
using System.Linq;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.Information;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Data.SysTableSchema;
using NetHozlapCommon.Model.Events.Entity;
using Xunit;

namespace NetHozlapCommon.Tests
{
    [Collection("db")]
    public class ReferenceTablesTests
    {
        static void Generic(RdTables table, params string[] values)
        {
            var t = new rt_SysTable();
            for (int i = 0; i < values.Length; i++) t.Rows.Add(new rt_SysTable.MessageTable { RowKey = i + 1, Value = values[i] });
            t.Persist(table);
        }

        static void Holders() =>
            new rt_SeizureHolders { Rows = { new rt_SeizureHolders.MessageTable { SeizureHolderID = 1, HolderID = 192, HolderDesc = "בנק לאומי", IsActive = 1 } } }
                .Persist(RdTables.rt_SeizureHolders);

        /// Job 8: Persist writes the tables the look-ups and the cache read (an empty reply gives an empty table).
        [Fact]
        public void PersistLookupsAndCache()
        {
            foreach (var t in new[] { RdTables.rt_FinancialReceiptType, RdTables.rt_FinancialRegistrationDebtEntryType, RdTables.rt_FinancialRegistrationTransactionType,
                RdTables.rt_FinancialDebtComponentType, RdTables.rt_FinancialDebtFundLastChangeResonType, RdTables.rt_InfoOrderStatusType, RdTables.rt_InfoEntityType,
                RdTables.rt_AddressType, RdTables.rt_DeliveryChangeStatus, RdTables.rt_ExecutionProceedingState })
                Generic(t, "ערך " + t);
            Generic(RdTables.rt_City, "חיפה", "תל אביב");
            new rt_InformationSource().Persist(RdTables.rt_InformationSource);
            // A row that arrives without its description is still stored.
            new rt_CaseCloseReason { Rows = { new rt_CaseCloseReason.MessageTable { CaseCloseReasonID = 4, IsActive = true } } }.Persist(RdTables.rt_CaseCloseReason);
            Holders();
            new dt_BankBranch { Rows = { new dt_BankBranch.MessageTable { BankId = 12, BankBranchId = 345, BranchName = "סניף מרכזי", ActivityStatusID = 1 } } }
                .Persist(RdTables.dt_BankBranch);

            _SysTableCacheHelper.CreateSysTableCache();
            Assert.Equal("ערך rt_FinancialReceiptType", FinancialReceiptType.financialReceiptType[1]);
            Assert.Equal("בנק לאומי", SeizureHolders.seizureHolders[192]);
            Assert.Equal(new[] { 0 }, InformationSource.informationSource.Keys);
            using (var db = new DataAccess())
                Assert.Equal("4", db.ExecuteScalar("SELECT CaseCloseReasonID FROM rt_CaseCloseReason"));

            using (var city = new City(true))
            {
                Assert.Equal(new[] { "חיפה", "תל אביב" }, city.GetCityList().Select(m => m.VALUE));
                Assert.Equal("תל אביב", city.GetCityByID("2"));
            }
            using (var branch = new BankBranch(true))
                Assert.Equal("סניף מרכזי", branch.GetBankBranchList(12).Single().BranchName);
        }

        /// Job 7: execution proceedings of a case, per type, with the holder's name from rt_SeizureHolders; debt balance.
        [Fact]
        public void ExecutionProceedingQueries()
        {
            Holders();
            string lic = "700001", cas = "510007-01-24";
            Action<string, int, int, DateTime> save = (seq, type, state, date) => LocalRepository.SaveEntity(typeof(ExecutionProceeding),
                new ExecutionProceeding { SourceCaseSequenceNum = seq, ExecutionProceedingTypeId = type, ExecutionActionStateId = state, ExecutionProceedingStateDate = date,
                    ExecutionDate = date, HolderDetails = { HolderID = 192 } }, EntityStoreTests.NewId(), 0, lic, 1, cas);
            save("1", 3, 1, new DateTime(2024, 1, 1));
            save("1", 3, 5, new DateTime(2024, 2, 1));
            save("2", 3, 1, new DateTime(2024, 1, 1));
            save("3", 8, 1, new DateTime(2024, 1, 1));
            LocalRepository.SaveEntity(typeof(AccountActivityPageForLawyer), new AccountActivityPageForLawyer { ActivityDate = new DateTime(2024, 3, 1), DebtCaseBalance = 321.5f },
                EntityStoreTests.NewId(), 0, lic, 1, cas);

            using (var info = new Info())
            {
                var byType = info.GetAllSourceCaseSequenceNumInToCaseByExpTypeID(lic, cas, 3);
                Assert.Equal(new[] { "1", "2" }, byType.Select(m => m.SourceCaseSequenceNum).OrderBy(m => m));
                Assert.All(byType, m => Assert.Equal("בנק לאומי", m.HolderCasePartyDesc));
            }
            using (var info = new Info())
                Assert.Equal(new[] { "2", "3" }, info.GetListSourceCaseSequenceNum(lic, cas).Select(m => m.SourceCaseSequenceNum).OrderBy(m => m));
            using (var info = new Info())
                Assert.Equal(321.5f, info.GetDebtFundBalanceByCaseNumber(lic, cas));
        }
    }
}
