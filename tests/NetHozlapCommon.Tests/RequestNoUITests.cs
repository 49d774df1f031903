using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Data.OpenCaseTable;
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion;
using NetHozlapCommon.WebApi;
using Newtonsoft.Json;
using Xunit;

namespace NetHozlapCommon.Tests
{
    /// RequestNoUI.SubmitRequestCaseOrMotions: a request file goes to the web service as a motion or, with <OpenCase>, as an
    /// open case (stand-ins: the web service, the host for the licence's user id, SQL).
    [Collection("db")]
    public class RequestNoUITests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "hozlap-request-" + Guid.NewGuid().ToString("N"));

        public RequestNoUITests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", null);
            try { Directory.Delete(dir, true); } catch { }
        }

        FileInfo Write(string name, object message)
        {
            string f = Path.Combine(dir, name);
            File.WriteAllText(f, Helper.Serialze(message));
            return new FileInfo(f);
        }

        [Fact]
        public void MotionAndOpenCaseFilesReachTheirServiceCalls()
        {
            string lic = "561000";
            File.WriteAllText(Path.Combine(dir, "hozlap_users.json"), JsonConvert.SerializeObject(new[] { new { LicNum = lic, UserID = lic } }));
            var motion = new BaseOpenMotion();
            motion.Message.Type = "MotionGeneral";
            motion.Message.MotionData.IdentificationFromSystem = "0_5601";
            motion.Message.MotionData.MotionTypeID = 8;
            motion.Message.MotionData.ParentCase.InternalIdentification.CaseID = "561001-01-24";
            var openCase = new BaseOpenCase();
            openCase.Message.CaseDetail.Lawyer_License_ID = lic;
            openCase.Message.CaseDetail.SourceCaseNumber = "SRC-561";
            openCase.Message.CaseDetail.CaseTypeID = "2";
            openCase.Message.CaseDetail.WinCases.Add(new BaseCaseDetail.WinCasesNode { FirstName = "", LastName = "בנק לאומי" });
            openCase.Message.CaseDetail.CaseDebtor.Add(new BaseCaseDetail.CaseDebtorNode { FirstName = "משה", LastName = "כהן" });

            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            wsDataAdaptor.WebServiceUrl = $"http://127.0.0.1:{port}/NetHozlapWebService.asmx";
            using (new Stubs.NetHozlapWebService.Server(port, 0, Path.Combine(dir, "ws")))
            {
                wsRepositoryOpenMotion.CurrentUserId = lic;
                wsRepositoryOpenCase.CurrentUserId = string.Empty;
                Assert.True(new RequestNoUI().SubmitRequestCaseOrMotions(Write("motion.xml", motion)));
                Assert.Equal(5601, wsRepositoryOpenMotion.GetMotionOutStatus(new[] { 5601 }.ToList()).Single().SystemID);
                using (var mo = new MotionOut(true))
                    Assert.Equal("561001-01-24", mo.GetListMotionsOutStatusByFilterDateCreated(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), lic).Single().ProcessNumber);

                Assert.True(new RequestNoUI().SubmitRequestCaseOrMotions(Write("case.xml", openCase)));
                Assert.Equal(lic, wsRepositoryOpenCase.CurrentUserId);
                Assert.Single(wsRepositoryOpenCase.GetOpenCaseOutStatus(new[] { "SRC-561" }.ToList()));
                using (var oc = new OpenCaseOut(true))
                    Assert.Equal("בנק לאומי , משה כהן", oc.GetListOpenCaseOutStatusByFilterDateCreated(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), lic).Single().Description);
            }
        }
    }
}
