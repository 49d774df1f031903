// NetHozlapCommon.Shared.Logger: the project's missing error log; appends to NetHozlapCommon.log beside the assembly.
using System;
using System.IO;

namespace NetHozlapCommon.Shared
{
    public static class Logger
    {
        static readonly object sync = new object();

        public static void Error(Exception ex)
        {
            Write("ERROR " + ex);
        }

        internal static void Write(string line)
        {
            try
            {
                lock (sync)
                    File.AppendAllText(Path.Combine(Helper.AppPath(), "NetHozlapCommon.log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + Environment.NewLine);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
            }
        }
    }
}
