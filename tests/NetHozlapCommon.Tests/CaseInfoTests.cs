using System;
using System.Linq;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.ExtractData;
using NetHozlapCommon.Data.ExtractData.CaseInfo;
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

            LocalRepository.SaveEntity(typeof(Motion), new Motion { MotionId = 55, MotionName = "בקשה לעיון", PerceptionDate = new DateTime(2024, 4, 1) },
                EntityStoreTests.NewId(), 0, lic, ev, cas, "55");

            var index = new CaseInfoIndex();
            Assert.Contains(System.Net.WebUtility.HtmlEncode("בקשה לעיון"), index.GetCaseDetails(8, "", cas, lic));
            string home = index.GetCaseDetails(6, "", cas, lic);
            Assert.Contains("משה", home);
            Assert.Contains("הפועלים", home);

            var account = new AccountPage().GetAccounts(cas, lic);
            Assert.Equal(new[] { 1000f, 750f }, account.Select(m => m.CalculationBalance));
            Assert.Contains("750.00", index.GetCaseDetails(1, "", cas, lic));
            Assert.Contains("250.00", index.GetCaseDetails(3, "", cas, lic));
            string orders = index.GetCaseDetails(4, "", cas, lic);
            Assert.Contains("צו מסירת מידע O-1", orders);
            Assert.Contains("01/03/2024", orders);
            Assert.Contains("חייב 1", orders);
            for (int tab = 1; tab <= 13; tab++)
                Assert.NotNull(index.GetCaseDetails(tab, "", cas, lic));

            using (var preview = new PreviewGetDictionary())
            {
                string html = preview.GetHtmlStringByEventID(ev).Html;
                Assert.Contains("כהן", html);
                Assert.Contains("012345678", html);
            }

            LocalRepository.UpdateItemCase_CaseUnited(cas, lic, united);
            Assert.Equal(united, new UnitedCase().GetUnitedCase(cas, lic));
            Assert.Equal(cas, new UnitedCase().GetIndividualCasesByUnitedNum(united, lic).Single());
            Assert.Contains(united, index.GetCaseDetails(6, "", cas, lic));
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
