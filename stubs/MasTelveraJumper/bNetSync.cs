// Stand-in for the host COM object's bNetSync: the NetSync keys and switch from settings.json; the calendar items sent
// back are stored as netsync_cal_items.txt in the data folder.
using System.IO;

namespace MasTelveraJumper
{
    public class bNetSync : JumperObject
    {
        public string GetKey1(string password) => Store.Setting("NetSyncKey1");
        public string GetKey2(string password) => Store.Setting("NetSyncKey2");
        public bool IsActiveSync => Store.Bool(Store.Setting("NetSyncActive"));
        public void UpdateNetSyncCalItems(string table) => File.WriteAllText(Path.Combine(Store.Dir, "netsync_cal_items.txt"), table ?? "");
    }
}
