// The court's system-table service (SystemTableInterfaceService.GetResponse) that 014's TableTasks calls: the reply for a
// table is the message kept in the stand-in's data folder as SystemTables/<TableName>.xml; a table without one gets an
// empty message (no rows).
using System.IO;
using System.Text.RegularExpressions;

namespace Stubs.NetHozlapWebService
{
    public class SystemTables
    {
        readonly string dir;
        public SystemTables(string dataDir) { dir = Path.Combine(dataDir, "SystemTables"); }

        public string GetResponse(string request, string signature, int messageType)
        {
            string table = Regex.Match(request, "<TableName>([^<]+)</TableName>").Groups[1].Value;
            string file = Path.Combine(dir, table + ".xml");
            return table != "" && File.Exists(file) ? File.ReadAllText(file) : "<Message />";
        }
    }
}
