using System;
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.ExtractData;
using NetHozlapCommon.Data.ExtractData.CaseInfo;
using NetHozlapCommon.Data.SysTableSchema;
using NetHozlapCommon.Model.Events.Entity;
using Xunit;

namespace NetHozlapCommon.Tests
{
    [Collection("db")]
    public class CaseInfoTests
    {
        /// Job 6: the case-information tabs and previews built from the stored entities.
        [Fact]
        public void CaseTabsPreviewsAndUnitedCase()
        {
            string lic = "600001", cas = "510006-01-24", united = "510099-01-24";
            int ev = EntityStoreTests.NewId();
            EntityStoreTests.AddCase(lic, cas, ev);
            EntityStoreTests.AddEvent(ev, lic, cas, "פתיחת תיק");
            LocalRepository.SaveEntity(typeof(AccountActivityPageForLawyer), new AccountActivityPageForLawyer {
                ActivityDate = new DateTime(2024, 1, 5), DebtFundDebt = 1000, DebtCaseBalance = 1000 }, EntityStoreTests.NewId(), 0, lic, ev, cas);
            LocalRepository.SaveEntity(typeof(AccountActivityPageForLawyer), new AccountActivityPageForLawyer {
                ActivityDate = new DateTime(2024, 2, 5), DebtFundCredit = 250, DebtCaseBalance = 750 }, EntityStoreTests.NewId(), 0, lic, ev, cas);
            LocalRepository.SaveEntity(typeof(InformationOrder), new InformationOrder { OrderId = "O-1", AuthenticationNumber = "012345678",
                UpdateDate = new DateTime(2024, 3, 1) }, EntityStoreTests.NewId(), 0, lic, ev, cas, "0", "", "", "O-1");

            int motionDb = EntityStoreTests.NewId();
            LocalRepository.SaveEntity(typeof(Motion), new Motion { MotionId = 55, MotionName = "בקשה לעיון", PerceptionDate = new DateTime(2024, 4, 1) },
                motionDb, 0, lic, ev, cas, "55");
            // One stored entity for each of the other tabs, as the event reader saves them.
            void Save(object e, int evRow, string process = "0", string source = "") =>
                LocalRepository.SaveEntity(e.GetType(), e, EntityStoreTests.NewId(), 0, lic, evRow, cas, process, source);
            int evMsg = EntityStoreTests.NewId();
            EntityStoreTests.AddEvent(evMsg, lic, cas, "הודעת לשכה");
            Save(new Beeri { ProceedingNumber = "B-1" }, evMsg);
            Save(new FinancialDebtFund { AdditionalFundDesc = "קרן שכר טרחה", EstimatedOpeningDebtBalance = 5000 }, ev);
            Save(new ExecutionProceeding { SourceCaseSequenceNum = "7001", ProceedingAmount = 4321.5f, ExecutionProceedingStateDate = new DateTime(2024, 6, 1),
                HolderDetails = { HolderCasePartyDesc = "מעסיק בדיקה" } }, ev, "0", "7001");
            Save(new Decision { DecisionName = "החלטה בעיון", DecisionStatusChangeDate = new DateTime(2024, 4, 2) }, ev, "55");
            Save(new SittingProtocol { MeetingRegistrar = "רשם בדיקה", MeetingDate = new DateTime(2024, 7, 1) }, ev);
            Save(new PaymentsToMasav { PaymentIdentifier = "P-1", PaymentDate = new DateTime(2024, 5, 10), ReceiptsList = { new PaymentsToMasav.MasavReceiptInfo {
                PaymentRequestInfoList = { new PaymentsToMasav.MasavReceiptInfo.PaymentRequestInfo { CaseDisplayIdentifier = cas, PaymentDocumentNumber = "SH-4711", RequestSum = 321.5f,
                    InfoOrderOrExeProList = { new PaymentsToMasav.MasavReceiptInfo.PaymentRequestInfo.InfoOrderOrExePro { SourceCaseSequenceNum = "5" },
                        new PaymentsToMasav.MasavReceiptInfo.PaymentRequestInfo.InfoOrderOrExePro { SourceCaseSequenceNum = "7" } } },
                    new PaymentsToMasav.MasavReceiptInfo.PaymentRequestInfo { CaseDisplayIdentifier = "599999-01-24", PaymentDocumentNumber = "SH-9999", RequestSum = 1 } } } } }, ev);
            Save(new SubmissionTaskData { SubmissionTaskDesc = "הגשת תצהיר", SubmissionTaskCreateDate = new DateTime(2024, 8, 1) }, ev);
            // The document uploader (outside this code) marks a stored document on its entity row.
            using (var db = new NetHozlapCommon.Data.DataAccess())
                db.ExecuteNonQuery("UPDATE EntityDB SET IsDocInStorage = 1, DocUrl = 'https://docs.test/m55.pdf' WHERE dbID = " + motionDb);

            Func<string, string> enc = System.Net.WebUtility.HtmlEncode;
            var index = new CaseInfoIndex();
            Assert.Contains(System.Net.WebUtility.HtmlEncode("בקשה לעיון"), index.GetCaseDetails(8, "", cas, lic));
            string home = index.GetCaseDetails(6, "", cas, lic);
            Assert.Contains(enc("משה"), home);
            Assert.Contains(enc("הפועלים"), home);

            var account = new AccountPage().GetAccounts(cas, lic);
            Assert.Equal(new[] { 1000d, 750d }, account.Select(m => m.CalculationBalance));
            Assert.Contains("750.00", index.GetCaseDetails(1, "", cas, lic));
            Assert.Contains("250.00", index.GetCaseDetails(3, "", cas, lic));
            string orders = index.GetCaseDetails(4, "", cas, lic);
            Assert.Contains("צו מסירת מידע O-1", orders);
            Assert.Contains("01/03/2024", orders);
            Assert.Contains("חייב 1", orders);
            // An event with a Beeri entity is listed under the messages, one without under the events.
            string beeri = index.GetCaseDetails(2, "", cas, lic);
            Assert.InRange(beeri.IndexOf(enc("הודעת לשכה")), 0, beeri.IndexOf("אירועים"));
            Assert.True(beeri.IndexOf(enc("פתיחת תיק")) > beeri.IndexOf("אירועים"));
            string fund = index.GetCaseDetails(5, "", cas, lic);
            Assert.Contains(enc("קרן שכר טרחה"), fund);
            Assert.Contains("5,000.00", fund);
            string proceedings = index.GetCaseDetails(7, "", cas, lic);
            Assert.Contains(">7001</a>", proceedings);
            Assert.Contains("4,321.50", proceedings);
            Assert.Contains(enc("מעסיק בדיקה"), proceedings);
            Assert.Contains(enc("החלטה בעיון"), index.GetCaseDetails(9, "", cas, lic));
            string sitting = index.GetCaseDetails(10, "", cas, lic);
            Assert.Contains(enc("רשם בדיקה"), sitting);
            Assert.Contains(".לא קיים פרוטוקל", sitting);
            // Only the request of this case is listed, and the month total counts it alone.
            string masav = index.GetCaseDetails(11, "", cas, lic);
            Assert.Contains(">SH-4711<", masav);
            Assert.DoesNotContain("SH-9999", masav);
            Assert.Contains(">05/2024</td><td style=\"border: 1px solid gray; \">321.50<", masav);
            // Each proceeding links to its own sequence number.
            Assert.Contains($"href=\"{enc("kl:" + cas + "&&7")}\">7</a>", masav);
            Assert.Contains($"href=\"https://docs.test/m55.pdf\">{enc("בקשה")}</a>", index.GetCaseDetails(12, "", cas, lic));
            Assert.Contains(enc("הגשת תצהיר"), index.GetCaseDetails(13, "", cas, lic));
            Assert.Equal("", index.GetCaseDetails(14, "", cas, lic));

            using (var preview = new PreviewGetDictionary())
            {
                string html = preview.GetHtmlStringByEventID(ev).Html;
                Assert.Contains(enc("כהן"), html);
                Assert.Contains("012345678", html);
            }

            LocalRepository.UpdateItemCase_CaseUnited(cas, lic, united);
            Assert.Equal(united, new UnitedCase().GetUnitedCase(cas, lic));
            Assert.Equal(cas, new UnitedCase().GetIndividualCasesByUnitedNum(united, lic).Single());
            Assert.Contains(united, index.GetCaseDetails(6, "", cas, lic));
        }

        /// Job 6: the case report, one row per listed case of the license.
        [Fact]
        public void ReportListsEachCaseWithItsBalances()
        {
            string lic = "600002", cas = "510008-01-24", old = "510009-01-24";
            int ev = EntityStoreTests.NewId();
            EntityStoreTests.AddCase(lic, cas, ev);
            EntityStoreTests.AddCase(lic, old, ev);
            var cases = new List<string> { cas, old };
            // Before the case statuses are loaded the query fails, and the caller sees the failure.
            using (var db = new NetHozlapCommon.Data.DataAccess()) db.DropTable("rt_CaseStatus");
            Assert.ThrowsAny<Exception>(() => new ReportingCase().GetReportionCases(cases, lic));
            new rt_CaseType { Rows = { new rt_CaseType.MessageTable { CaseTypeID = 2, CaseTypeName = "תביעה" } } }.Persist(RdTables.rt_CaseType);
            new rt_SysTable { Rows = { new rt_SysTable.MessageTable { RowKey = 1, Value = "פתוח" } } }.Persist(RdTables.rt_CaseStatus);
            LocalRepository.SaveEntity(typeof(Motion), new Motion { MotionTypeId = 7, PerceptionDate = new DateTime(2024, 4, 1) }, EntityStoreTests.NewId(), 0, lic, ev, cas);
            LocalRepository.SaveEntity(typeof(AccountActivityPageForLawyer), new AccountActivityPageForLawyer { ActivityDate = new DateTime(2024, 2, 5), DebtFundsList = {
                new AccountActivityPageForLawyer.DebtFund { CaseDebtFundNumber = 1, DebtFundBalance = 1000 }, new AccountActivityPageForLawyer.DebtFund { CaseDebtFundNumber = 3, DebtFundBalance = 500 } } },
                EntityStoreTests.NewId(), 0, lic, ev, cas);
            // An account stored in the older layout, under the current entity type.
            LocalRepository.SaveEntity(typeof(AccountActivityPageForLawyer), new AccountActivityOldPageForLawyer { DebtFundID = 1, DebtBalance = 123456.78 },
                EntityStoreTests.NewId(), 0, lic, ev, old);

            var rows = new ReportingCase().GetReportionCases(cases, lic);
            // Two principal funds add up in their category.
            Assert.Equal(1500, rows.Single(m => m.CaseNumber == cas).DebtFunds);
            Assert.Equal(7, rows.Single(m => m.CaseNumber == cas).MotionType);
            // A case with no motion yet is listed with empty motion fields.
            var oldRow = rows.Single(m => m.CaseNumber == old);
            Assert.Null(oldRow.MotionName);
            Assert.Equal(123456.78, oldRow.DebtCaseBalance);
        }

        /// The property bag lists the [Display] fields in order; item rows keep empty cells so their columns line up.
        [Fact]
        public void PropertyBagKeepsOrderAndEmptyCellsOnlyForItemRows()
        {
            var item = new PaymentsFromMasav.MasavPaymentInfo { CaseDisplayIdentifier = "510007-01-24", ReceiptSum = 10 };
            using (var preview = new PreviewGetDictionary())
            {
                var entityBag = preview.GetPropertyBag(item);
                var rowBag = preview.GetPropertyBag(item, true);
                Assert.Equal("510007-01-24", entityBag[0].Value);
                Assert.True(rowBag.Count > entityBag.Count);
                Assert.Equal(rowBag.Where(m => !string.IsNullOrEmpty(m.Value)), entityBag);
            }
        }
    }
}
