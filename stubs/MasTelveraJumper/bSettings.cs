// Stand-in for the host COM object's bSettings: folders, servers, user and firm, registry values and the Google calendar
// keys, all read from (and the token written to) settings.json in the data folder.
using System;
using System.IO;

namespace MasTelveraJumper
{
    public class bSettings : JumperObject
    {
        static string Dir(string name, string def) { string d = Store.Setting(name, def); return d; }

        public string DirShared => Dir("DirShared", Path.Combine(Store.Dir, "Shared"));
        public string DirSharedDoc => Dir("DirSharedDoc", Path.Combine(DirShared, "Docs"));
        public string DirDeletedFiles => Dir("DirDeletedFiles", Path.Combine(DirShared, "Deleted"));
        /// <summary>The folder that holds the host's programs (TelrizoCaseManagerGUI.exe); default: the program's folder.</summary>
        public string DirAppPath => Dir("DirAppPath", AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        public string DirTofesFiles() => Dir("DirTofesFiles", Path.Combine(DirShared, "Tofes"));
        public string SqlServerName => Store.Setting("SqlServerName", "127.0.0.1");
        public string GetSearchServer => Store.Setting("SearchServer", "127.0.0.1");
        public bool UseFileMirror => Store.Bool(Store.Setting("UseFileMirror"));
        public string CurrentUser => Store.Setting("CurrentUser", Environment.UserName);
        public string FirmNameCurrent(int firmId = -1) => Store.Setting("FirmName");
        public string FirmPhone() => Store.Setting("FirmPhone");
        public string GetUserGuid() => Store.Setting("UserGuid");

        /// <summary>A registry value of the host (settings.json), else the default given.</summary>
        public object RegDBGet(string key, bool perUser, string def = "", bool isText = false) => Store.Setting(key, def);

        public string GCalendarGetToken(string password) => Store.Setting("GCalendarToken");
        public void GCalendarSetToken(string token) => Store.SetSetting("GCalendarToken", token);
        public string GCalendarGetKey1(string password) => Store.Setting("GCalendarKey1");
        public string GCalendarGetKey2(string password) => Store.Setting("GCalendarKey2");
        public string GCalendarGetName() => Store.Setting("GCalendarName");
    }
}
