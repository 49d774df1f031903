using System;
using System.IO;
using System.Reflection;

namespace LegalPdf.Helper
{
    /// <summary>Temp names, folder clean-up, readability check and the embedded assets (Assets/*).</summary>
    public class FileHelper
    {
        /// <summary>
        /// A new, not yet existing temp file name with the given extension ("pdf" or ".pdf"); prefix starts the name.
        /// The file is not created, so callers can File.Copy onto it.
        /// </summary>
        public static string GetTempFile(string ext, string prefix = "")
        {
            return Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N") + "." + ext.TrimStart('.'));
        }

        /// <summary>Deletes the files of a folder and, when deleteSubFolders is set, its sub folders.</summary>
        public static void ClearFolder(string folder, bool deleteSubFolders = true)
        {
            if (!Directory.Exists(folder)) return;
            foreach (var f in Directory.GetFiles(folder)) File.Delete(f);
            if (deleteSubFolders)
                foreach (var d in Directory.GetDirectories(folder)) Directory.Delete(d, true);
        }

        /// <summary>True when the file can be opened for reading now (not locked by another program).</summary>
        public static bool CanRead(string path)
        {
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        /// <summary>Bytes of an asset shipped in the assembly (resource "LegalPdf.Assets.name").</summary>
        public static byte[] GetAppAssetBytes(string name)
        {
            using (var s = Assembly.GetExecutingAssembly().GetManifestResourceStream("LegalPdf.Assets." + name))
            {
                if (s == null) throw new FileNotFoundException("Asset not found", name);
                var ms = new MemoryStream();
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
