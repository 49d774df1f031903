using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.ItemsTable;
using NetHozlapCommon.Model.Events.Entity;
using Xunit;

namespace NetHozlapCommon.Tests
{
    [Collection("db")]
    public class EntityStoreTests
    {
        static int next = 1000;
        /// A fresh EntityDB / event row id per call (the code's callers supply them).
        public static int NewId() => Interlocked.Increment(ref next);

        /// What 014's event reader writes into Events, through the code's own InsertCommand.
        public static void AddEvent(int rowId, string lic, string caseNumber, string description)
        {
            using (var db = new DataAccess())
                db.ExecuteNonQuery(new InsertCommand("Events") { Items = {
                    new InsertItem("RowID", rowId.ToString(), BaseCommandItem.enmDataTypes.dtNumeric),
                    new InsertItem("LicenseNumber", lic, BaseCommandItem.enmDataTypes.dtText),
                    new InsertItem("CaseNumber", caseNumber, BaseCommandItem.enmDataTypes.dtText),
                    new InsertItem("Description", description, BaseCommandItem.enmDataTypes.dtText),
                    new InsertItem("EventDate", DateTime.Now.ToString(), BaseCommandItem.enmDataTypes.dtDateTime),
                    new InsertItem("DateCreated", DateTime.Now.ToString(), BaseCommandItem.enmDataTypes.dtDateTime) } }.ToString());
        }

        /// Stores a case with its two parties as 014's persistor does (entity rows + case/party summaries).
        public static void AddCase(string lic, string caseNumber, int eventRowId)
        {
            // The party list joins the city table that the reference-table update creates.
            LocalRepository.CreateTable("rt_City", "RowKey INT NOT NULL PRIMARY KEY, VALUE varchar(1000)");
            var c = new Case { CaseTypeId = 2, CaseStatusId = 1, LegalEntityNumber = 123, CaseOpenDate = new DateTime(2024, 1, 2) };
            int id = NewId();
            LocalRepository.SaveEntity(typeof(Case), c, id, 0, lic, eventRowId, caseNumber);
            ItemCase.InsertOrUpdate(lic, caseNumber, 3, id, c, 2000);
            var debtor = new CasePartyDebtor { OrdinalNumber = 1, FirstName = "משה", LastName = "כהן", LegalEntityNumber = "012345678", ParticipationPercent = 100, IsLimitedDebtor = "0", WarningDate = new DateTime(2024, 1, 3) };
            LocalRepository.SaveEntity(typeof(CasePartyDebtor), debtor, id = NewId(), 0, lic, eventRowId, caseNumber);
            ItemCaseParty.InsertOrUpdateDebitor(lic, caseNumber, 3, id, debtor);
            var creditor = new CasePartyCreditor { OrdinalNumber = 1, FirstName = "בנק", LastName = "הפועלים" };
            LocalRepository.SaveEntity(typeof(CasePartyCreditor), creditor, id = NewId(), 0, lic, eventRowId, caseNumber);
            ItemCaseParty.InsertOrUpdateCreditor(lic, caseNumber, 3, id, creditor);
        }

        /// Job 2: entity store, events and the case / party summaries.
        [Fact]
        public void EntitiesEventsAndCases()
        {
            string lic = "200001", caseNumber = "510001-01-24";
            int ev = NewId();
            AddCase(lic, caseNumber, ev);
            AddEvent(ev, lic, caseNumber, "פתיחת תיק");

            var stored = LocalRepository.GetEntityList<Case>(lic, caseNumber).Single();
            Assert.Equal(new DateTime(2024, 1, 2), stored.CaseOpenDate);
            Assert.Equal(new[] { "Case", "CasePartyDebtor", "CasePartyCreditor" },
                LocalRepository.GetEntityZipList(ev).Select(m => m.EntityTypeString.Split('.').Last()));
            // The entity filter's WHERE keeps to its case and its entity and event date ranges.
            using (var db = new DataAccess())
            {
                Func<EntityFilter, string> count = f => db.ExecuteScalar("SELECT COUNT(*) FROM EntityDB " + f.GetWhereStatment());
                Assert.Equal("3", count(new EntityFilter { EventRowID = ev, CaseIdentifier = caseNumber, DateEntityStart = DateTime.Today.AddDays(-1), DateEventStart = DateTime.Today.AddDays(-1) }));
                Assert.Equal("0", count(new EntityFilter { EventRowID = ev, CaseIdentifier = "510009-01-24" }));
                Assert.Equal("0", count(new EntityFilter { EventRowID = ev, DateEntityEnd = DateTime.Today.AddDays(-1) }));
                Assert.Equal("0", count(new EntityFilter { EventRowID = ev, DateEventEnd = DateTime.Today.AddDays(-1) }));
            }

            using (var ic = new ItemCase(true))
            {
                var item = ic.GetNewCases(lic).Single();
                Assert.Equal("משה כהן", item.DebitorName1);
                Assert.Equal("בנק הפועלים", item.Creditors.Single().FullName);
                Assert.Equal(("כהן", new DateTime(2024, 1, 3)), (item.Debitors.Single().LastName, item.Debitors.Single().WarningDate));
                ic.UpdateIsNewStatus(lic, item.dbID, 77);
                Assert.Empty(ic.GetNewCases(lic));
                Assert.Equal(77, ic.GetItemsCases(lic).Single().TelveraCaseId);
            }

            var unread = LocalRepository.GetEventsListUnread(lic).Single();
            Assert.Equal("בנק הפועליםנ'משה כהן", unread.CaseDescription);
            LocalRepository.UpdateEventsDownloads(new[] { ev });
            Assert.Empty(LocalRepository.GetEventsListUnread(lic));
            Assert.Equal(ev, LocalRepository.GetEventsList(lic, DateTime.Today).Single().RowID);
        }

        /// GetEntity reads back what SaveEntity wrote (JSON), and a second save of the same id updates the row.
        [Fact]
        public void SaveEntityTwiceUpdatesTheRow()
        {
            int id = NewId();
            LocalRepository.SaveEntity(new Warning { DeliveryMode = 1 }, id);
            LocalRepository.SaveEntity(new Warning { DeliveryMode = 2 }, id, 5);
            Assert.Equal(2, LocalRepository.GetEntity<Warning>(id).DeliveryMode);
            Assert.Equal(2, LocalRepository.GetEntityListByStatus<Warning>(5).Single().DeliveryMode);
            Assert.Null(LocalRepository.GetEntity<Warning>(NewId()));
        }

        /// Job 3: masav payments saved with their bank columns, listed, marked downloaded, reset; special override.
        [Fact]
        public void MasavPaymentsAndSpecialOverride()
        {
            string lic = "300001";
            var items = new List<PaymentsFromMasav.MasavPaymentInfo> {
                new PaymentsFromMasav.MasavPaymentInfo { CaseDisplayIdentifier = "510002-01-24", OrdinalNumber = 1, ReceiptSum = 150.5f } };
            LocalRepository.SavePaymentsFromMasavItems(items, NewId(), lic, NewId(), "0", "", 9001, 12, 345, "678901");
            LocalRepository.SavePaymentsFromMasavItems(items, NewId(), lic, NewId(), "0", "", 9001, 12, 345, "678901");

            var m = LocalRepository.GetMasavItems(lic, true).Single();
            Assert.Equal((12, 345, "678901", 150.5f, "9001"), (m.BankNum, m.BankBranch, m.BankAccount, m.ReceiptSum, m.BankClearingPaymentId));
            Assert.Equal("510002-01-24", LocalRepository.GetMasavItems_V2(lic, true).Single().CaseDisplayIdentifier);
            LocalRepository.UpdateMasavDownloads(new[] { m.dbID });
            Assert.Empty(LocalRepository.GetMasavItems(lic, true));
            Assert.Single(LocalRepository.GetMasavItems(lic, false));
            Assert.Equal("empty", LocalRepository.ResetMasavForDownload(lic, "9999", m.dbID));
            Assert.Equal("ok", LocalRepository.ResetMasavForDownload(lic, "9001", m.dbID));
            Assert.Single(LocalRepository.GetMasavItems(lic, true));

            Assert.False(LocalRepository.IsSpecialOverrideMasavSkipDuplicateCheck(lic));
            LocalRepository.InsertSpecialOverride(lic);
            Assert.True(LocalRepository.IsSpecialOverrideMasavSkipDuplicateCheck(lic));
            Assert.False(LocalRepository.IsSpecialOverrideMasavSkipDuplicateCheck(lic));
            LocalRepository.InsertSpecialOverride(lic);
            Assert.True(LocalRepository.IsSpecialOverrideMasavSkipDuplicateCheck(lic));
        }
    }
}
