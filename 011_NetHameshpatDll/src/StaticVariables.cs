/*
 * Holds process-wide paths, settings and helpers. These include folders under the user's local
 * application data, a connection string, a certificate path read from current-user registry
 * values, and an optional logging callback. Static fields initialize in textual order, and each
 * GetLocalDataPath call creates the base folder if it is missing. Case lists are stored as one
 * .num file per court number, inside a subfolder named after the list type. The add, remove,
 * filter and clear methods all work on that layout.
 */
using NetHameshpatDll.Properties;
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.Web.Services.Protocols;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace NetHameshpatDll
{
    public class StaticVariables
    {
        public static string CommandArgs = "";
        public static bool RunAsDemoMenu = false;
        /// <summary>
        /// Computed once at class initialization. Only the base folder is created; the XML Files
        /// subfolders are not.
        /// </summary>
        public static string RequestPath = GetLocalDataPath() + "\\XML Files\\Requests";
        public static string ResponsePath = GetLocalDataPath() + "\\XML Files\\Responses";
        public static string CaseListPath = GetLocalDataPath() + "\\CaseList";
       
        /// <summary>
        /// Fixed at initialization to whichever table file GetLocalMdbPath chose then. A per-user
        /// copy added later is not picked up.
        /// </summary>
        public static string conStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='"+GetLocalMdbPath()+"';Persist Security Info=True";
       public static System.Security.Cryptography.X509Certificates.X509Certificate cert;
        /// <summary>
        /// Holds only the file path; cert is not assigned here.
        /// </summary>
        public static string CertPath = SetCertificate();
        
       
        public static Action<string> LogMethod;
        /// <summary>
        /// Forwards message to LogMethod when one is set. Any exception from the callback is
        /// swallowed, so logging never interrupts the caller.
        /// </summary>
        public static void LogMethodRun(string message)
        {
            try
            {
                if (LogMethod == null) return;
                LogMethod.Invoke(message);
            }catch(Exception)
            {
            }

        }

        /// <summary>
        /// Builds AppPath + \NetCertificate{NetCertNum}.cer, reading both values from the same
        /// subkey. For example, AppPath C:\App and NetCertNum 2 give C:\App\NetCertificate2.cer.
        /// Missing values read as empty strings.
        /// </summary>
        public static string SetCertificate()
        {
            var certNum = GetRegHKLM(@"Software\telrizo\Telvera\LM", "NetCertNum");
            return GetRegHKLM(@"Software\telrizo\Telvera\LM", "AppPath") + string.Format(@"\NetCertificate{0}.cer", certNum);
        }
        public static string GetCertGetType()
        {
            return GetRegHKLM(@"Software\telrizo\Telvera\LM", "NetCertStore");
        }

        public static string GetCertFlagStoreShowAll()
        {
            return GetRegHKLM(@"Software\telrizo\Telvera\LM", "NetCertStoreShowAll");
        }

        public static string GetCertFlagStoreSelectEveryIter()
        {
            return GetRegHKLM(@"Software\telrizo\Telvera\LM", "NetCertStoreSelectEveryIter");
        }

        public static string GetTelveraAppPath()
        {
            return GetRegHKLM(@"Software\telrizo\Telvera\LM", "AppPath");
        }

        public static string GetLocalDataPath()
        {

            var localDataPath = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"Legal\NetCourt");
            DirectoryInfo dir = new DirectoryInfo(localDataPath);
            if (!dir.Exists)
                dir.Create();
            return localDataPath;
        }

        /// <summary>
        /// Prefers the per-user copy under Data. Otherwise it falls back to the application folder
        /// named in the registry, without checking that the file exists there.
        /// </summary>
        public static string GetLocalMdbPath()
        {
            var path = System.IO.Path.Combine(GetLocalDataPath(), @"Data\NetHameshpatTables.mdb");
            if (!new FileInfo(path).Exists)
                path = System.IO.Path.Combine(GetTelveraAppPath(), @"NetHameshpatTables.mdb");
            return path;
        }

        /// <summary>
        /// Returns an empty string, not null, when the import list file is absent.
        /// </summary>
        public static string GetLocalImportListFilePath()
        {
            var path = System.IO.Path.Combine(GetLocalDataPath(), @"Data\ImportList.txt");
            if (!new FileInfo(path).Exists)
                path = string.Empty;
            return path;
        }

        /// <summary>
        /// Same lookup as RegClass.GetRegHKLM but without the empty-path fallback. It also reads
        /// the current-user hive.
        /// </summary>
        public static string GetRegHKLM(string path, string key)
        {
            RegistryKey HKU = Microsoft.Win32.Registry.CurrentUser;

            RegistryKey pKey = HKU.OpenSubKey(path);
            string s = "";
            if (pKey == null) return s;
            s = pKey.GetValue(key, "").ToString();

            return s;
        }

        /// <summary>
        /// Save persists the user-scoped setting, so the ID survives a restart.
        /// </summary>
        public void SetUserID(string UserID)
        {
            Settings.Default.UserID = UserID;
            Settings.Default.Save();
        }

        public string GetUserID()
        {
            return Settings.Default.UserID;
        }

        /// <summary>
        /// Removes empty elements in two passes: self-closing tags first, then an opening tag
        /// immediately followed by a closing tag. The excluded characters stop a match from
        /// crossing a tag boundary. For example, &lt;Item id="1"/&gt; and &lt;Name&gt;&lt;/Name&gt;
        /// are removed while &lt;Name&gt;x&lt;/Name&gt; is kept. &lt;ab/&gt; is not matched,
        /// because the pattern needs at least three characters before /&gt;.
        /// </summary>
        public static string CleanXML(string sXML)
        {
            Regex rx = new Regex(@"<[a-zA-Z].[^(><.)]+/>");
            var r = rx.Replace(sXML, "");
            rx = new Regex(@"<[a-zA-Z].[^(><.)]+></[a-zA-Z].[^(><.)]+>");
            r = rx.Replace(r, "");
            return r;
        }

        public static void ShowCaseListFolder()
        {
            // On Unix the path is converted to forward slashes and quoted for xdg-open; elsewhere
            // explorer.exe opens it.
            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + CaseListPath.Replace('\\', '/') + "\"") : new ProcessStartInfo("explorer.exe", CaseListPath));
        }
        public static int CountCaseListFiles()
        {
            DirectoryInfo parent = new DirectoryInfo(CaseListPath);
            if (!parent.Exists)
                parent.Create();
            // Creates the root first, so a fresh profile returns 0 instead of failing. Files in
            // every type subfolder are counted.
            return parent.GetFiles("*.*", SearchOption.AllDirectories).Length;
        }

        /// <summary>
        /// Filters an '@'-separated list, dropping each entry that exactly equals the text of some
        /// .num file in the type folder. For example, "A@B@C" with a file containing "B" returns
        /// "A@C". Because matching is exact, a trailing newline in a file prevents its entry from
        /// being removed.
        /// </summary>
        public static string RemoveCaseListItemsWithEntriesInFolder(string caseListText, int iType)
        {
            DirectoryInfo parent = new DirectoryInfo(Path.Combine(CaseListPath,iType.ToString()));
            if (!parent.Exists)
                parent.Create();
            var files =  parent.GetFiles("*.num", SearchOption.AllDirectories);
            var caseArr =  caseListText.Split('@').ToList();
            foreach(var file in files)
            {
                var courtNumInFile =  File.ReadAllText(file.FullName);
                if (courtNumInFile.Contains("4891-08-20"))
                    Console.WriteLine(courtNumInFile);    
                // RemoveAll also drops repeated occurrences of the same number.
                if(caseArr.Any(num => num == courtNumInFile))
                   caseArr.RemoveAll(m => m == courtNumInFile);
            }

            
           
            return string.Join("@",caseArr);
        }
     
        public static void RemoveCaseListFile(string courtNumber, int iType)
        {
            try
            {
                // Strips characters that file names cannot contain, so 12/34 becomes 1234. Add and
                // remove apply the same stripping, so both reach the same file.
                var courtNum = string.Concat(courtNumber.Split(Path.GetInvalidFileNameChars()));
                // Any failure, such as a missing type folder, is swallowed.
                File.Delete(Path.Combine(CaseListPath, iType.ToString(), string.Format("{0}.num",courtNum)));
            }catch(Exception)
            {
            }
        }

        public static void AddCaseListFile(string courtNumber, int iType)
        {
            try
            {
                var courtNum = string.Concat(courtNumber.Split(Path.GetInvalidFileNameChars()));
                var path = Path.Combine(CaseListPath,iType.ToString() ,string.Format("{0}.num", courtNum));
                
                // An existing file is left untouched, so repeated adds have no further effect.
                if(File.Exists(path)) return;
                // The content keeps the unstripped number, which is what the filter compares
                // against. If the type folder does not exist, the write fails silently.
                File.WriteAllText(path, courtNumber);
            }
            catch (Exception)
            {
            }
        }

        public static void DeleteCaseListTypeFolder(int iType)
        {
            DirectoryInfo parent = new DirectoryInfo(Path.Combine(CaseListPath, iType.ToString()));
            // Deletes recursively. Unlike the add and remove methods, this throws if the folder is
            // missing.
            parent.Delete(true);
        }

        /// <summary>
        /// Empties the tree but keeps the root folder. On failure it prints the message and returns
        /// false, possibly after removing only part of the tree.
        /// </summary>
        public static bool CleanCaseListFiles()
        {
            try
            {
                ClearFolder(CaseListPath);
                return true;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        private static void ClearFolder(string folderName)
        {
            if (!Directory.Exists(folderName))
                return;
            DirectoryInfo dir = new DirectoryInfo(folderName);
            foreach (FileInfo fi in dir.GetFiles())
            {
                fi.Delete();
            }

            foreach (DirectoryInfo di in dir.GetDirectories())
            {
                // Empties each subfolder depth-first before deleting it, because a non-recursive
                // Delete needs an empty directory.
                ClearFolder(di.FullName);
                di.Delete();
            }
        }
        public static void ShowXmlFolder()
        {
            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + RequestPath.Replace('\\', '/') + "\"") : new ProcessStartInfo("explorer.exe", RequestPath));
        }
        /// <summary>
        /// Deletes only top-level files in each folder and skips any that fail. GetFiles sits
        /// outside the try, so a missing folder throws.
        /// </summary>
        public static void CleanXmlFiles()
        {
            DirectoryInfo requestDir = new DirectoryInfo(RequestPath);
            foreach (FileInfo fi in requestDir.GetFiles())
            {
                try
                {
                    fi.Delete();
                }
                catch (Exception)
                {
                }
            }
            DirectoryInfo responseDir = new DirectoryInfo(ResponsePath);
            foreach (FileInfo fi in responseDir.GetFiles())
            {
                try
                {
                    fi.Delete();
                }
                catch (Exception)
                {
                }
            }
        }

    }
}
