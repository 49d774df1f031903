using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using NetHozlapCommon.Data.MotionTable;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.SysTableSchema;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.UImotion.UIOpenMotion;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NetHozlapCommon.Tests
{
    [Collection("db")]
    public class MotionPagesSecondHalfTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "hozlap-pages2-" + Guid.NewGuid().ToString("N"));

        readonly CultureInfo culture = CultureInfo.CurrentCulture;
        readonly IDisposable service = WebServiceTests.StartService();

        public MotionPagesSecondHalfTests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("he-IL");
            Directory.CreateDirectory(Path.Combine(dir, "pdf"));
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", dir);
            File.WriteAllText(Path.Combine(dir, "settings.json"), new JObject { ["HozlapPdfFolder"] = Path.Combine(dir, "pdf"), ["DirShared"] = Path.Combine(dir, "shared"), ["HozKLUserId"] = "737373" }.ToString());
            Table("hozlap_cases", new { _CaseID = "7", _IsCreditor = "1", ID = "7", CaseHozNum = "510001-01-24", Debitor = "כהן משה", Creditor = "בנק", UnitId = "2", Power = "P1", CaseNum = "77", CaseTypeID = "2" });
            Table("hozlap_parties", Party("1", "1", "בנק", "הפועלים"), Party("0", "1", "משה", "כהן"));
            Table("hozlap_attorney_power", new { _CaseID = "7", Lic = "12345", User = Guid.NewGuid().ToString(), Bank = "12", Branch = "600", Acc = "1234", Name = "ישראל ישראלי",
                IdNum = "011111111", CBank = "12", CBranch = "600", CAcc = "1", Phone = "03-5555555", City = "5000", Street = "אבן גבירול 1", Zip = "6100000", CertType = "0", Cert = "", CertFile = "" });
            Table("hozlap_cities", new { ID = "4000", Name = "חיפה" }, new { ID = "5000", Name = "תל אביב" });
            Table("hozlap_banks", new { Code = "12", Name = "בנק הפועלים" }, new { Code = "31", Name = "בנק הבינלאומי" });
            Table("hozlap_gorem_suizre", new { BankCode = "12", BankName = "בנק הפועלים", FreeFlag = "1", IsBank = "1", IsMain = "0", IsInsure = "0", IsCredit = "0", _GroupCodeID = "2" },
                new { BankCode = "31", BankName = "בנק הבינלאומי", FreeFlag = "1", IsBank = "1", IsMain = "0", IsInsure = "0", IsCredit = "0", _GroupCodeID = "2" });
            // The service's reference tables that the pages' lists read.
            new rt_SysTable { Rows = { new rt_SysTable.MessageTable { RowKey = 1, Value = "בית משפט השלום בחיפה" } } }.Persist(RdTables.rt_Court);
            new rt_SysTable { Rows = { new rt_SysTable.MessageTable { RowKey = 1, Value = "מידע על חשבונות" } } }.Persist(RdTables.rt_InfoEntityType);
            new rt_InformationSource { Rows = { new rt_InformationSource.MessageTable { InformationSourceID = 5, InformationSourceName = "רשות המסים", IsActive = 1 } } }.Persist(RdTables.rt_InformationSource);
            new rt_InfoTypeToInfoSource { Rows = { new rt_InfoTypeToInfoSource.MessageTable { InfoSourceID = 5, InfoEntityType = 1, IsActive = 1 } } }.Persist(RdTables.rt_InfoTypeToInfoSource);
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = culture;
            service.Dispose();
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", null);
            try { Directory.Delete(dir, true); } catch { }
        }

        void Table(string name, params object[] rows) => File.WriteAllText(Path.Combine(dir, name + ".json"), JArray.FromObject(rows).ToString());

        static object Party(string isCreditor, string ordinal, string first, string last) => new { _CaseID = "7", _IsCreditor = isCreditor, Ordinal = ordinal,
            First = first, Last = last, Auth = "1", Id = "000000018", Address = "הרצל 1", City = "חיפה", CityId = "4000", Zip = "3100000", Resident = "1", Phone = "04-1234567", Mail = "" };

        static List<KeyValuePair<int, string>> Items(Input i) => (List<KeyValuePair<int, string>>)typeof(Input).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(i);

        /// Fills the page as a user would: "input1=text;input5=#12" (list item by key, "#" the first real item), "checkBox1=1", "linkLabel1=" (a click).
        static void Fill(IEnumerable<Control> pages, string fills)
        {
            foreach (var f in fills.Split(';'))
            {
                string name = f.Substring(0, f.IndexOf('=')), value = f.Substring(f.IndexOf('=') + 1);
                var c = pages.SelectMany(p => p.Controls.Find(name, true)).First();
                if (c is CheckBox cb) cb.Checked = value == "1";
                else if (c is LinkLabel l) typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(l.Links[0]) });
                else if (value.StartsWith("#")) ((Input)c).SelectedKeyValueItem = Items((Input)c).First(m => value == "#" ? m.Key > 0 : m.Key == int.Parse(value.Substring(1)));
                else c.Text = value;
            }
        }

        /// The court form: a text field for each field name of the page's view model.
        void Template(string name, Type viewModel)
        {
            if (File.Exists(Path.Combine(dir, "pdf", name + ".pdf"))) return;
            var doc = new Document(PageSize.A4);
            var w = PdfWriter.GetInstance(doc, new FileStream(Path.Combine(dir, "pdf", name + ".pdf"), FileMode.Create));
            doc.Open();
            doc.Add(new Paragraph(name));
            float y = 820;
            foreach (var field in FieldNames(viewModel).Distinct()) { w.AddAnnotation(new TextField(w, new Rectangle(20, y - 8, 580, y), field) { FontSize = 6 }.GetTextField()); y -= 8; }
            doc.Close();
        }

        static IEnumerable<string> FieldNames(Type t) => t.GetProperties().SelectMany(p => p.PropertyType.IsGenericType ? new string[0]
            : p.PropertyType == typeof(string) || p.PropertyType.IsValueType ? new[] { (string)p.GetCustomAttributes(true).Where(a => a.GetType().Name == "DisplayAttribute").Select(a => a.GetType().GetProperty("Name").GetValue(a)).FirstOrDefault() }
            : FieldNames(p.PropertyType)).Where(n => n != null && n.Length > 0);

        /// The job: the motion's wizard opens its page on the case; the empty page is refused with the page's own message; filled, it
        /// passes; finishing files the act, fills the court form (checked: pdfText is printed on it) and queues the page's motion XML
        /// at the web service, which is returned.
        List<string> Filed(int type, Type viewModel, string fills, string refusal, string pdfText)
        {
            Template(LayoutMotion.Motions[type][0], viewModel);
            using (var f = new LayoutMotion(type, 7, "", 0f))
            {
                var pages = Pages(f).ToList();
                Assert.Contains(refusal, f.ValidatePage(0));
                Fill(pages, fills);
                Assert.Equal("", string.Concat(pages.Select((p, i) => f.ValidatePage(i))));
                int last;
                using (var mo = new MotionOut(true)) last = mo.GetListMotionForSendToHozlap().Select(m => m.dbID).DefaultIfEmpty(0).Max();
                Assert.True(f.Submit());
                var act = JArray.Parse(File.ReadAllText(Path.Combine(dir, "acts.json"))).Last;
                Assert.Equal(type, (int)act["MotionTypeID"]);
                var text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + (string)act["DocPath"] + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd();
                Assert.Contains(pdfText, text);
                using (var mo = new MotionOut(true)) return mo.GetListMotionForSendToHozlap().Where(m => m.dbID > last).Select(m => m.Body).ToList();
            }
        }

        const string Case = "510001-01-24";

        /// Seizure at holders: one motion per chosen holder (3); the renewed seizure with its monthly sum (65).
        [Fact]
        public void SeizureAtHolders()
        {
            var xml = Filed(3, typeof(P300), "inputCodeGorem=#12;linkLabelAddAgent=;inputCodeGorem=#31", "לא נבחר אף גורם לעיקול. חובה לבחור גורם לעיקול.", Case);
            Assert.Equal(new[] { "12", "31" }, xml.Select(x => XElement.Parse(x).Descendants("HolderCasePartyID").Single().Value));
            Assert.Contains("<MonthlyPayment>500</MonthlyPayment>", Filed(65, typeof(P508), "inputCodeGorem=#12;inputTotal=500;input1=הערה", "חסר סכום חודשי.", "500").Single());
        }

        /// Real estate: the block and parcel entered go to the form and the motion.
        [Fact]
        public void RealEstateSeizure() =>
            Assert.Contains("<Block>1234</Block><Parcel>56</Parcel>", Filed(4, typeof(P504), "input1=1234;input2=56", "חסר מספר גוש או בפורמט לא נכון.", "1234").Single());

        /// Summons for investigation: of the debtor (20) and of a third party, here the debtor's details the page offers (21).
        [Fact]
        public void Investigation()
        {
            Assert.Contains("<Explanation>הערה</Explanation>", Filed(20, typeof(P400), "input4=הערה", "חסר תאור", Case).Single());
            Assert.Contains("<LegalEntityNumber>000000018</LegalEntityNumber>", Filed(21, typeof(P400), "input11=הערה", "חובה להוסיף הערות לבקשה", Case).Single());
        }

        /// The lawyer's bank account (24); representation changed (25), added (2599992), cancelled (2599991): the page's mode follows the type.
        [Fact]
        public void Representation()
        {
            Assert.Contains("<AccountNumber>123456</AccountNumber>", Filed(24, typeof(P407), "input33=#12;input22=600;input37=123456;input4=הערה", "מסי בנק לא נבחר ערך מהרשימה", "123456").Single());
            const string lawyer = "input4=7777;input6=12;input7=600;input8=1234;input3=נימוק";
            Assert.Contains("<RepresentorChangeTypeId>1</RepresentorChangeTypeId><IsChangeOrAdd>6</IsChangeOrAdd>", Filed(25, typeof(P408), lawyer, "חסר מספר רישיון", "7777").Single());
            Assert.Contains("<IsChangeOrAdd>4</IsChangeOrAdd>", Filed(2599992, typeof(P408), lawyer, "חסר מספר בנק", "7777").Single());
            Assert.Contains("<RepresentorChangeTypeId>2</RepresentorChangeTypeId>", Filed(2599991, typeof(P408), "input3=נימוק", "", Case).Single());
        }

        /// Reviving the debtor (28: all funds) or the case with a new fund (289999: date and sum required).
        [Fact]
        public void CaseDebtorRenovation()
        {
            Assert.Contains("<DebtorRestorationTypeID>1</DebtorRestorationTypeID>", Filed(28, typeof(P507), "input4=נימוק", "", Case).Single());
            string xml = Filed(289999, typeof(P507), "input29=01/01/2024;input28=1000;input4=נימוק", "חובה להוסיף סכום", Case).Single();
            Assert.Contains("<DebtorRestorationTypeID>2</DebtorRestorationTypeID>", xml);
            Assert.Contains("<FromDate>01-01-2024</FromDate>", xml);
        }

        /// Sittings (31 delay, 32 cancel: the sitting chosen from the case's), transfer to another office (33), renewal of proceedings (36).
        [Fact]
        public void SittingsAndProceedings()
        {
            LocalRepository.SaveEntity(typeof(Sitting), new Sitting { MeetingDate = new DateTime(2027, 2, 1), StartTime = "10:00" }, EntityStoreTests.NewId(), 0, "737373", 1, Case);
            Assert.Contains("<OriginalSittingDate>2027-02-01T10:00:00.000</OriginalSittingDate>", Filed(31, typeof(P401), "input5=#;input1=נימוק", "חובה לציין נימוקים לבקשה.", "01/02/2027").Single());
            Assert.Contains("<MotionSittingDateCancel><OriginalSittingDate>2027-02-01", Filed(32, typeof(P401), "input5=#;input1=נימוק", "חובה לציין נימוקים לבקשה.", "01/02/2027").Single());
            Assert.Contains("<UnitID>2</UnitID>", Filed(33, typeof(P403), "input37=#2;input4=הערה", "חובה לבחור לשכה להעברת התיק מהרשימה.", Case).Single());
            Assert.Contains("<EventLevelId>1</EventLevelId>", Filed(36, typeof(P214_V2), "input4=הערה", "חובה לציין נימוקים לבקשה.", Case).Single());
        }

        /// Debt funds (Motion300): an increase of a fund (39) and a new fund of each page's type (399999<n>).
        [Fact]
        public void DebtFunds()
        {
            Assert.Contains("<DebtFundAction>1</DebtFundAction><DebtFundIncrease><DebtFundOrdinalNumber>2</DebtFundOrdinalNumber><IncreaseSum>1000</IncreaseSum>",
                Filed(39, typeof(P502), "input3=1000;input2=#1;input5=#2;input4=הערה", "חסר סכום או פורמט לא נכון", Case).Single());
            foreach (var t in new Dictionary<int, string> { { 1, "input28=1000;input26=01/01/2024" }, { 5, "input28=1000;input26=01/01/2024" }, { 6, "input28=1000;input26=01/01/2024" },
                { 7, "input28=1000;input29=01/01/2024;input33=12;input22=600;input37=123" }, { 8, "input31=#1;input34=5;input28=1000;input29=01/01/2024" },
                { 9, "input28=1000;input26=01/01/2024" }, { 10, "input28=1000;input1=01/01/2024;input6=01/01/2025" }, { 13, "input28=1000;input29=01/01/2024" } })
                Assert.Contains("<DebtFundTypeID>" + t.Key + "</DebtFundTypeID>", Filed(int.Parse("399999" + t.Key), typeof(P502), t.Value, "סכום", Case).Single());
            // A rule on an index (9): the index chosen, a rate and a linkage percent pass and go to the rule.
            Assert.Contains("<IndexTableID>1</IndexTableID><LinkagePercent>100</LinkagePercent>",
                Filed(39999913, typeof(P502), "input28=1000;input29=01/01/2024;input30=#9;input31=#1;input34=5;input32=100;input43=2", "סכום", Case).Single());
        }

        /// Resistance to a note or a claim (46-49): the motion's own message type, the court chosen.
        [Fact]
        public void PromissoryAndResistance()
        {
            foreach (var t in new Dictionary<int, string> { { 46, "PromissoryNoteResistance" }, { 47, "ProlongationPromissoryNoteResistance" }, { 48, "ResistanceToMotionForProsecution" }, { 49, "ProlongationResistanceForProsecution" } })
            {
                var m = XElement.Parse(Filed(t.Key, typeof(P218_V2), "input1=#1;input3=1000;input5=נימוק", "חובה לבחור בית משפט", Case).Single()).Element("Message");
                Assert.Equal(t.Value, (string)m.Attribute("Type"));
                Assert.Equal("1", m.Descendants("CourtID").Single().Value);
            }
        }

        /// Receivership and settlement: validity of a settlement (50), sale approval (52), interim (53) and final (54) reports.
        [Fact]
        public void ReceivershipAndSettlement()
        {
            Assert.Contains("<WarningDate>2024-01-01T00:00:00</WarningDate>", Filed(50, typeof(P405), "input2=01/01/2024;input1=נימוק", "", Case).Single());
            Assert.Contains("<CarNumber>1234567</CarNumber><CarType>2</CarType><PurchaseAuthenticationTypeID>1</PurchaseAuthenticationTypeID><PurchaserIdentificationNumber>000000018",
                Filed(52, typeof(P227), "input5=1234567;input7=#2;input2=דוד;input3=לוי;input4=000000018;input1=נימוק", "חסר מספר רכב.", "1234567").Single());
            Assert.Contains("<CarNumber>1234567</CarNumber>", Filed(53, typeof(P226), "input2=1234567;input3=נימוק", "חובה להוסיף מספר רכב.", "1234567").Single());
            Assert.Contains("<CarNumber>1234567</CarNumber>", Filed(54, typeof(P229), "input2=1234567;input3=נימוק", "חובה להוסיף מספר רכב.", "1234567").Single());
        }

        /// Orders to convey information (59) and to inspect it (60): the sources chosen.
        [Fact]
        public void ConveyInformation()
        {
            foreach (int type in new[] { 59, 60 })
                Assert.Contains("<InfoSourceID>5</InfoSourceID><InfoEntityType>1</InfoEntityType>", Filed(type, typeof(P213), "inputCodeGorem=#5", "לא נבחר אף גורם. חובה לבחור גורם .", Case).Single());
            // A source given for a second information type is offered again, and chosen so, it is sent with that type.
            new rt_SysTable { Rows = { new rt_SysTable.MessageTable { RowKey = 1, Value = "מידע על חשבונות" }, new rt_SysTable.MessageTable { RowKey = 2, Value = "מידע על נכסים" } } }.Persist(RdTables.rt_InfoEntityType);
            new rt_InfoTypeToInfoSource { Rows = { new rt_InfoTypeToInfoSource.MessageTable { InfoSourceID = 5, InfoEntityType = 1, IsActive = 1 }, new rt_InfoTypeToInfoSource.MessageTable { InfoSourceID = 5, InfoEntityType = 2, IsActive = 1 } } }.Persist(RdTables.rt_InfoTypeToInfoSource);
            foreach (int type in new[] { 59, 60 })
                Assert.Contains("<InfoSourceID>5</InfoSourceID><InfoEntityType>2</InfoEntityType>", Filed(type, typeof(P213), "inputCodeGorem=#-5", "לא נבחר אף גורם. חובה לבחור גורם .", Case).Single());
        }

        /// Response to a task for the parties (73, the case's task chosen) and the warning delivery report (75).
        [Fact]
        public void TaskAndWarningDelivery()
        {
            LocalRepository.SaveEntity(typeof(SubmissionTaskData), new SubmissionTaskData { SubmissionTaskDocumentID = 4411, SubmissionTaskDesc = "המצאת מסמך" }, EntityStoreTests.NewId(), 0, "737373", 1, Case);
            Assert.Contains("<SubmissionTaskDocumentID>4411</SubmissionTaskDocumentID>", Filed(73, typeof(P73), "input2=#4411;input4=הערה", "חובה לבחור מזהה פעילות לצדדים", Case).Single());
            Assert.Contains("<TransmissionResultID>1</TransmissionResultID><DeliveryDate>2024-01-01T00:00:00</DeliveryDate>",
                Filed(75, typeof(P75), "input1=#1;input2=01/01/2024;input10=הערה", "חובה לבחור מצב מסירה מהרשימה", Case).Single());
        }

        static IEnumerable<UserControl> Pages(Form f) => All(f).OfType<UserControl>().Where(c => c.GetType().Namespace.Contains("MotionsUcPage"));
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
