using System;
using System.IO;

namespace LegalNetLib.Helpers
{
    public static class FileIO
    {
        /// <summary>Copies over any existing target, creating its folder; false instead of throwing.</summary>
        public static bool CopyFileSafe(string sFile, string toFile)
        {
            try
            {
                if (!File.Exists(sFile)) return false;
                Directory.CreateDirectory(Path.GetDirectoryName(toFile));
                File.Copy(sFile, toFile, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>A missing file counts as success; false only when the delete throws.</summary>
        public static bool DeleteFileSafe(string sFile)
        {
            try
            {
                if (File.Exists(sFile)) File.Delete(sFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
