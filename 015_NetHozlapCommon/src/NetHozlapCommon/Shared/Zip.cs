// NetHozlapCommon.Shared.Zip: the project's missing archive helpers (received .gz event files, zipped response archive).
using System;
using System.IO;
using System.IO.Compression;

namespace NetHozlapCommon.Shared
{
    public static class Zip
    {
        /// <summary>Unpacks a gzip file into targetDir under its name without the last extension ("a.net.gz" gives "a.net"). False on any failure, and no partial file is left.</summary>
        public static bool ExtractGZip(string file, string targetDir)
        {
            string target = Path.Combine(targetDir, Path.GetFileNameWithoutExtension(file));
            try
            {
                using (FileStream source = File.OpenRead(file))
                using (GZipStream gz = new GZipStream(source, CompressionMode.Decompress))
                using (FileStream output = File.Create(target))
                    gz.CopyTo(output);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                FileIO.DeleteFileSafe(target);
                return false;
            }
        }

        /// <summary>Writes a zip archive holding the one file under its own name.</summary>
        public static void ZipOneFile(string fileName, string zipFileName)
        {
            using (ZipArchive zip = ZipFile.Open(zipFileName, ZipArchiveMode.Create))
                zip.CreateEntryFromFile(fileName, Path.GetFileName(fileName));
        }
    }
}
