using LegalNetLib.Data;
using System;
using System.IO;
using System.Linq;

namespace LegalNetLib.Helpers
{
    /// <summary>
    /// Where the case documents lie: the office's shared Legal folder (registry value SharedPath, default C:\TELVERA),
    /// its Dataout folder holding one file per act named "&lt;ActID&gt;_&lt;subject&gt;&lt;ext&gt;".
    /// </summary>
    public class EventsFileHelper
    {
        const string DocFolder = "Dataout";

        public string GetSharedPath()
        {
            string path = RegData.RegGet("SharedPath");
            if (string.IsNullOrEmpty(path)) path = @"C:\TELVERA";
            return path.TrimEnd('\\', '/');
        }

        /// <summary>The new file's path for the act (its folder created), or "" when it cannot be made.</summary>
        public string GetDocFileName(int actID, string subject, string fileName, string ext)
        {
            string name = string.IsNullOrEmpty(subject) ? fileName : subject;
            name = new string((name ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' ? '_' : c).ToArray()).Trim();
            if (name.Length > 100) name = name.Substring(0, 100);
            if (name.Length == 0) name = "מסמך";
            try
            {
                string folder = Path.Combine(GetSharedPath(), DocFolder);
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, string.Format("{0}_{1}{2}", actID, name, ext));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>Index in the (lower-case) stored path where the part under the shared folder starts, or -1.</summary>
        public int GetFixedPathForLocalComputer_FindIndexForSubtitution(string lowerPath)
        {
            int index = lowerPath.IndexOf("\\" + DocFolder.ToLower() + "\\");
            if (index == -1) index = lowerPath.IndexOf("/" + DocFolder.ToLower() + "/");
            return index;
        }
    }
}
