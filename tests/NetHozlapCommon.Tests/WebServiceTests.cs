using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Data.OpenCaseTable;
using NetHozlapCommon.Data.SysTableSchema;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.WebApi;
using Xunit;

namespace NetHozlapCommon.Tests
{
    /// 014's web-service client and batch tasks against the stand-in (stubs/NetHozlapWebService) over the SQL stand-in.
    [Collection("db")]
    public class WebServiceTests : IDisposable
    {
        public void Dispose() { try { Directory.Delete(Data, true); } catch (IOException) { } }

        internal static readonly string Data = Path.Combine(Path.GetTempPath(), "hozlap-ws-" + Guid.NewGuid().ToString("N"));

        internal static Stubs.NetHozlapWebService.Server StartService(int apiPort = 0)
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            wsDataAdaptor.WebServiceUrl = $"http://127.0.0.1:{port}/NetHozlapWebService.asmx";
            NhSystemTables.SystemTableInterfaceService.ServiceUrl = $"http://127.0.0.1:{port}/SystemTables.asmx";
            return new Stubs.NetHozlapWebService.Server(port, apiPort, Data);
        }

        /// Job 1: each repository reaches the service, which answers from 012's data.
        [Fact]
        public void RepositoriesReachTheService()
        {
            string lic = "515151", cas = "515001-01-24";
            EntityStoreTests.AddEvent(51001, lic, cas, "אירוע בדיקה");
            EntityStoreTests.AddCase(lic, cas, 51001);
            var t = new rt_SysTable();
            t.Rows.Add(new rt_SysTable.MessageTable { RowKey = 1, Value = "עכו" });
            t.Persist(RdTables.rt_City);
            using (StartService())
            {
                wsRepositoryNews.CurrentUserId = wsRepositoryCases.CurrentUserId = wsRepositoryOpenMotion.CurrentUserId = wsRepositoryOpenCase.CurrentUserId = lic;
                Assert.Equal("אירוע בדיקה", wsRepositoryNews.GetEventsUnread().Single().Description);
                Assert.True(wsRepositoryCases.ExistNewCases());
                var c = wsRepositoryCases.GetNewCases().Single();
                Assert.Equal(cas, c.CaseNumber);
                Assert.Equal("כהן", wsRepositoryCases.GetCaseParties(cas, false).Single().LastName);
                Assert.True(wsRepositoryCases.UpdateIsNewStatus(new List<WebApiCaseIdLookupItem> { new WebApiCaseIdLookupItem { DbId = c.dbID, TelveraCaseId = 77 } }));
                Assert.False(wsRepositoryCases.ExistNewCases());

                var motion = new WebApiMotion { SystemID = "5101", CaseHozlapID = cas, DateCreated = DateTime.Now,
                    BodyBase64 = "<Message><MotionData><MotionTypeID>8</MotionTypeID><IdentificationFromSystem>5101</IdentificationFromSystem></MotionData></Message>" };
                Assert.True(wsRepositoryOpenMotion.InsertNewMotion(new[] { motion }));
                Assert.Equal(5101, wsRepositoryOpenMotion.GetMotionOutStatus(new List<int> { 5101 }).Single().SystemID);
                Assert.True(wsRepositoryOpenCase.InsertNewOpenCase(new WebApiMotion { LicenseNumber = lic, CaseHozlapID = "SRC-51", DateCreated = DateTime.Now,
                    BodyBase64 = "<Message><CaseDetail><CaseTypeID>2</CaseTypeID><SourceCaseNumber>SRC-51</SourceCaseNumber></CaseDetail></Message>" }, "פתיחת תיק"));
                Assert.Single(wsRepositoryOpenCase.GetOpenCaseOutStatus(new List<string> { "SRC-51" }));
                Assert.Equal(new[] { "עכו" }, wsRepositorySysTable.GetCityList().Select(m => m.VALUE));
                Assert.False(wsRepositoryUsers.SetPairing(lic, "L-1", "S-1"));
            }
        }

        static string EventXml(string lic, string cas, string description, int eventType) =>
            $"<DistributedEvent><PartId>1</PartId><CaseDisplayIdentifier>{cas}</CaseDisplayIdentifier><EventType>{eventType}</EventType>" +
            $"<EventDate>2024-03-05T09:00:00</EventDate><Description>{description}</Description><UnitId>3</UnitId><EventDataList>" +
            "<EventData xsi:type=\"Case\"><UnitId>3</UnitId><CaseTypeId>2</CaseTypeId><CaseStatusId>1</CaseStatusId><LegalEntityNumber>123</LegalEntityNumber></EventData>" +
            "</EventDataList></DistributedEvent>";

        static string EventFile(string lic, string name, params string[] events) =>
            $"<Root xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" LicenseNumber=\"{lic}\" CreationDate=\"2024-03-05 10:00:00\" NumberOfEvents=\"{events.Length}\" FileName=\"{name}\">" +
            string.Concat(events) + "</Root>";

        /// Job 2: a gzipped event file is unpacked, parsed and stored (event, case summary) and archived; a big file's events
        /// come one by one from the local service (api/BigFile).
        [Fact]
        public void EventImport()
        {
            string lic = "520001", dir = Path.Combine(Data, "events");
            string inDir = Path.Combine(dir, "in"), buf = Path.Combine(dir, "buf"), arch = Path.Combine(dir, "arch");
            Directory.CreateDirectory(inDir);
            using (var gz = new System.IO.Compression.GZipStream(File.Create(Path.Combine(inDir, "ev1.net.gz")), System.IO.Compression.CompressionMode.Compress))
            using (var w = new StreamWriter(gz))
                w.Write(EventFile(lic, "ev1.net", EventXml(lic, "520001-01-24", "פתיחת תיק", 2000).Replace("</EventDataList>",
                    "<EventData xsi:type=\"FinancialDebtFundDetailsCheckCase\"><CheckCaseDebtFundList><CheckCaseDebtFund><PromissoryNoteCheckNumber>123456789</PromissoryNoteCheckNumber>" +
                    "</CheckCaseDebtFund></CheckCaseDebtFundList></EventData>" +
                    "<EventData xsi:type=\"ExecutionProceedingThirdPartySeizureInterfaceItem\"><SeizedAmount>123456.78</SeizedAmount></EventData>" +
                    "<EventData xsi:type=\"AccountActivityPageForLawyer\"><DebtFundCredit>123456.78</DebtFundCredit><DecreaseSum>123456.78</DecreaseSum><DebtCaseBalance>123456.78</DebtCaseBalance>" +
                    "<DebtFundsList><DebtFund><DebtFundBalance>123456.78</DebtFundBalance></DebtFund></DebtFundsList></EventData></EventDataList>")));
            // A file that opens with an XML declaration.
            using (var gz = new System.IO.Compression.GZipStream(File.Create(Path.Combine(inDir, "ev2.net.gz")), System.IO.Compression.CompressionMode.Compress))
            using (var w = new StreamWriter(gz))
                w.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + EventFile("520009", "ev2.net", EventXml("520009", "520009-01-24", "הודעה", 2000)));
            using (StartService(9090))
            {
                Task.EventTasks.ReadFiles(inDir, buf, arch);
                Assert.Equal("פתיחת תיק", LocalRepository.GetEventsListUnread(lic).Single().Description);
                Assert.Equal("הודעה", LocalRepository.GetEventsListUnread("520009").Single().Description);
                Assert.True(LocalRepository.ExistNewCases(lic));
                // A nine-digit cheque number is stored whole (as a Single it came back as 1.234568E+08).
                Assert.Equal("123456789", LocalRepository.GetEntityList<Model.Events.Entity.FinancialDebtFundDetailsCheckCase>(lic, "520001-01-24").Single().CheckCaseDebtFundList.Single().PromissoryNoteCheckNumber);
                // A seized sum keeps its agorot (as a Single it came back as 123456.78125 and showed as 123,456.80).
                Assert.Equal(123456.78, LocalRepository.GetEntityList<Model.Events.Entity.ExecutionProceedingThirdPartySeizureInterfaceItem>(lic, "520001-01-24").Single().SeizedAmount);
                // So do the account page's amounts, and the credit page shows them whole.
                var account = LocalRepository.GetEntityList<Model.Events.Entity.AccountActivityPageForLawyer>(lic, "520001-01-24").Single();
                Assert.Equal(new double[] { 123456.78, 123456.78, 123456.78, 123456.78 }, new double[] { account.DebtFundCredit, account.DecreaseSum, account.DebtCaseBalance, account.DebtFundsList.Single().DebtFundBalance });
                Assert.Contains("123,456.78", new Data.ExtractData.CaseInfo.CreditPage().GetCreditPage("520001-01-24", lic));
                Assert.True(File.Exists(Path.Combine(arch, "ev1.net")));
                Assert.Empty(Directory.GetFiles(inDir));
                using (var db = new DataAccess()) Assert.Equal(new DateTime(2024, 3, 5, 10, 0, 0), Shared.Helper.nzDateTime(db.ExecuteScalar("SELECT CreationDate FROM FilesIN WHERE FileName='ev1.net' AND DateInData IS NOT NULL")));

                string big = Path.Combine(dir, "big.net");
                File.WriteAllText(big, EventFile(lic, "big.net", EventXml(lic, "520002-01-24", "אירוע א", 2000), EventXml(lic, "520003-01-24", "אירוע ב", 2000)));
                var reader = new TaskHelper.FileEventsReader(big, 1);
                reader.SaveEventsInDb(true);
                Assert.Equal(new[] { "אירוע א", "אירוע ב", "פתיחת תיק" }, LocalRepository.GetEventsListUnread(lic).Select(e => e.Description).OrderBy(d => d));
            }
        }

        static void QueueMotionAndOpenCases(string lic, int systemId, params string[] sources)
        {
            using (var mo = new MotionOut(true))
                mo.InsertNewMotion(new WebApiMotion { SystemID = systemId.ToString(), CaseHozlapID = lic + "-01-24", DateCreated = DateTime.Now,
                    BodyBase64 = $"<Message><MotionData><MotionTypeID>8</MotionTypeID><IdentificationFromSystem>{systemId}</IdentificationFromSystem></MotionData></Message>" }, lic, 2);
            using (var oc = new OpenCaseOut(true))
                foreach (var src in sources)
                    oc.InsertNewOpenCase(new WebApiMotion { LicenseNumber = lic, CaseHozlapID = src, DateCreated = DateTime.Now,
                        BodyBase64 = $"<Message><CaseDetail><CaseTypeID>2</CaseTypeID><SourceCaseNumber>{src}</SourceCaseNumber></CaseDetail></Message>" }, "פתיחת תיק");
        }

        /// Job 3: pending motions and open cases are written into numbered request files and leave the queue.
        [Fact]
        public void RequestFilesOut()
        {
            string lic = "530001", dir = Path.Combine(Data, "out");
            QueueMotionAndOpenCases(lic, 53, "531", "531", "532");
            var motionFile = Task.MotionTasks.CreateRequestFiles(Path.Combine(dir, "motions")).Single();
            Assert.Matches(@"MASADIT_b_tucna_hotzlap_\d{4}_\d{5}\.xml$", motionFile);
            Assert.Contains("<IdentificationFromSystem>0_53</IdentificationFromSystem>", File.ReadAllText(motionFile));
            string caseFile = File.ReadAllText(Task.OpenCaseTasks.CreateRequestFile(Path.Combine(dir, "cases")));
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(caseFile, "<SourceCaseNumber>0_531</SourceCaseNumber>"));
            Assert.Contains("<SourceCaseNumber>0_532</SourceCaseNumber>", caseFile);
            using (var mo = new MotionOut(true)) Assert.DoesNotContain(mo.GetListMotionForSendToHozlap(), m => m.LicenseNumber == lic);
            using (var oc = new OpenCaseOut(true)) Assert.DoesNotContain(oc.GetListOpenCaseForSendToHozlap(), m => m.LicenseNumber == lic);
        }

        /// Job 4: the execution office's response files update the motion and open-case queues and are zipped to the archive.
        [Fact]
        public void ResponsesIn()
        {
            string lic = "540001", dir = Path.Combine(Data, "resp"), resp = Path.Combine(dir, "in"), arch = Path.Combine(dir, "arch");
            QueueMotionAndOpenCases(lic, 54, "541");
            Task.MotionTasks.CreateRequestFiles(Path.Combine(dir, "out"));
            string numerator = Path.GetFileNameWithoutExtension(Task.OpenCaseTasks.CreateRequestFile(Path.Combine(dir, "out"))).Substring("MASADIT_b_tucna_hotzlap_".Length);
            Directory.CreateDirectory(resp); Directory.CreateDirectory(arch);
            string header = "<Header><CreationTimeDate>2024-03-06T08:00:00</CreationTimeDate></Header>";
            File.WriteAllText(Path.Combine(resp, "motion_resp_54.xml"), $"<Response>{header}<Result><Message><IdentificationFromSystem>0_54</IdentificationFromSystem>" +
                $"<LawyerLegalEntityNumber>{lic}</LawyerLegalEntityNumber><MotionID>9</MotionID><ProcessNumber>P-54</ProcessNumber><MessageType>SuccessMessage</MessageType></Message></Result></Response>");
            new Task.MotionResponseTask().ReadNewResponseFiles(resp, arch);
            File.WriteAllText(Path.Combine(resp, "case_resp_" + numerator + ".xml"), $"<Response>{header}<Result><Message><SourceCaseNumber>0_541</SourceCaseNumber>" +
                $"<LicenseNumber>{lic}</LicenseNumber><CaseNumber>540009-01-24</CaseNumber><MessageType>SuccessMessage</MessageType></Message></Result></Response>");
            new Task.OpenCaseResponseTask().ReadNewResponseFiles(resp, arch);

            using (var mo = new MotionOut(true)) Assert.Equal("P-54", mo.GetMotionOutStatus(new List<int> { 54 }, lic).Single().ProcessNumber);
            using (var oc = new OpenCaseOut(true)) Assert.Equal("540009-01-24", oc.GetOpenCaseOutStatus(new List<string> { "541" }, lic).Single().CaseNumber);
            Assert.Empty(Directory.GetFiles(resp));
            Assert.Equal(2, Directory.GetFiles(arch, "*.zip", SearchOption.AllDirectories).Length);
        }

        /// Job 5: every reference table is fetched from the system-table service (replies from the stand-in's data folder) and stored.
        [Fact]
        public void UpdateAllTables()
        {
            Directory.CreateDirectory(Path.Combine(Data, "SystemTables"));
            File.WriteAllText(Path.Combine(Data, "SystemTables", "rt_City.xml"), "<Message><Table><RowKey>7</RowKey><Value>נצרת</Value></Table></Message>");
            File.WriteAllText(Path.Combine(Data, "SystemTables", "dt_BankBranch.xml"),
                "<Message><Table><BankBranchId>601</BankBranchId><BankId>31</BankId><BranchName>סניף הדר</BranchName><ActivityStatusID>1</ActivityStatusID></Table></Message>");
            using (StartService())
                Task.TableTasks.UpdateAllTables();
            using (var city = new Data.SysTable.City(true)) Assert.Equal("נצרת", city.GetCityList().Single().VALUE);
            using (var branch = new Data.SysTable.BankBranch(true)) Assert.Equal("סניף הדר", branch.GetBankBranchList(31).Single().BranchName);
        }

        /// Job 6: the administrator notice reaches the local service.
        [Fact]
        public void NotifyAdmin()
        {
            using (StartService(9090))
                TaskHelper.ServerServiceApi.NotifyAdmin("בדיקת הודעה למנהל");
            Assert.Contains("בדיקת הודעה למנהל", File.ReadAllText(Path.Combine(Data, "admin-notify.log")));
        }

        /// Runs a job that opens dialogs, answering each open form through the given action (a timer on the job's thread).
        internal static void WithDialogs(Action job, Action<Form> answer)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) answer(f); };
                timer.Start();
                job();
            }
        }

        static readonly string realHome = Environment.GetEnvironmentVariable("HOME"), realConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        /// A temp home (its Mono certificate store, fonts folder and documents) holding a signing certificate with its key, added
        /// as with Mono's certmgr; the fonts folder gets a Hebrew TrueType font under the name the PDF code asks for.
        internal static X509Certificate2 UseTempHomeWithCertificate()
        {
            string home = Path.Combine(Data, "home");
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Fonts));
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "david.ttf"), true);
            return SigningCertificate.AddToStore(Data);
        }

        internal static void RestoreHome()
        {
            Environment.SetEnvironmentVariable("HOME", realHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", realConfig);
        }

        static readonly Action<Form> PickCertificate = f =>
        {
            if (f.Name == "X509Certificate2Picker") ((Button)f.Controls.Find("ok", true)[0]).PerformClick();
            else f.DialogResult = DialogResult.Cancel;
        };

        /// Job 7: a PDF is signed with the store's certificate (picked in the picker) into the Net HaMishpat .sgn envelope, the
        /// finalize dialog's "show file" and "show folder" hand the .sgn and its folder to the desktop's opener (xdg-open, here
        /// noting them); GetSignDoc returns the signed XML of a file.
        [Fact]
        public void CourtSignature()
        {
            var cert = UseTempHomeWithCertificate();
            var opener = new DesktopOpener(Data);
            string opened = opener.Log;
            try
            {
                string pdf = Path.Combine(Data, "plea.pdf");
                File.WriteAllBytes(pdf, System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n%test plea\n%%EOF\n"));
                var seen = new List<string>();
                string pick = null;
                Action<Form> answer = f => { seen.Add(f.GetType().Name);
                    if (f is UIMotions.UISignDoc.frmNetSignFinalize) ((Button)f.Controls.Find(pick, true)[0]).PerformClick(); else PickCertificate(f); };
                foreach (string choice in new[] { "btnShowFilePreview", "btnShowFolder" }) { pick = choice; WithDialogs(() => Task.DocSignTask.SignForNetCourt(pdf), answer); }
                Assert.Equal(new[] { "Form", "frmNetSignFinalize" }, seen.Distinct());

                var now = DateTime.Now;
                var sgn = new System.Xml.XmlDocument();
                string sgnFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Legal NetSign", now.Year.ToString(), now.Month.ToString("00"), now.Day.ToString("00"), "plea.sgn");
                sgn.Load(sgnFile);
                // xdg-open runs on its own: wait for it to note both
                for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal(new[] { sgnFile, Path.GetDirectoryName(sgnFile) }, File.Exists(opened) ? File.ReadAllLines(opened) : new string[0]);
                Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(pdf)), sgn.GetElementsByTagName("DocumentContent")[0].InnerText);
                Assert.Equal(Convert.ToBase64String(cert.RawData), sgn.GetElementsByTagName("CertBase64")[0].InnerText);
                Assert.NotEmpty(sgn.GetElementsByTagName("SignatureValue", "http://www.w3.org/2000/09/xmldsig#")[0].InnerText);

                string signedXml = null;
                WithDialogs(() => signedXml = Task.DocSignTask.GetSignDoc(pdf), answer);
                Assert.Contains("SignatureValue", signedXml);
                // A TIFF is signed as a TIFF.
                string tif = Path.Combine(Data, "scan.tif");
                File.WriteAllBytes(tif, new byte[] { 0x49, 0x49, 0x2A, 0 });
                WithDialogs(() => signedXml = Task.DocSignTask.GetSignDoc(tif), answer);
                Assert.Contains(">tif</DocumentExtension>", signedXml);
                // No certificate chosen: the failure's alert opens once the wait screen is gone.
                bool waitShown = true;
                WithDialogs(() => Task.DocSignTask.SignForNetCourt(pdf), f => { if (f is UIMotions.UISignDoc.frmAlert) { waitShown = Application.OpenForms.OfType<UImotion.UIOpenMotion.frmWait>().Any(); f.Close(); } else f.DialogResult = DialogResult.Cancel; });
                Assert.False(waitShown);
            }
            finally { RestoreHome(); opener.Dispose(); }
        }

        /// Job 8: a plea with an image, a TIFF and two pages of a PDF becomes one PDF (TOC, cover pages, bookmarks, page
        /// numbers), which is then signed with a PKCS#7 signature.
        [Fact]
        public void PleaPdfAndSignature()
        {
            UseTempHomeWithCertificate();
            try
            {
                var w = new DocSign.PdfWrapper();
                string plea = Path.Combine(Data, "plea.pdf"), png = Path.Combine(Data, "annex1.png"), tif = Path.Combine(Data, "annex2.tif"), contract = Path.Combine(Data, "annex3.pdf");
                w.CreateCoverPageForPlea(plea, "כתב תביעה", "תיק 1", "גוף הכתב");
                using (var bmp = new System.Drawing.Bitmap(200, 100)) { bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png); bmp.Save(tif, System.Drawing.Imaging.ImageFormat.Tiff); }
                w.CombineMultiplePDFs(new[] { plea, plea, plea }, contract);
                var pleaDoc = new DocSign.PleaDoc { Plea = new DocSign.DocItem { FullName = plea, Name = "plea", AllPages = true } };
                pleaDoc.Documents.Add(new DocSign.DocItem { FullName = png, Name = "תמונה", AllPages = true });
                pleaDoc.Documents.Add(new DocSign.DocItem { FullName = tif, Name = "סריקה", AllPages = true });
                var part = new DocSign.DocItem { FullName = contract, Name = "חוזה" };
                Assert.True(part.TryParsePageSpan("2-3"));
                pleaDoc.Documents.Add(part);

                string final = new DocSign.PdfBuilder().BuildPlea(pleaDoc);
                var reader = new iTextSharp.text.pdf.PdfReader(final);
                Assert.Equal(1 + 1 + 2 + 2 + 3, reader.NumberOfPages);
                Assert.Equal(new[] { "plea", "תמונה", "סריקה", "חוזה" }, iTextSharp.text.pdf.SimpleBookmark.GetBookmark(reader).Select(b => (string)b["Title"]));
                reader.Close();

                string signed = Path.Combine(Data, "signed.pdf");
                WithDialogs(() => Assert.True(w.SignPdfFile(final, signed)), PickCertificate);
                var fields = new iTextSharp.text.pdf.PdfReader(signed).AcroFields;
                Assert.True(fields.VerifySignature(fields.GetSignatureNames().Single()).Verify());
                File.Delete(final);
            }
            finally { RestoreHome(); }
        }
    }
}
