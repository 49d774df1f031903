// Starts the NetHozlap web-service stand-in: NetHozlapWebService.exe [--port 8085] [--api-port 9090] [--data dir]
// [--sql "<SqlClient connection string with {0} for the database>"] (defaults: settings Port, ApiPort, DataDir, SqlConnection).
using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace Stubs.NetHozlapWebService
{
    static class Program
    {
        static void Main(string[] args)
        {
            string Arg(string name, string setting, string fallback)
            {
                int i = Array.IndexOf(args, "--" + name);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : ConfigurationManager.AppSettings[setting] ?? fallback;
            }
            string sql = Arg("sql", "SqlConnection", "");
            if (sql != "") NetHozlapCommon.Data.DataAccess.ConnectionStringOverides = sql;
            using (new Server(int.Parse(Arg("port", "Port", "8085")), int.Parse(Arg("api-port", "ApiPort", "9090")), Arg("data", "DataDir", Path.Combine(Path.GetTempPath(), "nethozlap-ws"))))
            {
                Console.WriteLine("NetHozlap web-service stand-in listening (Enter stops it)");
                if (Console.In.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite); // no console: runs until killed
            }
        }
    }
}
