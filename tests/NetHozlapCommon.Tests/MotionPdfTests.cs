using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using NetHozlapCommon.PDFMotionView;
using Newtonsoft.Json.Linq;
using Xunit;

// The host stand-in's data folder (TELVERA_STANDIN_DIR) and PATH are process-wide: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetHozlapCommon.Tests
{
    /// Job P (NetHozlapWinLauncher P <motionId> <caseId>): the motion PDF for editing, for a case held by the host stand-in.
    public class MotionPdfTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "hozlap-motion-" + Guid.NewGuid().ToString("N"));
        readonly DesktopOpener opener;
        readonly List<string> dialogs = new List<string>();

        public MotionPdfTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "pdf"));
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", dir);
            // The desktop's PDF viewer: xdg-open notes the file it is asked to open.
            opener = new DesktopOpener(dir);
        }

        public void Dispose()
        {
            opener.Dispose();
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", null);
            try { Directory.Delete(dir, true); } catch { }
        }

        void Table(string name, params object[] rows) => File.WriteAllText(Path.Combine(dir, name + ".json"), JArray.FromObject(rows).ToString());

        static object Party(string isCreditor, string ordinal, string first, string last) => new { _CaseID = "7", _IsCreditor = isCreditor, Ordinal = ordinal,
            First = first, Last = last, Auth = "1", Id = "012345678", Address = "הרצל 1", City = "חיפה", CityId = "4000", Zip = "3100000", Resident = "1", Phone = "04-1234567", Mail = "" };

        /// Answers the dialogs the way a user would: picks the second creditor, then "finish"; notes each refusal's text.
        void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!(f is CreditorDebtor) && !(f is TofesIsNotExist) || !f.Visible) continue;
                dialogs.Add(f.GetType().Name + ": " + f.Controls.Find("label2", true)[0].Text);
                if (f is CreditorDebtor)
                    ((Input)f.Controls.Find("inputCreditor", true)[0]).SelectedKeyValueItem = new KeyValuePair<int, string>(2, "חברת אשראי");
                ((Button)f.Controls.Find("btnNext", true)[0]).PerformClick();
            }
        }

        [Fact]
        public void MakesTheMotionPdfForTheChosenPartiesAcksTheHostAndOpensIt_RefusesWhatTheSideMayNotFile()
        {
            var doc = new Document(PageSize.A4);
            var w = PdfWriter.GetInstance(doc, new FileStream(Path.Combine(dir, "pdf", "504.pdf"), FileMode.Create));
            doc.Open();
            doc.Add(new Paragraph("504"));
            float y = 800;
            foreach (var t in new[] { "A1", "A2", "A8", "A15" }) { w.AddAnnotation(new TextField(w, new Rectangle(40, y - 14, 300, y), t).GetTextField()); y -= 16; }
            w.AddAnnotation(new RadioCheckField(w, new Rectangle(320, y - 14, 334, y), "C1", "Yes").CheckField);
            doc.Close();
            File.WriteAllText(Path.Combine(dir, "settings.json"), new JObject { ["HozlapPdfFolder"] = Path.Combine(dir, "pdf"), ["DirShared"] = Path.Combine(dir, "shared") }.ToString());
            Table("hozlap_cases", new { _CaseID = "7", _IsCreditor = "1", ID = "7", CaseHozNum = "510001-01-24", Debitor = "כהן משה", Creditor = "בנק", UnitId = "2", Power = "P1", CaseNum = "77", CaseTypeID = "2" });
            Table("hozlap_parties", Party("1", "1", "בנק", "הפועלים"), Party("1", "2", "חברת", "אשראי"), Party("0", "1", "משה", "כהן"));
            Table("hozlap_attorney_power", new { _CaseID = "7", Lic = "12345", User = Guid.NewGuid().ToString(), Bank = "12", Branch = "600", Acc = "1", Name = "ישראל ישראלי",
                IdNum = "011111111", CBank = "12", CBranch = "600", CAcc = "1", Phone = "03-5555555", City = "5000", Street = "אבן גבירול 1", Zip = "6100000", CertType = "0", Cert = "", CertFile = "" });

            var timer = new Timer { Interval = 300 };
            timer.Tick += AnswerDialogs;
            timer.Start();
            new BaseMotionPDFView_V2().CreateMotionPdfForEdit(1, 7);
            Assert.StartsWith("CreditorDebtor", Assert.Single(dialogs));

            var act = JArray.Parse(File.ReadAllText(Path.Combine(dir, "acts.json"))).Single();
            Assert.Equal("1", (string)act["MotionTypeID"]);
            Assert.Equal("חברת אשראי", (string)act["Creditor"]);
            string pdf = (string)act["DocPath"];
            var fields = new PdfReader(pdf).AcroFields;
            Assert.Equal(new[] { "לשכת חיפה", "510001-01-24", "חברת", "משה", "Yes" }, new[] { "A1", "A2", "A8", "A15", "C1" }.Select(fields.GetField));
            // xdg-open runs on its own: wait for it to note the file.
            string opened = opener.Log;
            for (int i = 0; i < 100 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(pdf, File.ReadAllText(opened).Trim());

            // Refused before anything is filed: a type sent by "linked tools" only, and a debtor's motion on a creditor's case.
            dialogs.Clear();
            new BaseMotionPDFView_V2().CreateMotionPdfForEdit(73, 7);
            new BaseMotionPDFView_V2().CreateMotionPdfForEdit(46, 7);
            Assert.Equal(2, dialogs.Count);
            Assert.Contains("כלים שלובים", dialogs[0]);
            Assert.Contains("רק חייב יכול להגיש בקשה זו", dialogs[1]);
            Assert.Single(JArray.Parse(File.ReadAllText(Path.Combine(dir, "acts.json"))));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is NetHozlapCommon.UImotion.UIOpenMotion.frmWait);

            // A receiver's appointment (form 224) gives the debtor's name and identity number.
            doc = new Document(PageSize.A4);
            w = PdfWriter.GetInstance(doc, new FileStream(Path.Combine(dir, "pdf", "224.pdf"), FileMode.Create));
            doc.Open();
            doc.Add(new Paragraph("224"));
            w.AddAnnotation(new TextField(w, new Rectangle(40, 786, 300, 800), "T18").GetTextField());
            w.AddAnnotation(new TextField(w, new Rectangle(40, 770, 300, 784), "T19").GetTextField());
            doc.Close();
            new BaseMotionPDFView_V2().CreateMotionPdfForEdit(27, 7);
            timer.Dispose();
            fields = new PdfReader((string)JArray.Parse(File.ReadAllText(Path.Combine(dir, "acts.json"))).Last["DocPath"]).AcroFields;
            Assert.Equal(new[] { "משה כהן", "012345678" }, new[] { "T18", "T19" }.Select(fields.GetField));

            // The older seizure-at-holders form: the lawyer's one-digit account fails the bank check, so no direct debit is declared.
            using (var rep = new Data.TelveraRepository())
                Assert.False(((ObroRix.ViewModel.P300)new PDFMotionView.Motions.MotionThirdPartySeizure().InsertPdfP300(new UImotion.UIOpenMotion.UIModelMotion { CurrentCase = rep.GetTelveraHozalpCases(7).First(),
                    Creditor = rep.GetTelveraHozalpCaseParties(7, true).First(), Debtor = rep.GetTelveraHozalpCaseParties(7, false).First(), AttorneyPower = rep.GetTelveraAttorneyPower(7) })).IsDirectDebitAuthorization);
        }
    }
}
