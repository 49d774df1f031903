using System.IO;
using System.IO.Compression;

namespace LegalPdf.Helper
{
    public class FileZip
    {
        /// <summary>Extracts every file of the zip straight into folder (sub folders of the zip are dropped), overwriting.</summary>
        public static void UnzipAllFilesToParentFolder(string zipFileName, string folder)
        {
            using (var zip = ZipFile.OpenRead(zipFileName))
                foreach (var e in zip.Entries)
                    if (e.Name.Length > 0) e.ExtractToFile(Path.Combine(folder, e.Name), true);
        }
    }
}
