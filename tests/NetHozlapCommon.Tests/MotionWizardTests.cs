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
    }
}
