using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GooglaCalSyncV3.Tests
{
    /// <summary>One run of GooglaCalSyncV3.exe against the host stand-in (temp data folder) and the calendar stand-in file.</summary>
    public sealed class SyncRun : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "gcal-" + Guid.NewGuid().ToString("N"));
        public string CalFile => Path.Combine(Dir, "gcal.json");

        public SyncRun(params JObject[] diary)
        {
            Directory.CreateDirectory(Dir);
            Settings = new JObject
            {
                ["GCalendarKey1"] = "client-id", ["GCalendarKey2"] = "client-secret", ["GCalendarName"] = "LEGAL-TEST", ["GCalendarEmailName"] = "dan@example.com",
                ["GCalendarToken"] = "{\"access_token\":\"at\",\"token_type\":\"Bearer\",\"expires_in\":3600,\"refresh_token\":\"rt\",\"IssuedUtc\":\"2026-01-01T00:00:00Z\"}"
            };
            Write("diary", new JArray(diary));
        }

        public JObject Settings { get => Read<JObject>("settings"); set => Write("settings", value); }
        public JArray Table(string name) => Read<JArray>(name) ?? new JArray();
        public void Write(string name, JToken t) => File.WriteAllText(Path.Combine(Dir, name + ".json"), t.ToString());
        T Read<T>(string name) where T : JToken => File.Exists(Path.Combine(Dir, name + ".json")) ? (T)JToken.Parse(File.ReadAllText(Path.Combine(Dir, name + ".json"))) : null;

        /// <summary>The calendar stand-in's data: calendars and events.</summary>
        public JObject Google { get => File.Exists(CalFile) ? JObject.Parse(File.ReadAllText(CalFile)) : null; set => File.WriteAllText(CalFile, value.ToString()); }
        public JArray Events => (JArray)Google["Events"].First.First;

        public static JObject Diary(int id, string teur, string start, string end, string change, string guid = "", bool postponed = false, bool deleted = false) => new JObject
        {
            ["ID"] = id.ToString(), ["ActID"] = (100 + id).ToString(), ["CaseNum"] = "4711", ["CaseCustName"] = "כהן", ["Lsender"] = "dan", ["ActKindID"] = "3",
            ["ActKindTeur"] = "דיון", ["ActTeur"] = teur, ["StartDate"] = start.Split(' ')[0], ["StartTime"] = start.Split(' ')[1], ["EndDate"] = end.Split(' ')[0],
            ["EndTime"] = end.Split(' ')[1], ["Postponed"] = postponed ? "True" : "False", ["Alarm"] = "False", ["AlarmTime"] = "", ["AlarmDate"] = "",
            ["ActChange"] = change, ["Invite"] = "", ["ActGUID"] = guid, ["Deleted"] = deleted ? "1" : "0"
        };

        /// <summary>Start command: LANG=he_IL.UTF-8 MONO_IOMAP=all mono GooglaCalSyncV3.exe OPT (stdin closed: a key press at once).</summary>
        public string Run(string opt, string lang = "he_IL.UTF-8")
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GooglaCalSyncV3.exe") + "\" " + opt)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true, WorkingDirectory = Dir };
            psi.EnvironmentVariables["LANG"] = lang;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["TELVERA_STANDIN_DIR"] = Dir;
            psi.EnvironmentVariables["GOOGLE_CALENDAR_STANDIN_FILE"] = CalFile;
            using (var p = Process.Start(psi))
            {
                p.StandardInput.Close();
                string err = p.StandardError.ReadToEndAsync().Result;
                string output = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(120000)) p.Kill();
                return output + err;
            }
        }

        public void Dispose() { try { Directory.Delete(Dir, true); } catch (IOException) { } }
    }
}
