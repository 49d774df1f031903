using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using NetHozlapCommon.Data.OpenCaseTable;
using NetHozlapCommon.UImotion;
using NetHozlapCommon.UImotion.UIOpenCase;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NetHozlapCommon.Tests
{
    /// Job C (NetHozlapWinLauncher C <caseTypeId> <caseId>): the open-case form of the case type, on a case held by the host stand-in.
    [Collection("db")]
    public class OpenCaseTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "hozlap-opencase-" + Guid.NewGuid().ToString("N"));
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public OpenCaseTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "pdf"));
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", dir);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("he-IL"); // the host's desktop: dates typed dd/MM/yyyy
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", null);
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        void Table(string name, params object[] rows) => File.WriteAllText(Path.Combine(dir, name + ".json"), JArray.FromObject(rows).ToString());

        static object Party(string isCreditor, string first, string last) => new { _CaseID = "7", _IsCreditor = isCreditor, Ordinal = "1", First = first, Last = last, Auth = "1",
            Id = "000000018", Address = "הרצל 1", City = "חיפה", CityId = "4000", Zip = "3100000", Resident = "1", Phone = "04-8123456", Mail = "" };

        /// The host's case (type caseTypeId) with a creditor, a debtor, a debt fund, its details and attorney; the court form's template.
        void HostCase(int caseTypeId, int form)
        {
            File.WriteAllText(Path.Combine(dir, "settings.json"), new JObject { ["HozlapPdfFolder"] = Path.Combine(dir, "pdf") }.ToString());
            Table("hozlap_cases", new { _CaseID = "7", ID = "7", CaseHozNum = "", Debitor = "כהן משה", Creditor = "לוי דוד", UnitId = "2", Power = "0", CaseNum = "77", CaseTypeID = caseTypeId.ToString() });
            Table("hozlap_parties", Party("1", "דוד", "לוי"), Party("0", "משה", "כהן"));
            Table("hozlap_cities", new { ID = "4000", Name = "חיפה" });
            Table("hozlap_courts", new { ID = "30", Name = "שלום חיפה" });
            Table("hozlap_debts", new { _CaseID = "7", C0 = "1", C1 = "", Date = "2024-02-01", Num = "1001", Sum = "1500.5", Bank = "12", Branch = "600", Acc = "123", C8 = "", Rule = "12", Pct = "0",
                TableId = "0", Link = "0", LinkPct = "0", Cycle = "0", Type = "9", End = "", W1 = "0", W2 = "0", Inc = "0", IncDate = "", Var = "0", Cur = "0", Print = "0", Red = "" });
            var details = new JObject { ["_CaseID"] = "7" };
            string[] cols = Enumerable.Repeat("0", 52).ToArray();
            cols[16] = "30"; cols[17] = "שיק שחולל"; cols[18] = "הלוואה"; cols[19] = "2024-01-10"; cols[20] = "אי החזר הלוואה"; cols[23] = "1234-05-23";
            cols[25] = ""; cols[26] = "2024-01-01"; cols[27] = "2024-01-05"; cols[50] = cols[51] = "";
            for (int i = 0; i < cols.Length; i++) details["C" + i] = cols[i];
            Table("hozlap_case_details", details);
            Table("hozlap_attorney_power", new { _CaseID = "7", Lic = "12345", User = Guid.NewGuid().ToString(), Bank = "12", Branch = "600", Acc = "1", Name = "ישראל ישראלי",
                IdNum = "011111111", CBank = "12", CBranch = "600", CAcc = "1", Phone = "03-5555555", City = "4000", Street = "אבן גבירול 1", Zip = "6100000", CertType = "0", Cert = "", CertFile = "" });
            Table("hozlap_users", new { LicNum = "12345", UserID = "515151" });
            var doc = new Document(PageSize.A4);
            var w = PdfWriter.GetInstance(doc, new FileStream(Path.Combine(dir, "pdf", form + ".pdf"), FileMode.Create));
            doc.Open();
            doc.Add(new Paragraph(form.ToString()));
            w.AddAnnotation(new TextField(w, new Rectangle(40, 780, 300, 800), "L10").GetTextField()); // the attorney's licence
            doc.Close();
        }

        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// Presses "send" and picks the signing certificate when asked for it.
        static void PressSend(Form f) => WebServiceTests.WithDialogs(() => Find<Button>(f, "btnSendPdf").PerformClick(),
            d => { if (d.Name == "X509Certificate2Picker") Find<Button>(d, "ok").PerformClick(); });

        /// The creditor page refuses an empty first name, a bad ID and a bad zip with the form's messages, and adds a good creditor.
        static void CreditorPageValidates(Form form)
        {
            form.Show();
            Find<TabControl>(form, "tabControl1").SelectedTab = (TabPage)Find<Button>(form, "button1").Parent;
            Action<string, string, string> type = (first, id, zip) =>
            {
                Find<Input>(form, "input1").Text = first; Find<Input>(form, "input2").Text = "לוי"; Find<Input>(form, "input4").Text = id;
                Find<Input>(form, "input5").Text = "הרצל 1"; Find<Input>(form, "input6").SelectedKeyValueItem = new KeyValuePair<int, string>(4000, "חיפה"); Find<Input>(form, "input7").Text = zip;
                Find<Button>(form, "button1").PerformClick();
            };
            type("", "123", "abc");
            string refused = Find<Label>(form, "label3").Text;
            Assert.Contains(ErrorMessage.FieldName[1], refused);
            Assert.Contains(ErrorMessage.FieldName[4], refused);
            Assert.Contains(ErrorMessage.FieldName[7].Trim(), refused);
            Assert.Equal(0, Find<ListBox>(form, "listBox1").Items.Count);
            type("דוד", "000000018", "3100000");
            Assert.Equal("", Find<Label>(form, "label3").Text);
            Assert.Equal(new object[] { "דוד לוי" }, Find<ListBox>(form, "listBox1").Items.Cast<object>());
            form.Close();
        }

        /// One case of each type: its form loads the case from the host, its creditor page validates, and "send" files the signed
        /// court PDF as an act of the case, writes the open-case XML beside it and puts it in the outgoing open-case queue.
        [Theory]
        [InlineData(13, 203, "LimitedAmountCaseDetail")]
        [InlineData(8, 205, "CheckCaseDetail")]
        [InlineData(1, 206, "VerdictCaseDetail")]
        [InlineData(5, 207, "VerdictCaseDetail")]
        [InlineData(2, 209, "VerdictCaseDetail")]
        public void OpensTheFormOfTheCaseTypeValidatesItsPagesAndSendsTheCase(int caseTypeId, int form, string detail)
        {
            HostCase(caseTypeId, form);
            Type formType = typeof(OpenCasePages).Assembly.GetType("NetHozlapCommon.UImotion.UIOpenCase.Form" + form);
            WebServiceTests.UseTempHomeWithCertificate();
            try
            {
                using (WebServiceTests.StartService())
                {
                    CreditorPageValidates((Form)Activator.CreateInstance(formType));

                    var f = (Form)Activator.CreateInstance(formType, 7);
                    Assert.Equal("", Find<Label>(f, "label7").Text);
                    f.Show();
                    PressSend(f);
                    Assert.True(f.IsDisposed);
                }
                var act = JArray.Parse(File.ReadAllText(Path.Combine(dir, "acts.json"))).Single();
                string pdf = (string)act["DocPath"];
                var filled = new PdfReader(pdf); // flattened: the licence is in the page's content
                Assert.Contains("(12345)", string.Concat(Enumerable.Range(1, filled.XrefSize - 1).Select(filled.GetPdfObject).OfType<PrStream>()
                    .Select(st => System.Text.Encoding.ASCII.GetString(PdfReader.GetStreamBytes(st)))));
                var xml = new System.Xml.XmlDocument();
                xml.Load(Path.ChangeExtension(pdf, ".xml"));
                Assert.Equal(detail, xml.SelectSingleNode("/OpenCase/Message/@Type").Value);
                Assert.Equal(caseTypeId.ToString(), xml.SelectSingleNode("//CaseDetail/CaseTypeID").InnerText);
                Assert.Equal("לוי", xml.SelectSingleNode("//WinCases/LastName").InnerText);
                Assert.Equal("כהן", xml.SelectSingleNode("//CaseDebtor/LastName").InnerText);
                Assert.Contains(">1500.5<", xml.OuterXml);
                Assert.NotNull(xml.SelectSingleNode("//Documents/Document[DocumentTypeID=60]"));
                using (var queue = new OpenCaseOut(true))
                    Assert.Contains(queue.GetListOpenCaseForSendToHozlap(), o => o.SourceCaseNumber == "0_7" && o.Body.Contains("<" + detail));
                Assert.Equal("1", (string)JArray.Parse(File.ReadAllText(Path.Combine(dir, "hozlap_cases.json"))).Single()["_SentToServer"]);
            }
            finally { WebServiceTests.RestoreHome(); }
        }

        /// A debtor whose city is not in the host's city list; the form's template missing: "send" tells so and sends nothing,
        /// then with the template the case is sent.
        [Fact]
        public void SendStopsWithoutTheFormTemplate()
        {
            HostCase(5, 207);
            var debtor = JObject.FromObject(Party("0", "משה", "כהן"));
            debtor["CityId"] = "9999";
            Table("hozlap_parties", Party("1", "דוד", "לוי"), debtor);
            string template = Path.Combine(dir, "pdf", "207.pdf");
            File.Move(template, template + ".away");
            WebServiceTests.UseTempHomeWithCertificate();
            try
            {
                using (WebServiceTests.StartService())
                {
                    int queued;
                    using (var queue = new OpenCaseOut(true)) queued = queue.GetListOpenCaseForSendToHozlap().Count();
                    var f = (Form)Activator.CreateInstance(typeof(Form207), 7);
                    f.Show();
                    PressSend(f);
                    Assert.False(f.IsDisposed);
                    Assert.Contains("לא קיים בליגל", Find<Label>(f, "label7").Text);
                    using (var queue = new OpenCaseOut(true)) Assert.Equal(queued, queue.GetListOpenCaseForSendToHozlap().Count());
                    f.Close();

                    File.Move(template + ".away", template);
                    f = (Form)Activator.CreateInstance(typeof(Form207), 7);
                    f.Show();
                    PressSend(f);
                    Assert.True(f.IsDisposed);
                }
            }
            finally { WebServiceTests.RestoreHome(); }
        }
    }
}
