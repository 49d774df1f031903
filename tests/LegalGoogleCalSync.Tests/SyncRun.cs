using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json.Linq;
using NetSyncApi;

namespace LegalGoogleCalSync.Tests
{
    /// <summary>Runs LegalGoogleCalSync.exe against the host stand-in (temp data folder) and the NetSync/LegalTimer
    /// stand-in, started on the port of the program's setting with its own temp data folder.</summary>
    public sealed class SyncRun : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "lgcs-" + Guid.NewGuid().ToString("N"));
        public string Host => Path.Combine(Dir, "host");
        public string Api => Path.Combine(Dir, "api");
        public string Work => Path.Combine(Dir, "work");
        static string Exe => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LegalGoogleCalSync.exe");
        readonly NetSyncApiServer server;

        public SyncRun()
        {
            foreach (var d in new[] { Host, Work, Path.Combine(Api, "courtdates"), Path.Combine(Api, "legaltimer"), Path.Combine(Api, "legalsender") })
                Directory.CreateDirectory(d);
            Settings = new JObject
            {
                ["NetSyncKey1"] = "dan@firm.co.il", ["NetSyncKey2"] = "pw", ["CurrentUser"] = "dan", ["FirmName"] = "Cohen & Co", ["FirmPhone"] = "03-5551234",
                ["UserGuid"] = "guid-1", ["LegalTimerEnabled"] = "1", ["LegalTimerSyncTimeReady"] = "1", ["LegalSenderEnabled"] = "1",
                ["LegalSenderSyncTimeReady"] = "1", ["DaySpanInstalled"] = "1"
            };
            ApiFile("accounts.json", "[{\"User\":\"dan@firm.co.il\",\"Password\":\"pw\"}]");
            var url = new Uri(ConfigurationManager.OpenExeConfiguration(Exe).AppSettings.Settings["NetSyncDomain"].Value);
            server = new NetSyncApiServer(url.Port, Api);
        }

        public JObject Settings
        {
            get => JObject.Parse(File.ReadAllText(Path.Combine(Host, "settings.json")));
            set => File.WriteAllText(Path.Combine(Host, "settings.json"), value.ToString());
        }
        public void Set(string name, string value) { var s = Settings; s[name] = value; Settings = s; }
        public void ApiFile(string name, string text) => File.WriteAllText(Path.Combine(Api, name), text);
        public string HostFile(string name) => File.Exists(Path.Combine(Host, name)) ? File.ReadAllText(Path.Combine(Host, name)) : "";
        public JArray HostTable(string name) => File.Exists(Path.Combine(Host, name + ".json")) ? JArray.Parse(HostFile(name + ".json")) : new JArray();

        /// <summary>Start command: MONO_IOMAP=all mono LegalGoogleCalSync.exe OPT (stdin closed: a key press at once).</summary>
        public string Run(string opt)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Exe + "\" " + opt)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true, WorkingDirectory = Work };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["TELVERA_STANDIN_DIR"] = Host;
            using (var p = Process.Start(psi))
            {
                p.StandardInput.Close();
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(120000)) p.Kill();
                return output + err.Result;
            }
        }

        public void Dispose()
        {
            server.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
