using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Data.SysTableSchema;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.UImotion.UIOpenMotion;
using NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NetHozlapCommon.Tests
{
    /// Job M (NetHozlapWinLauncher M <motionId> <caseId>): the motion wizard LayoutMotion with its pages, for a case held by
    /// the host stand-in, sending to the web-service stand-in over the SQL stand-in. The pages read dates the Israeli way.
    [Collection("db")]
    public class MotionWizardTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "hozlap-wizard-" + Guid.NewGuid().ToString("N"));
        readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public MotionWizardTests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("he-IL");
            Directory.CreateDirectory(Path.Combine(dir, "pdf"));
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", dir);
            File.WriteAllText(Path.Combine(dir, "settings.json"), new JObject { ["HozlapPdfFolder"] = Path.Combine(dir, "pdf"), ["DirShared"] = Path.Combine(dir, "shared"), ["HozKLUserId"] = "727272" }.ToString());
            Table("hozlap_cases", new { _CaseID = "7", _IsCreditor = "1", ID = "7", CaseHozNum = "510001-01-24", Debitor = "כהן משה", Creditor = "בנק", UnitId = "2", Power = "P1", CaseNum = "77", CaseTypeID = "2" });
            Table("hozlap_parties", Party("1", "בנק", "הפועלים"), Party("0", "משה", "כהן"));
            Table("hozlap_attorney_power", new { _CaseID = "7", Lic = "12345", User = Guid.NewGuid().ToString(), Bank = "12", Branch = "600", Acc = "1234", Name = "ישראל ישראלי",
                IdNum = "011111111", CBank = "12", CBranch = "600", CAcc = "1", Phone = "03-5555555", City = "5000", Street = "אבן גבירול 1", Zip = "6100000", CertType = "0", Cert = "", CertFile = "" });
            Table("hozlap_cities", new { ID = "4000", Name = "חיפה" }, new { ID = "5000", Name = "תל אביב" });
            new rt_CaseCloseReason { Rows = { new rt_CaseCloseReason.MessageTable { CaseCloseReasonID = 3, CaseCloseReasonDesc = "תשלום מלא", IsActive = true } } }.Persist(RdTables.rt_CaseCloseReason);
            new rt_DebtorCloseReason { Rows = { new rt_DebtorCloseReason.MessageTable { DebtorCloseReasonID = 4, DebtorCloseReasonDesc = "פטירה", IsActive = true } } }.Persist(RdTables.rt_DebtorCloseReason);
            new rt_SysTable { Rows = { new rt_SysTable.MessageTable { RowKey = 3, Value = "2" } } }.Persist(RdTables.rt_CaseCloseReasonByCaseType);
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = culture;
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", null);
            try { Directory.Delete(dir, true); } catch { }
        }

        void Table(string name, params object[] rows) => File.WriteAllText(Path.Combine(dir, name + ".json"), JArray.FromObject(rows).ToString());

        static object Party(string isCreditor, string first, string last) => new { _CaseID = "7", _IsCreditor = isCreditor, Ordinal = "1",
            First = first, Last = last, Auth = "1", Id = "012345678", Address = "הרצל 1", City = "חיפה", CityId = "4000", Zip = "3100000", Resident = "1", Phone = "04-1234567", Mail = "" };

        /// A court form template with the header's case-number field.
        void Template(string name)
        {
            var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
            var w = PdfWriter.GetInstance(doc, new FileStream(Path.Combine(dir, "pdf", name + ".pdf"), FileMode.Create));
            doc.Open();
            doc.Add(new iTextSharp.text.Paragraph(name));
            w.AddAnnotation(new TextField(w, new iTextSharp.text.Rectangle(40, 780, 300, 800), "A2").GetTextField());
            doc.Close();
        }

        /// The filled form is flattened: its text is in the content streams.
        static string Streams(string pdf)
        {
            var r = new PdfReader(pdf);
            return string.Concat(Enumerable.Range(1, r.XrefSize - 1).Select(i => r.GetPdfObject(i)).OfType<PrStream>().Select(s => System.Text.Encoding.ASCII.GetString(PdfReader.GetStreamBytes(s))));
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        static List<UserControl> Pages(Form f) => All(f).OfType<UserControl>().Where(c => c.GetType().Namespace.EndsWith("MotionsUcPage")).ToList();
        static Input In(Control page, string name) => (Input)page.Controls.Find(name, true)[0];
        static T Page<T>(LayoutMotion f) => Pages(f).OfType<T>().Single();

        /// Fills the empty fields the way a user would: a date, the second item of a list, else "1".
        static void Fill(UserControl page)
        {
            foreach (var i in All(page).OfType<Input>())
            {
                int kind = (int)i.InputType / 100;
                var combo = All(i).OfType<ComboBox>().FirstOrDefault();
                if (combo != null && combo.SelectedIndex < 0 && combo.Items.Count > 0) combo.SelectedIndex = Math.Min(1, combo.Items.Count - 1);
                else if (combo == null && i.Text == "") i.Text = kind == 3 ? "03/02/2025" : "1";
            }
        }

        /// The types of the pages MotionArrestOrder…MotionLimitDebtor and MotionThirdPartySeizure_56/Realization.
        static readonly int[] Mine = { 1, 7, 8, 9, 10, 11, 12, 13, 14, 16, 19, 22, 229999, 26, 27, 35, 37, 51, 56, 63, 67, 79, 82, 83, 2169999 };

        [Fact]
        public void EveryMotionTypeOpensItsPagesFillsItsCourtFormAndReachesTheOutgoingQueue()
        {
            foreach (var t in LayoutMotion.Motions.Values.Select(v => v[0]).Distinct()) Template(t);
            using (WebServiceTests.StartService())
                foreach (var motion in LayoutMotion.Motions)
                {
                    var f = new LayoutMotion(motion.Key, 7, "", 0f);
                    Assert.Equal(motion.Value.Skip(2).Select(n => n.Split('.').Last()), Pages(f).Select(p => p.GetType().Name));
                    if (!Mine.Contains(motion.Key)) { f.Dispose(); continue; }
                    Pages(f).ForEach(Fill);
                    if (motion.Key == 11) In(Pages(f)[0], "input1").Text = "1500";
                    if (motion.Key == 35) In(Pages(f)[0], "input2").Text = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
                    if (motion.Key == 8) Page<MotionThirdPartySeizureRealization>(f).ListDictionarySelectSourceNumber.Add(
                        new MotionThirdPartySeizureRealization.ListDictionarySourceNumber { SourceCaseSequenceNum = "2024-0042", HolderID = 192, HolderCasePartyID = 6002 });
                    if (motion.Key == 63) ((CheckBox)Pages(f)[0].Controls.Find("checkBox1", true)[0]).Checked = true;
                    Assert.All(Enumerable.Range(0, Pages(f).Count), i => Assert.Equal(motion.Key + ":", motion.Key + ":" + f.ValidatePage(i)));
                    f.Show();
                    var next = (Button)f.Controls.Find("btnNext", true)[0];
                    while (!f.IsDisposed && f.Visible) next.PerformClick();
                    Assert.Equal(DialogResult.OK, f.DialogResult);

                    var act = JArray.Parse(File.ReadAllText(Path.Combine(dir, "acts.json"))).Last();
                    Assert.Equal(motion.Key.ToString(), (string)act["MotionTypeID"]);
                    Assert.Contains("(510001-01-24)", Streams((string)act["DocPath"]));
                    using (var db = new DataAccess())
                        Assert.Equal(motion.Key == 229999 ? "22" : motion.Key == 2169999 ? "3" : motion.Key.ToString(),
                            db.ExecuteScalar("SELECT MotionTypeID FROM MotionOut WHERE LicenseNumber='727272' AND CaseHozlap='510001-01-24' AND SystemID=" + (string)act["ID"]));
                }
        }

        [Fact]
        public void AddressPages_RefuseAMissingAmountOrDate_AndSendTheDebtorsAddress()
        {
            using (WebServiceTests.StartService())
            {
                var arrest = new LayoutMotion(11, 7, "", 0f);
                Assert.StartsWith("חסר סכום לביטול הצו", arrest.ValidatePage(0));
                var p = Page<MotionArrestOrder>(arrest);
                In(p, "input1").Text = "1500";
                Assert.Equal("", arrest.ValidatePage(0));
                string xml = p.GetXmlMotionArrestOrder(new BaseOpenMotion()).Single();
                Assert.Contains("<OrderCancellationSum>1500</OrderCancellationSum>", xml);
                Assert.Contains("<StreetAndBuilding>הרצל 1</StreetAndBuilding>", xml);
                Assert.Contains("<CityID>4000</CityID>", xml);
                Assert.Contains("<ZipCode>3100000</ZipCode>", xml);

                var eviction = new LayoutMotion(13, 7, "", 0f);
                Assert.Equal("חסר מועד פינוי.\n", eviction.ValidatePage(0));
            }
        }

        [Fact]
        public void AddressPages_OpenForAPartyWhoseCityIsNotListed()
        {
            using (WebServiceTests.StartService())
                // A city id the list no longer holds (the name is then matched), and a city name the list does not hold.
                foreach (var city in new[] { new { Id = "9999", Name = "חיפה", Key = 4000 }, new { Id = "0", Name = "עכו", Key = 0 } })
                {
                    var parties = new[] { Party("1", "בנק", "הפועלים"), Party("0", "משה", "כהן") }.Select(JObject.FromObject).ToArray();
                    foreach (var p in parties) { p["CityId"] = city.Id; p["City"] = city.Name; }
                    Table("hozlap_parties", parties);
                    foreach (var t in new[] { 1, 7, 11, 12, 13, 14, 56 })
                        using (var f = new LayoutMotion(t, 7, "", 0f))
                        {
                            Assert.Equal(t + ":" + city.Key, t + ":" + In(Pages(f)[0], t == 56 ? "input4" : "input6").SelectedKeyValueItem.Key);
                            // An untouched city is not sent as changed, listed or not.
                            if (t == 56)
                                Assert.Contains("<IsCityChanged>0</IsCityChanged>", ((MotionChangeFactorDetailsNotRep)Pages(f)[0]).GetXmlChangeFactorDetailsNotRep(new BaseOpenMotion()).Single());
                        }
                }
        }

        [Fact]
        public void ProceedingPages_CheckTheDelayDatesAndTheCarNumber()
        {
            using (WebServiceTests.StartService())
            {
                var delay = new LayoutMotion(35, 7, "", 0f);
                var d = Page<MotionExecutionProceedingDelay>(delay);
                In(d, "input1").Text = "01/02/2025";
                In(d, "input2").Text = "01/01/2025";
                Assert.Contains("תאריך פקיעת עיכוב קטן מתאריך הנוכחי", delay.ValidatePage(0));
                In(d, "input2").Text = DateTime.Today.AddDays(10).ToString("dd/MM/yyyy");
                Assert.Equal("", delay.ValidatePage(0));
                string xml = d.GetXmlExecutionProceedingDelay(new BaseOpenMotion()).Single();
                Assert.Contains("<DelayStart>2025-02-01T00:00:00</DelayStart>", xml);

                var car = new LayoutMotion(9, 7, "", 0f);
                Assert.Equal("חסר מספר רכב.\nחסר מספר הליך.\nחסרות הערות לבקשה.\n", car.ValidatePage(0));
                var c = Page<MotionCarCatch>(car);
                Fill(c);
                In(c, "input1").Text = "12-345-67";
                xml = c.GetXmlMotionCarCatch(new BaseOpenMotion()).Single();
                Assert.Contains("<CarPlateNumber>12-345-67</CarPlateNumber>", xml);
                Assert.Contains("Type=\"MotionCarSeizure\"", xml);
            }
        }

        [Fact]
        public void ClosingPages_AskForAReasonFromTheList()
        {
            using (WebServiceTests.StartService())
            {
                var close = new LayoutMotion(22, 7, "", 0f);
                Assert.Equal("לא נבחרה סיבה לסגירת תיק.\nחובה לציין נימוקים לבקשה.\n", close.ValidatePage(0));
                var p = Page<MotionCloseDebtorCase>(close);
                In(p, "input1").SelectedKeyValueItem = new KeyValuePair<int, string>(3, "תשלום מלא");
                In(p, "input2").Text = "החוב שולם";
                Assert.Equal("", close.ValidatePage(0));
                Assert.Contains("<CaseCloseReasonID>3</CaseCloseReasonID>", p.GetXmlMotionCloseDebtorCase(new BaseOpenMotion()).Single());

                var debtor = new LayoutMotion(229999, 7, "", 0f);
                var d = Page<MotionCloseDebtor>(debtor);
                Assert.StartsWith("לא נבחרה סיבה לסגירת חייב.", debtor.ValidatePage(0));
                In(d, "input1").SelectedKeyValueItem = new KeyValuePair<int, string>(4, "פטירה");
                Assert.Contains("<MotionTypeID>22</MotionTypeID>", d.GetXmlMotionCloseDebtor(new BaseOpenMotion()).Single());
            }
        }

        [Fact]
        public void ReceivershipPages_NeedTheReceiverAndTheAsset()
        {
            using (WebServiceTests.StartService())
            {
                var f = new LayoutMotion(27, 7, "", 0f);
                Assert.Equal("חסר מספר זיהוי של הכונס.\nחסר מספר רכב.\n", f.ValidatePage(0));
                var p = Page<MotionDetailsCarOfficialReceiver>(f);
                In(p, "input4").Text = "033333333";
                In(p, "input1").Text = "7654321";
                Assert.Equal("", f.ValidatePage(0));
                string xml = p.GetXmlMotionDetailsCarOfficialReceiver(new BaseOpenMotion()).Single();
                Assert.Contains("<CarNumber>7654321</CarNumber>", xml);
                Assert.Contains("<LegalEntityNumber>033333333</LegalEntityNumber>", xml);
            }
        }

        [Fact]
        public void FreeTextPages_NeedTheirExplanation()
        {
            using (WebServiceTests.StartService())
            {
                var general = new LayoutMotion(51, 7, "", 0f);
                Assert.StartsWith("חובה להוסיף תאור הבקשה", general.ValidatePage(0));
                var claim = new LayoutMotion(79, 7, "", 0f);
                Assert.StartsWith("חובה להזין נימוקים לבקשה.", claim.ValidatePage(0));
                var p = Page<MotionDebtClaim>(claim);
                Fill(p);
                Assert.Equal("", claim.ValidatePage(0));
                Assert.Contains("<MotionTypeID>79</MotionTypeID>", p.GetXmlMotionDebtClaim(new BaseOpenMotion()).Single());
            }
        }

        [Fact]
        public void SeizurePages_NeedTheGoodsThePlaceAndTheHolder_AndSendThem()
        {
            using (WebServiceTests.StartService())
            {
                var chattels = new LayoutMotion(1, 7, "", 0f);
                var c = Page<MotionChattelsSeizure>(chattels);
                Assert.Equal("חסר פרטי מיטלטלין.\n", chattels.ValidatePage(0));
                In(c, "input1").Text = "מקרר";
                Assert.Contains("<ChattelType>מקרר</ChattelType>", c.GetXmlMotionChattelsSeizure(new BaseOpenMotion()).Single());

                var expel = new LayoutMotion(7, 7, "", 0f);
                var e = Page<MotionExpelSeizure>(expel);
                In(e, "input5").Text = "";
                Assert.Equal("חסר כתובת לביצוע.\n", expel.ValidatePage(0));
                In(e, "input1").Text = "2024-0042";
                string xml = e.GetXmlMotionExpelSeizure(new BaseOpenMotion()).Single();
                Assert.Contains("<SourceCaseSequenceNum>2024-0042</SourceCaseSequenceNum>", xml);
                Assert.DoesNotContain("<StreetAndBuilding>", xml);

                var third = new LayoutMotion(2169999, 7, "", 0f);
                var t = Page<MotionThirdPartySeizure_56>(third);
                Assert.StartsWith("חסר שם של הגורם.\n", third.ValidatePage(0));
                In(t, "input2").Text = "בנק לאומי";
                In(t, "input8").Text = "סניף ראשי";
                Assert.Equal("", third.ValidatePage(0));
                xml = t.GetXmlMotionThirdPartySeizure_56(new BaseOpenMotion()).Single();
                Assert.Contains("<HolderCasePartyDesc>בנק לאומי</HolderCasePartyDesc>", xml);
                Assert.Contains("<AddressDesc>סניף ראשי</AddressDesc>", xml);

                var realization = new LayoutMotion(8, 7, "", 0f);
                var r = Page<MotionThirdPartySeizureRealization>(realization);
                Assert.StartsWith("חסר מספר הליך.\n", realization.ValidatePage(0));
                r.ListDictionarySelectSourceNumber.Add(new MotionThirdPartySeizureRealization.ListDictionarySourceNumber { SourceCaseSequenceNum = "2024-0042", HolderID = 192, HolderCasePartyID = 6002 });
                xml = r.GetXmlMotionThirdPartySeizureRealization(new BaseOpenMotion(), "2024-0042").Single();
                Assert.Contains("<SourceCaseSequenceNum>2024-0042</SourceCaseSequenceNum>", xml);
                Assert.Contains("<HolderCasePartyID>6002</HolderCasePartyID>", xml);
            }
        }

        [Fact]
        public void FilesUnionPages_NeedTheSingleCaseAndTheReason()
        {
            using (WebServiceTests.StartService())
            {
                var cancel = new LayoutMotion(19, 7, "", 0f);
                var c = Page<MotionFilesUnionCancel>(cancel);
                Assert.StartsWith("חובה להוסיף מספר תיק פרטני\n", cancel.ValidatePage(0));
                // A new-style number too short for its number, month and year is refused.
                In(c, "inputSunCase").Text = "4001";
                Assert.StartsWith("מספר תיק פרטני לא חוקי\n", cancel.ValidatePage(0));
                In(c, "inputSunCase").Text = "400001-03-22";
                In(c, "input4").Text = "התיק נפרד";
                Assert.Equal("", cancel.ValidatePage(0));
                string xml = c.GetXmlFileUnionCancel(new BaseOpenMotion()).Single();
                Assert.Contains("<CaseNumber>400001</CaseNumber>", xml);
                Assert.Contains("<CaseMonth>03</CaseMonth>", xml);

                var closing = new LayoutMotion(82, 7, "", 0f);
                var p = Page<MotionCaseOutOfUnionAndClosing>(closing);
                Assert.StartsWith("לא נבחרה סיבה לסגירת תיק.\n", closing.ValidatePage(0));
                In(p, "input1").SelectedKeyValueItem = new KeyValuePair<int, string>(3, "תשלום מלא");
                Assert.Contains("<CaseCloseReasonID>3</CaseCloseReasonID>", p.GetXmlMotionCaseOutOfUnionAndClosing(new BaseOpenMotion()).Single());
            }
        }

        [Fact]
        public void DebtorOrderPages_RefuseWithTheirOwnMessages_AndSendWhatWasFilled()
        {
            using (WebServiceTests.StartService())
            {
                var leaving = new LayoutMotion(10, 7, "", 0f);
                var l = Page<MotionLeavingPrevention>(leaving);
                Assert.Equal("חסר סכום החוב או לא בפורמט הנכון (חובה סכום שלם).", leaving.ValidatePage(0));
                In(l, "input7").Text = "2500";
                Assert.Equal("", leaving.ValidatePage(0));
                Assert.Contains("<SeizureSum>2500</SeizureSum>", l.GetXmlLeavingPrevention(new BaseOpenMotion()).Single());

                var habeas = new LayoutMotion(12, 7, "", 0f);
                var h = Page<MotionHabeasCorpus>(habeas);
                In(h, "input7").Text = "";
                Assert.Equal("חסר מיקוד.", habeas.ValidatePage(0).Trim());
                ((CheckBox)h.Controls.Find("checkBox1", true)[0]).Checked = true;
                Assert.Contains("<IsPersonalDelivery>1</IsPersonalDelivery>", h.GetXmlMotionHabeasCorpus(new BaseOpenMotion()).Single());

                var warrant = new LayoutMotion(14, 7, "", 0f);
                var w = Page<MotionEvictionWarrant>(warrant);
                Assert.Equal("חסר מועד פינוי.\n", warrant.ValidatePage(0));
                In(w, "input1").Text = "02/03/2025";
                Assert.Equal("", warrant.ValidatePage(0));
                Assert.Contains("<EvictionDate>2025-03-02T00:00:00</EvictionDate>", w.GetXmlMotionEvictionWarrant(new BaseOpenMotion()).Single());

                var limit = new LayoutMotion(63, 7, "", 0f);
                var m = Page<MotionLimitDebtor>(limit);
                Assert.StartsWith("סוג הגבלה ", limit.ValidatePage(0));
                ((CheckBox)m.Controls.Find("checkBox4", true)[0]).Checked = true;
                Assert.Equal("", limit.ValidatePage(0));
                Assert.Contains("<LimitationTypeId>1</LimitationTypeId>", m.GetXmlLimitDebtor(new BaseOpenMotion()).Single());

                var debit = new LayoutMotion(16, 7, "", 0f);
                var d = Page<MotionDebitOrderPayment>(debit);
                Assert.Equal("חסר סכום צו חיוב חודשי\n", debit.ValidatePage(0));
                In(d, "input1").Text = "1234.5";
                Assert.Contains("<MonthlyPayment>1,234.50</MonthlyPayment>", d.GetXmlMotionDebitOrderPayment(new BaseOpenMotion()).Single());
            }
        }

        [Fact]
        public void AssetPages_NeedTheAssetAndTheReceiver_AndSendTheAssets()
        {
            using (WebServiceTests.StartService())
            {
                var sale = new LayoutMotion(83, 7, "", 0f);
                var s = Page<MotionFormalSaleOrder>(sale);
                Assert.StartsWith("חובה להוסיף גוש.\n", sale.ValidatePage(0));
                In(s, "input8").Text = "6106";
                In(s, "input7").Text = "52";
                Assert.Equal("", sale.ValidatePage(0));
                Assert.Contains("<Block>6106</Block>", s.GetXmlMotionFormalSaleOrder(new BaseOpenMotion()).Single());

                // The real-estate page takes the typed parcel into its assets once it passes.
                var estate = new LayoutMotion(26, 7, "", 0f);
                var e1 = Page<MotionDetailsRealEstateOfficialReceiver1>(estate);
                var e2 = Page<MotionDetailsRealEstateOfficialReceiver2>(estate);
                Assert.StartsWith("חסר רחוב ומספר בית.\n", estate.ValidatePage(0));
                In(e1, "input7").Text = "הרצל 1";
                In(e1, "input5").SelectedKeyValueItem = new KeyValuePair<int, string>(4000, "חיפה");
                In(e1, "input8").Text = "3100000";
                In(e1, "input1").Text = "6106";
                In(e1, "input2").Text = "52";
                Assert.Equal("", estate.ValidatePage(0));
                In(e2, "input4").Text = "033333333";
                string xml = e1.GetXmlMotionDetailsRealEstateOfficialReceiver(new BaseOpenMotion(), e2.GetModelDetailsRealEstateOfficialReceiver2()).Single();
                Assert.Contains("<Block>6106</Block>", xml);
                Assert.Contains("<LegalEntityNumber>033333333</LegalEntityNumber>", xml);

                // The other-asset page sends the asset shown when none was added to its list.
                var other = new LayoutMotion(67, 7, "", 0f);
                var o = Page<MotionDetailsOtherAssetOfficialReceiver>(other);
                Assert.Equal("חסר מספר זיהוי של הכונס.\n", other.ValidatePage(0));
                In(o, "input2").Text = "מניות";
                other.ValidatePage(0);
                Assert.Contains("<OtherAssetTypeID>3</OtherAssetTypeID>", o.GetXmlMotionDetailsOtherAssetOfficialReceiver(new BaseOpenMotion()).Single());
                // An attached proof of delivery (document type 213) ticks the form's proof of delivery, not its before-warning box.
                var docs = new AttachDocs { AttachDoc = { { 1, new TelveraRepository.AttachMotionDoc { DocTypeHozlap = 213 } } } };
                var p224 = (ObroRix.ViewModel.P224)o.InsertPdfP224_Other(new ObroRix.ViewModel.BaseMotion(), new UIModelMotion { AttorneyPower = new TelveraRepository.TelveraAttorneyPower() }, docs, 1);
                Assert.Equal(new[] { true, false }, new[] { p224.IsProofOfDelivery, p224.IsBeforeWarning });
            }
        }

        [Fact]
        public void ProceedingCancelAndPartyDetailsPages_SendTheScopeAndOnlyWhatChanged()
        {
            using (WebServiceTests.StartService())
            {
                var cancel = new LayoutMotion(37, 7, "", 0f);
                var c = Page<MotionExecutionProceedingCancel>(cancel);
                In(c, "input3").SelectedKeyValueItem = new KeyValuePair<int, string>(3, "");
                Assert.Equal("חסר סוג הליך\n", cancel.ValidatePage(0));
                var type = ExecutionProceedingType.executionProceedingType.First();
                In(c, "input5").SelectedKeyValueItem = type;
                Assert.Equal("", cancel.ValidatePage(0));
                string xml = c.GetXmlExecutionProceedingCancel(new BaseOpenMotion()).Single();
                Assert.Contains("<EventLevelId>3</EventLevelId>", xml);
                Assert.Contains("<ExecutionProceedingTypeID>" + type.Key + "</ExecutionProceedingTypeID>", xml);

                var details = new LayoutMotion(56, 7, "", 0f);
                var d = Page<MotionChangeFactorDetailsNotRep>(details);
                In(d, "input3").Text = "ויצמן 5";
                xml = d.GetXmlChangeFactorDetailsNotRep(new BaseOpenMotion()).Single();
                Assert.Contains("<StreetAndBuilding>ויצמן 5</StreetAndBuilding>", xml);
                Assert.Contains("<IsStreetAndBuildingChanged>1</IsStreetAndBuildingChanged>", xml);
                Assert.Contains("<IsFirstNameChanged>0</IsFirstNameChanged>", xml);
                // A case with only a creditor or only a debtor on record still opens the page.
                foreach (var party in new[] { Party("1", "בנק", "הפועלים"), Party("0", "משה", "כהן") })
                {
                    Table("hozlap_parties", party);
                    Page<MotionChangeFactorDetailsNotRep>(new LayoutMotion(56, 7, "", 0f));
                }
            }
        }
    }
}
