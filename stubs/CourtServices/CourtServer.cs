// Stand-in for the court's (Net HaMishpat) SOAP services (PleasListSI, DecisionSI, CasePartiesSI,
// CaseSubmissionSI, MeetingSI, OptionalSubmissionsSI, DocumentSI, FinancialSI, SystemTables).
// Listens on http://127.0.0.1:<port>/ (any .asmx path). Each call is a SOAP operation with one
// string argument (the request XML); the reply is the case file <data>/<Operation>/<key>.xml, where
// <key> is the request's RequestData values joined by '-' (e.g. GetPleaList/1-9623-06-2018.xml for
// case 9623-06-18 of numerator group 1, GetSystemTable/rt_City.xml, GetDocument/188065094.xml).
// Trailing values are dropped until a file fits; none fitting gives a reply whose MessageId is 1, under the root
// its reader expects (<request root>Response, or the one in ReplyRoots).
// Start: mono CourtServices.exe <port> <data folder>  (or env COURT_STANDIN_PORT / COURT_STANDIN_DIR).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace CourtServices
{
    public class CourtServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly string _dataDir;
        // Reply roots that are not <request root>Response: the sittings reply keeps the request's root, and the submissions
        // request is named GetSubbmissionsByCase.
        static readonly Dictionary<string, string> ReplyRoots = new Dictionary<string, string>
            { ["GetSittingsByCaseID"] = "GetSittingsByCaseID", ["GetCaseSubmission"] = "GetSubmissionsByCaseResponse" };

        public CourtServer(int port, string dataDir)
        {
            _dataDir = dataDir;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                try { Answer(ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex); ctx.Response.StatusCode = 500; }
                finally { ctx.Response.Close(); }
            }
        }

        void Answer(HttpListenerContext ctx)
        {
            XDocument envelope;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) envelope = XDocument.Parse(r.ReadToEnd());
            var call = envelope.Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            string operation = call.Name.LocalName;
            string reply = Reply(operation, call.Elements().FirstOrDefault()?.Value ?? "");
            Console.WriteLine(operation + " -> " + reply.Length + " chars");

            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", tns = "http://tempuri.org/";
            var answer = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
                new XElement(soap + "Body", new XElement(tns + (operation + "Response"), new XElement(tns + (operation + "Result"), reply)))));
            byte[] bytes = Encoding.UTF8.GetBytes(answer.Declaration + answer.ToString(SaveOptions.DisableFormatting));
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The case file for this request, or an error reply naming what was looked for.</summary>
        public string Reply(string operation, string requestXml)
        {
            var request = XDocument.Parse(requestXml).Root;
            var data = request.Descendants().FirstOrDefault(e => e.Name.LocalName == "RequestData") ?? request;
            var values = data.Descendants().Where(e => !e.HasElements).Select(e => e.Value.Trim()).ToList();
            for (int n = values.Count; n >= 0; n--)
            {
                string file = Path.Combine(_dataDir, operation, (n == 0 ? "default" : string.Join("-", values.Take(n))) + ".xml");
                if (File.Exists(file)) return File.ReadAllText(file);
            }
            string root;
            return new XElement(ReplyRoots.TryGetValue(operation, out root) ? root : request.Name.LocalName + "Response", new XElement("ResponseHeader", new XElement("RequestId", 1),
                new XElement("MessageId", 1), new XElement("MessageDesc", "no case file " + operation + "/" + string.Join("-", values) + ".xml"))).ToString();
        }

        public void Dispose() { _listener.Stop(); _listener.Close(); }

        static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("COURT_STANDIN_PORT") ?? "8790");
            string dir = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("COURT_STANDIN_DIR") ?? "CourtData";
            using (new CourtServer(port, Path.GetFullPath(dir)))
            {
                Console.WriteLine("Court stand-in on http://127.0.0.1:" + port + "/ data " + Path.GetFullPath(dir));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
