// Stand-in for the host COM object's bFiles: file-name and folder helpers of the host, done on the local file system
// (names may come with '\' or '/').
using System;
using System.IO;

namespace MasTelveraJumper
{
    public class bFiles : JumperObject
    {
        internal static string NameOf(string path) { path = path ?? ""; int i = path.LastIndexOfAny(new[] { '\\', '/' }); return path.Substring(i + 1); }

        public string GetTempFolderName => Path.GetTempPath();
        public string GetFileName(ref string path) => NameOf(path);
        public string GetFileType(ref string displayName) => Path.GetExtension(NameOf(displayName));
        public string GetFolderName(ref string path) { int i = (path ?? "").LastIndexOfAny(new[] { '\\', '/' }); return i < 0 ? "" : path.Substring(0, i); }
        public void FolderCreate(ref string dir) => Directory.CreateDirectory(dir);
        public string GetTempFileName2(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + ext.TrimStart('.'));
        public void FileDelete(ref string file) { if (File.Exists(file)) File.Delete(file); }
    }
}
