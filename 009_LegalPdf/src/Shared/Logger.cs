/*
 * Appends timestamped messages and exception reports to two text files in the executing assembly's
 * folder. Any failure inside a log call is caught and printed to the console, so it never reaches
 * the caller. Each call opens, appends to and closes its file, then trims that file so it stops
 * growing without bound. An error is written in full to the error file and also recorded as a
 * one-line "error" entry in the info file.
 */
using System;
using System.IO;
using System.Reflection;

namespace LegalPdf.Shared
{
    public static class Logger
    {
        /// <summary>
        /// Both paths are set once, when the class is first used, by joining the assembly's
        /// directory and the file name with a backslash.
        /// </summary>
        static string errFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\_err.txt";
        static string infoFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\_info.txt";

        public static void LogInfo(String message, String tag = "info")
        {
            try
            {
                if (!File.Exists(infoFile))
                {
                    FileStream file = File.Create(infoFile);
                    file.Dispose();
                }

                using (StreamWriter w = File.AppendText(infoFile))
                {
                    // Each entry is one line: the bracketed tag, a tab, the local time to the
                    // second, a tab, then the message.
                    w.WriteLine($"[{tag}]\t" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + $"\t{message}");
                    w.Close();
                }

                // Trimming runs only after the writer is disposed, so the file is no longer held
                // open by this method.
                TrancuateFile(infoFile);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public static void LogError(System.Exception exception, string extra = null)
        {
            try
            {
                if (!File.Exists(errFile))
                {
                    FileStream file = File.Create(errFile);
                    file.Dispose();
                }

                using (StreamWriter w = File.AppendText(errFile))
                {
                    w.WriteLine("\r\n=============Error Logging ===========");
                    w.WriteLine("===========Start============= " + DateTime.Now);
                    w.WriteLine("Error Source: " + exception.Source);
                    if (!string.IsNullOrEmpty(extra))
                        w.WriteLine("Error extra: " + extra);
                    w.WriteLine("Error Message: " + exception.Message);
                    w.WriteLine("Stack Trace: " + exception.StackTrace);
                    // Only the first level of inner exception is written; anything nested deeper
                    // is left out.
                    if (exception.InnerException != null)
                    {
                        w.WriteLine("----------------------------INNER EXCEPTION----------------------------------------");
                        w.WriteLine("Inner Error Source: " + exception.InnerException.Source);
                        w.WriteLine("Inner Error Message: " + exception.InnerException.Message);
                        w.WriteLine("Inner Stack Trace: " + exception.InnerException.StackTrace);
                    }
                    w.WriteLine("===========End============= " + DateTime.Now);
                    w.Close();
                }

                // This info entry also trims the info file, so one error call can trim both files.
                LogInfo(exception.Message, "error");

                TrancuateFile(errFile);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        //keep only the last 50000 bytes once the file grows too large
        static void TrancuateFile(string fileName)
        {
            using (FileStream sourceStream = new FileStream(fileName, FileMode.OpenOrCreate))
            {
                // A file is trimmed only above 500000 bytes. For example, a 600000-byte file is
                // rewritten to hold just bytes 550000 to 599999.
                if (sourceStream.Length > 500000)
                {
                    byte[] fileContent = new byte[sourceStream.Length];
                    sourceStream.Read(fileContent, 0, (int)sourceStream.Length);
                    // The read stream is closed before the file is reopened for writing.
                    // FileMode.Create then empties the file before the kept tail is written back.
                    sourceStream.Close();

                    using (FileStream destinationStream = new FileStream(fileName, FileMode.Create))
                    {
                        destinationStream.Write(fileContent, fileContent.Length - 50000, 50000);
                        destinationStream.Flush();
                    }
                }
            }
        }
    }
}
