// Stand-in for the NetSync web service and the LegalTimer/LegalSender Web API that 006 LegalGoogleCalSync calls
// (the real hosts cannot be reached). Plain HTTP on 127.0.0.1, port and data folder from the settings Port / DataDir
// (or the arguments: NetSyncApi.exe [port] [dataDir]). The data folder holds:
//   accounts.json               [{"User","Password"}]: the NetSync accounts
//   courtdates/<user>.json      the user's court hearings (array of {CaseIDLocal, RowGuid, CourtDate, StartTime, ...})
//   legaltimer/<userGuid>.json  {"Timers":[...],"ClientExpenses":[...]}; items without DateLegalDownload are new
//   legalsender/<userGuid>.json {"Files":[...]}; the same rule
//   testlogin.log               one line per login test, with the firm details sent
// Endpoints: GET MyCourtDates/IndexJson?u&p, GET Account/TestLogin?u&p&firmName&firmPhone&telveraUser,
// GET api/legaltimer/ListTimerByUsers?userGuid&isNew, GET api/legalsender/ListFilesByUsers?userGuid&isNew.
// A fetch of new items marks them downloaded (DateLegalDownload = now), as the service does.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetSyncApi
{
    public class NetSyncApiServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string dataDir;

        public NetSyncApiServer(int port, string dataDir)
        {
            this.dataDir = Path.GetFullPath(dataDir);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
            string dir = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["DataDir"];
            using (new NetSyncApiServer(port, dir))
            {
                Console.WriteLine("NetSyncApi stand-in on http://127.0.0.1:" + port + "/, data " + Path.GetFullPath(dir));
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose() { listener.Stop(); listener.Close(); }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                string body;
                try { body = Answer(Regex.Replace(ctx.Request.Url.AbsolutePath, "/+", "/").Trim('/').ToLowerInvariant(), ctx.Request.QueryString); }
                catch (Exception ex) { ctx.Response.StatusCode = 500; body = "ERROR " + ex.Message; }
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                if (body == null) ctx.Response.StatusCode = 404;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        string Answer(string path, NameValueCollection q)
        {
            switch (path)
            {
                case "mycourtdates/indexjson":
                    if (Account(q["u"], q["p"]) != "OK") return "ERROR_LOGIN";
                    return ReadOr(Path.Combine("courtdates", q["u"] + ".json"), "[]");
                case "account/testlogin":
                    File.AppendAllText(Path.Combine(dataDir, "testlogin.log"), string.Join("\t", DateTime.Now.ToString("s"), q["u"], q["firmName"], q["firmPhone"], q["telveraUser"]) + Environment.NewLine);
                    return Account(q["u"], q["p"]);
                case "api/legaltimer/listtimerbyusers":
                    return Items(Path.Combine("legaltimer", q["userGuid"] + ".json"), q["isNew"] == "true", "Timers", "ClientExpenses");
                case "api/legalsender/listfilesbyusers":
                    return Items(Path.Combine("legalsender", q["userGuid"] + ".json"), q["isNew"] == "true", "Files");
            }
            return null;
        }

        string ReadOr(string file, string def)
        {
            string f = Path.Combine(dataDir, file);
            return File.Exists(f) ? File.ReadAllText(f) : def;
        }

        // "OK", "ERROR_EMAIL" for an unknown user, "ERROR" for a wrong password.
        string Account(string user, string password)
        {
            var acc = JArray.Parse(ReadOr("accounts.json", "[]")).FirstOrDefault(a => (string)a["User"] == user);
            return acc == null ? "ERROR_EMAIL" : (string)acc["Password"] == password ? "OK" : "ERROR";
        }

        // The user's lists; with isNew only the items not yet downloaded, which are then marked downloaded.
        string Items(string file, bool isNew, params string[] lists)
        {
            var all = JObject.Parse(ReadOr(file, "{}"));
            var reply = new JObject();
            foreach (string name in lists)
            {
                var items = (all[name] as JArray ?? new JArray()).Where(i => !isNew || i["DateLegalDownload"] == null || i["DateLegalDownload"].Type == JTokenType.Null).ToList();
                reply[name] = new JArray(items.Select(i => i.DeepClone()));
                foreach (var i in items) i["DateLegalDownload"] = DateTime.Now;
            }
            if (isNew && File.Exists(Path.Combine(dataDir, file))) File.WriteAllText(Path.Combine(dataDir, file), all.ToString());
            return reply.ToString(Formatting.None);
        }
    }
}
