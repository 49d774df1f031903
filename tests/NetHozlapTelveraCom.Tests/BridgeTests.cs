using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.ItemsTable;
using NetHozlapCommon.Data.SysTableSchema;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Shared;
using NetHozlapTelveraCom;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetHozlapTelveraCom.Tests
{
    /// The stand-ins Bridge runs against: SQL Server (through the code's DataAccessConStr.txt beside the application), the
    /// NetHozlap web service (in-process, free port) and the host's COM object with one case (7) in its data folder; a fake
    /// xdg-open notes the files the desktop is asked to open.
    public sealed class StandIns : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "telveracom-" + Guid.NewGuid().ToString("N"));
        readonly SqlServerStandIn sql = new SqlServerStandIn();
        readonly string conStrFile = Path.Combine(Helper.AppPath(), "DataAccessConStr.txt");
        readonly DesktopOpener opener;
        readonly Stubs.NetHozlapWebService.Server ws;

        public StandIns()
        {
            File.WriteAllText(conStrFile, sql.ConnectionString("{0}"));
            using (var master = new DataAccess("master")) master.CreateDatabase("TelveraHozKL");
            LocalRepository.AssertDB();
            LocalRepository.AssertDBTables();
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            wsDataAdaptor.WebServiceUrl = $"http://127.0.0.1:{port}/NetHozlapWebService.asmx";
            ws = new Stubs.NetHozlapWebService.Server(port, 0, Path.Combine(Dir, "ws"));

            Directory.CreateDirectory(Path.Combine(Dir, "pdf"));
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", Dir);
            opener = new DesktopOpener(Dir);
            File.WriteAllText(Path.Combine(Dir, "settings.json"), new JObject { ["HozlapPdfFolder"] = Path.Combine(Dir, "pdf"), ["DirShared"] = Path.Combine(Dir, "shared"), ["HozKLUserId"] = "727272" }.ToString());
            Table("hozlap_cases", new { _CaseID = "7", _IsCreditor = "1", ID = "7", CaseHozNum = "510001-01-24", Debitor = "כהן משה", Creditor = "בנק", UnitId = "2", Power = "P1", CaseNum = "77", CaseTypeID = "2" });
            Table("hozlap_parties", Party("1", "בנק", "הפועלים"), Party("0", "משה", "כהן"));
            Table("hozlap_attorney_power", new { _CaseID = "7", Lic = "12345", User = Guid.NewGuid().ToString(), Bank = "12", Branch = "600", Acc = "1234", Name = "ישראל ישראלי",
                IdNum = "011111111", CBank = "12", CBranch = "600", CAcc = "1", Phone = "03-5555555", City = "5000", Street = "אבן גבירול 1", Zip = "6100000", CertType = "0", Cert = "", CertFile = "" });
            Table("hozlap_cities", new { ID = "4000", Name = "חיפה" }, new { ID = "5000", Name = "תל אביב" });
            // court form templates: 504 (motion type 1, PDF path) and 510 (type 11, wizard), with the header's fields
            foreach (var name in new[] { "504", "510" })
            {
                var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
                var w = PdfWriter.GetInstance(doc, new FileStream(Path.Combine(Dir, "pdf", name + ".pdf"), FileMode.Create));
                doc.Open();
                doc.Add(new iTextSharp.text.Paragraph(name));
                float y = 800;
                foreach (var t in new[] { "A1", "A2", "A8", "A15" }) { w.AddAnnotation(new TextField(w, new iTextSharp.text.Rectangle(40, y - 14, 300, y), t).GetTextField()); y -= 16; }
                doc.Close();
            }
        }

        void Table(string name, params object[] rows) => File.WriteAllText(Path.Combine(Dir, name + ".json"), JArray.FromObject(rows).ToString());

        static object Party(string isCreditor, string first, string last) => new { _CaseID = "7", _IsCreditor = isCreditor, Ordinal = "1", First = first, Last = last,
            Auth = "1", Id = "012345678", Address = "הרצל 1", City = "חיפה", CityId = "4000", Zip = "3100000", Resident = "1", Phone = "04-1234567", Mail = "" };

        public void Dispose()
        {
            ws.Dispose();
            File.Delete(conStrFile);
            sql.Dispose();
            opener.Dispose();
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", null);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// Each job of Bridge as the host calls it: the object is created by its ProgID, the methods are called on it.
    public class BridgeTests : IClassFixture<StandIns>
    {
        readonly StandIns env;
        readonly Bridge bridge = (Bridge)Interaction.CreateObject("NetHozlapTelveraCom.Bridge");
        static int next = 7000;

        public BridgeTests(StandIns env) { this.env = env; }

        static string[][] Rows(string table) => table.Split(new[] { "!$!" }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Split(new[] { "!@!" }, StringSplitOptions.None)).ToArray();

        /// An event as 014's event reader stores it, and a case with its two parties and their entities.
        static void AddEvent(int rowId, string lic, string cas, string description, DateTime created)
        {
            using (var db = new DataAccess())
                db.ExecuteNonQuery(new InsertCommand("Events") { Items = {
                new InsertItem("RowID", rowId.ToString(), BaseCommandItem.enmDataTypes.dtNumeric),
                new InsertItem("LicenseNumber", lic, BaseCommandItem.enmDataTypes.dtText),
                new InsertItem("CaseNumber", cas, BaseCommandItem.enmDataTypes.dtText),
                new InsertItem("Description", description, BaseCommandItem.enmDataTypes.dtText),
                new InsertItem("EventType", "3010", BaseCommandItem.enmDataTypes.dtText),
                new InsertItem("EventDate", created.ToString(), BaseCommandItem.enmDataTypes.dtDateTime),
                new InsertItem("DateCreated", created.ToString(), BaseCommandItem.enmDataTypes.dtDateTime) } }.ToString());
        }

        static int AddCase(string lic, string cas, int ev)
        {
            LocalRepository.CreateTable("rt_City", "RowKey INT NOT NULL PRIMARY KEY, VALUE varchar(1000)");
            var c = new Case { CaseTypeId = 2, CaseStatusId = 1, LegalEntityNumber = 123, CaseOpenDate = new DateTime(2024, 1, 2) };
            int id = ++next;
            LocalRepository.SaveEntity(typeof(Case), c, id, 0, lic, ev, cas);
            ItemCase.InsertOrUpdate(lic, cas, 3, id, c, 2000);
            var debtor = new CasePartyDebtor { OrdinalNumber = 1, FirstName = "משה", LastName = "כהן", LegalEntityNumber = "012345678", ParticipationPercent = 100, IsLimitedDebtor = "0" };
            LocalRepository.SaveEntity(typeof(CasePartyDebtor), debtor, ++next, 0, lic, ev, cas);
            ItemCaseParty.InsertOrUpdateDebitor(lic, cas, 3, next, debtor);
            var creditor = new CasePartyCreditor { OrdinalNumber = 1, FirstName = "בנק", LastName = "הפועלים" };
            LocalRepository.SaveEntity(typeof(CasePartyCreditor), creditor, ++next, 0, lic, ev, cas);
            ItemCaseParty.InsertOrUpdateCreditor(lic, cas, 3, next, creditor);
            return next - 2;
        }

        /// Job 1: the events are loaded, AfterFillNews is raised, the case list holds each case once.
        [Fact]
        public void FillNewsThenCasesAndEvents()
        {
            string lic = "100001", cas = "100001-01-24", other = "100002-01-24";
            var arrived = new DateTime(2024, 3, 5, 10, 0, 0);
            int ev = ++next;
            AddCase(lic, cas, ev);
            AddEvent(ev, lic, cas, "פתיחת תיק", arrived);
            AddEvent(++next, lic, cas, "החלטה", arrived);
            AddEvent(++next, lic, other, "אזהרה", arrived.AddDays(1));
            int raised = 0;
            bridge.AfterFillNews += () => raised++;
            Assert.Equal("", bridge.GetEventItemsByCaseNumber(cas));

            bridge.FillNews(lic);
            Assert.Equal(1, raised);
            Assert.Equal(new[] { cas, other }, Rows(bridge.GetCaseItems()).Select(r => r[0]));
            Assert.Equal("בנק הפועליםנ'משה כהן", Rows(bridge.GetCaseItems())[0][1]);
            Assert.Equal(new[] { "פתיחת תיק", "החלטה" }, Rows(bridge.GetEventItemsByCaseNumber(cas)).Select(r => r[2]).OrderByDescending(d => d));
            Assert.All(Rows(bridge.GetEventItemsByCaseNumber(cas)), r => Assert.Equal("3010", r[3]));

            bridge.FillNewsByDate(lic, arrived.AddDays(1));
            Assert.Equal(2, raised);
            Assert.Equal(other, Rows(bridge.GetCaseItems()).Single()[0]);
            Assert.Equal("", bridge.GetEventItemsByCaseNumber(cas));
        }

        /// Job 2: the bank-clearing payments of the user, nine columns each.
        [Fact]
        public void MasavItems()
        {
            string lic = "100011";
            var item = new PaymentsFromMasav.MasavPaymentInfo { CaseDisplayIdentifier = "100011-01-24", OrdinalNumber = 1, ReceiptSum = 150.5f };
            LocalRepository.SavePaymentsFromMasavItems(new List<PaymentsFromMasav.MasavPaymentInfo> { item }, ++next, lic, ++next, "0", "", 9001, 12, 345, "678901");
            bridge.FillMasavItems(lic, false);
            var row = Rows(bridge.GetMasavItems()).Single();
            Assert.Equal(new[] { "9001", "100011-01-24", "150.5", "1" }, row.Skip(1).Take(4));
            Assert.Equal(new[] { "12", "345", "678901" }, row.Skip(6));
        }

        /// Job 3: the preview of an event (its entities as HTML) and the event's stored entities.
        [Fact]
        public void EventPreviewAndEntities()
        {
            string lic = "100021", cas = "100021-01-24";
            int ev = ++next;
            AddCase(lic, cas, ev);
            AddEvent(ev, lic, cas, "פתיחת תיק", DateTime.Now);
            var row = Rows(bridge.GetEventPreview(lic, new[] { ev })).Single();
            Assert.Equal(ev.ToString(), row[0]);
            Assert.Contains(System.Net.WebUtility.HtmlEncode("כהן"), row[1]);
            Assert.Equal("OK", bridge.GetEntitiesByEventID(ev));
        }

        /// Job 4: a new case from the execution office is listed for the host, which then marks it as taken.
        [Fact]
        public void NewCases()
        {
            string lic = "100031", cas = "100031-01-24";
            AddCase(lic, cas, ++next);
            Assert.True(bridge.ExistNewCases(lic));
            var row = Rows(bridge.GetNewCases(lic)).Single();
            Assert.Contains(cas, row);
            Assert.True(bridge.UpdateIsNewStatus(lic, row[0] + "!@!77!$!"));
            Assert.False(bridge.ExistNewCases(lic));
            Assert.Equal("", bridge.GetNewCases(lic));
        }

        /// Job 5: the four case-detail pages as HTML.
        [Fact]
        public void CaseDetailPreviews()
        {
            string lic = "100041", cas = "100041-01-24";
            int ev = ++next, caseDbId = AddCase(lic, cas, ev);
            AddEvent(ev, lic, cas, "פתיחת תיק", DateTime.Now);
            LocalRepository.SaveEntity(typeof(ExecutionProceeding), new ExecutionProceeding { SourceCaseSequenceNum = "4242" }, ++next, 0, lic, ev, cas, "41", "4242");
            Assert.Contains(System.Net.WebUtility.HtmlEncode("הפועלים"), bridge.GetCaseDetailPreview(lic, cas, 6));
            Assert.Contains(">4242<", bridge.GetCaseDetailPreviewExecProc(lic, cas, "41", "4242"));
            Assert.Contains("123", bridge.GetCaseDetailPreviewAccountRow(lic, cas, caseDbId));
            Assert.Contains(System.Net.WebUtility.HtmlEncode("כהן"), bridge.GetCaseDetailPreviewInformationRow(lic, cas, ev));
        }

        /// Job 6: the licence server refuses the pairing of a station.
        [Fact]
        public void PairingIsRefused()
        {
            Assert.False(bridge.SetPair("100051", "L-1", "S-1"));
            Assert.False(bridge.SetPairTester("100051", "L-1", "S-1"));
        }

        /// Answers the dialogs of an in-process job on its thread: the wizard gets the order's amount and "next" until it closes;
        /// the certificate picker gets OK; any other window but the wait screen is noted and closed.
        static List<string> WithDialogs(Action job)
        {
            var others = new List<string>();
            Exception error = null;
            // on a thread of its own, as the host's UI thread calls Bridge (not on the test runner's thread and task scheduler)
            var t = new Thread(() =>
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                            if (f is NetHozlapCommon.UImotion.UIOpenMotion.LayoutMotion)
                            {
                                ((Control)f.Controls.Find("input1", true)[0]).Text = "1500";
                                ((Button)f.Controls.Find("btnNext", true)[0]).PerformClick();
                            }
                            else if (f.Name == "X509Certificate2Picker") ((Button)f.Controls.Find("ok", true)[0]).PerformClick();
                            else if (f.GetType().Name != "frmWait") { others.Add(f.GetType().Name + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))); f.Close(); }
                    };
                    timer.Start();
                    try { job(); } catch (Exception e) { error = e; }
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw error;
            return others;
        }

        /// The launcher that Bridge started (a child of this process) with these arguments, once it has run for a while with its
        /// window up; it is then stopped.
        static void LauncherRuns(string args)
        {
            int self = Process.GetCurrentProcess().Id;
            for (var until = DateTime.Now.AddSeconds(20); DateTime.Now < until; Thread.Sleep(200))
                foreach (var d in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
                {
                    string cmd, stat;
                    try { cmd = File.ReadAllText(d + "/cmdline").Replace('\0', ' ').Trim(); stat = File.ReadAllText(d + "/stat"); }
                    catch (Exception) { continue; }
                    if (!cmd.EndsWith("NetHozlapWinLauncher.exe " + args) || stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] != self.ToString()) continue;
                    using (var p = Process.GetProcessById(int.Parse(Path.GetFileName(d))))
                    {
                        Thread.Sleep(4000);
                        bool running = !p.HasExited;
                        if (running) p.Kill();
                        Assert.True(running, "the launcher ended early");
                        return;
                    }
                }
            Assert.True(false, "no launcher started with " + args);
        }

        static JToken[] Acts(StandIns env, string motionType)
        {
            string f = Path.Combine(env.Dir, "acts.json");
            try { return JArray.Parse(File.ReadAllText(f)).Where(a => (string)a["MotionTypeID"] == motionType).ToArray(); }
            catch (Exception e) when (e is IOException || e is Newtonsoft.Json.JsonException) { return new JToken[0]; } // none yet, or the launcher is writing it
        }

        /// Job 7: the motion wizard in-process (the motion is filed with the host and queued for the execution office) and in
        /// the launcher (M).
        [Fact]
        public void OpenMotionUI()
        {
            Assert.Empty(WithDialogs(() => bridge.OpenMotionUI(11, 7)));
            var act = Acts(env, "11").Single();
            // the wizard's form comes flattened: its text is read with poppler's pdftotext
            using (var text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + (string)act["DocPath"] + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                Assert.Contains("510001-01-24", text.StandardOutput.ReadToEnd());
            using (var db = new DataAccess())
                Assert.Equal("11", db.ExecuteScalar("SELECT MotionTypeID FROM MotionOut WHERE LicenseNumber='727272' AND SystemID=" + (string)act["ID"]));
            Assert.Empty(WithDialogs(() => bridge.OpenMotionUIWin(11, 7)));
            LauncherRuns("M 11 7");
        }

        /// Job 8: the motion's court form filled from the case and opened for editing, in-process and by the launcher (P).
        [Fact]
        public void OpenMotionUIPdfBasic()
        {
            Assert.Empty(WithDialogs(() => bridge.OpenMotionUIPdfBasic(1, 7)));
            string pdf = (string)Acts(env, "1").Single()["DocPath"];
            Assert.Equal(new[] { "510001-01-24", "בנק", "משה" }, new[] { "A2", "A8", "A15" }.Select(new PdfReader(pdf).AcroFields.GetField));
            Assert.Equal(pdf, File.ReadAllLines(Path.Combine(env.Dir, "opened.log")).Last());
            Assert.Empty(WithDialogs(() => bridge.OpenMotionUIPdfBasicWin(1, 7)));
            Func<bool> opened = () => Acts(env, "1").Length == 2 && File.ReadAllLines(Path.Combine(env.Dir, "opened.log")).Last() == (string)Acts(env, "1")[1]["DocPath"];
            for (var until = DateTime.Now.AddSeconds(60); !opened() && DateTime.Now < until; ) Thread.Sleep(300);
            Assert.True(opened());
        }

        /// Job 10: the open-case forms in the launcher (C).
        [Fact]
        public void OpenCaseUIWin()
        {
            Assert.Empty(WithDialogs(() => bridge.OpenCaseUIWin(2, 7)));
            LauncherRuns("C 2 7");
            // a case type with no open-case form ends the launcher with code 2
            using (var p = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetHozlapWinLauncher.exe"), "C 99 7") { UseShellExecute = false, RedirectStandardError = true }))
            {
                Assert.Contains("case type 99", p.StandardError.ReadToEnd());
                p.WaitForExit();
                Assert.Equal(2, p.ExitCode);
            }
        }

        /// Job 9: the status of sent motions and open-case requests.
        [Fact]
        public void MotionAndOpenCaseResponses()
        {
            string lic = "100061";
            using (var mo = new NetHozlapCommon.Data.MotionTable.MotionOut(true))
                mo.InsertNewMotion(new NetHozlapCommon.Model.WebApi.WebApiMotion { SystemID = "6101", CaseHozlapID = "100061-01-24", DateCreated = DateTime.Now,
                    BodyBase64 = "<Message><MotionData><MotionTypeID>8</MotionTypeID><IdentificationFromSystem>6101</IdentificationFromSystem></MotionData></Message>" }, lic, 2);
            using (var oc = new NetHozlapCommon.Data.OpenCaseTable.OpenCaseOut(true))
                oc.InsertNewOpenCase(new NetHozlapCommon.Model.WebApi.WebApiMotion { LicenseNumber = lic, CaseHozlapID = "SRC-61", DateCreated = DateTime.Now,
                    BodyBase64 = "<Message><CaseDetail><CaseTypeID>2</CaseTypeID><SourceCaseNumber>SRC-61</SourceCaseNumber></CaseDetail></Message>" }, "פתיחת תיק");
            Assert.Equal("6101", Rows(bridge.GetMotionOutResponseItems(lic, "6101,6102")).Single()[3]);
            Assert.Equal("SRC-61", Rows(bridge.GetOpenCaseResponseItems(lic, "SRC-61")).Single()[3]);
        }

        /// Job 11: a zip in the city's range passes; one outside, or none, gets the message with the range; a city with no range takes any zip.
        [Fact]
        public void ValidateZipcode()
        {
            new rt_CityZipCodeRange { Rows = { new rt_CityZipCodeRange.MessageTable { CityID = 4000, ZipCodeRangeMin = 3100000, ZipCodeRangeMax = 3199999 } } }.Persist(RdTables.rt_CityZipCodeRange);
            Assert.Equal("", bridge.ValidateZipcode("100071", "3100000", "חיפה", 4000));
            Assert.Equal("המיקוד 2400000 אינו תואם ליישוב חיפה. טווח המיקוד האפשרי ליישוב הוא: 3100000-3199999", bridge.ValidateZipcode("100071", "2400000", "חיפה", 4000));
            Assert.StartsWith("המיקוד  אינו תואם", bridge.ValidateZipcode("100071", "", "חיפה", 4000));
            Assert.Equal("", bridge.ValidateZipcode("100071", "2400000", "עכו", 4001));
        }

        /// Job 12: a file is signed for Net HaMishpat in-process with the store's certificate (picked in the picker) into the .sgn
        /// envelope, and the launcher (T) is started for a path with spaces.
        [Fact]
        public void SignDocumentForNetCourt()
        {
            string home = Environment.GetEnvironmentVariable("HOME"), config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), sgnFile = null;
            try
            {
                // a temp home whose Mono store holds a signing certificate with its key, added as with Mono's certmgr
                Environment.SetEnvironmentVariable("HOME", Path.Combine(env.Dir, "home"));
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(env.Dir, "home", ".config"));
                SigningCertificate.AddToStore(env.Dir);

                string plea = Path.Combine(env.Dir, "my plea.pdf");
                File.WriteAllBytes(plea, System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n%test plea\n%%EOF\n"));
                Assert.StartsWith("frmNetSignFinalize:", WithDialogs(() => bridge.SignDocumentForNetCourtSTA(plea)).Single());
                var now = DateTime.Now;
                var sgn = new System.Xml.XmlDocument();
                sgnFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Legal NetSign", now.Year.ToString(), now.Month.ToString("00"), now.Day.ToString("00"), "my plea.sgn");
                sgn.Load(sgnFile);
                Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(plea)), sgn.GetElementsByTagName("DocumentContent")[0].InnerText);

                Assert.Empty(WithDialogs(() => bridge.SignDocumentForNetCourt(plea)));
                LauncherRuns("T SignNetCourt " + plea.Replace(' ', '>'));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                if (sgnFile != null) File.Delete(sgnFile); // Mono keeps the documents folder of the real home
            }
        }
    }
}
