// Stand-in for the host desktop program's COM object, ProgID "MasTelveraJumper.TelveraJumper": the top-level members
// (Init, NewIOU, NewIOUFromClock, ImportDoc, GetConnectionString, SilentDataConnectError) and the 13 sub-objects.
// Everything it is told is stored, and everything it answers is read, in the data folder (see Store.cs).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace MasTelveraJumper
{
    [ComVisible(true), ProgId("MasTelveraJumper.TelveraJumper")]
    public class TelveraJumper : JumperObject
    {
        public bSettings bSettings { get; } = new bSettings();
        public bCase bCase { get; } = new bCase();
        public bDocs bDocs { get; } = new bDocs();
        public bFiles bFiles { get; } = new bFiles();
        public bNetCourt bNetCourt { get; } = new bNetCourt();
        public bGoogle bGoogle { get; } = new bGoogle();
        public bNetSync bNetSync { get; } = new bNetSync();
        public bBilling bBilling { get; } = new bBilling();
        public bLegalTimer bLegalTimer { get; } = new bLegalTimer();
        public bLegalSender bLegalSender { get; } = new bLegalSender();
        public bDaySpan bDaySpan { get; } = new bDaySpan();
        public bHozlapKL bHozlapKL { get; } = new bHozlapKL();
        public bHozlapKLSendRecieve bHozlapKLSendRecieve { get; } = new bHozlapKLSendRecieve();

        /// <summary>Connects to the host's data: true when the data folder is there and the setting "Disconnected" is not set.
        /// (INIT / init spellings reach this through late binding.)</summary>
        public bool Init(bool silent = true) => Directory.Exists(Store.Dir) && !Store.Bool(Store.Setting("Disconnected"));

        public bool SilentDataConnectError => !Init();

        /// <summary>Opens a blank IOU (bill) in the host: a new bills row.</summary>
        public void NewIOU(int caseId, int iouType) =>
            Store.Insert("bills", "CaseID", caseId, "Type", iouType, "Hours", 0, "Text", "", "Source", "NewIOU", "Date", DateTime.Now);

        /// <summary>Opens an IOU filled from the billing clock: a new bills row with the case, hours and text.</summary>
        public bool NewIOUFromClock(ref int caseId, ref double hours, ref string text)
        {
            Store.Insert("bills", "CaseID", caseId, "Type", 1, "Hours", hours, "Text", text, "Source", "Clock", "Date", DateTime.Now);
            return true;
        }

        /// <summary>Imports a file as a document of a case: copied into DirSharedDoc\&lt;case&gt;\ and added to acts.</summary>
        public void ImportDoc(ref string file, ref int caseId, int actKindId, bool ask, ref string subject)
        {
            string dir = Path.Combine(bSettings.DirSharedDoc, caseId.ToString());
            Directory.CreateDirectory(dir);
            int id = Store.Insert("acts", "CaseID", caseId, "Teur", subject, "ActKindID", actKindId, "Date", DateTime.Now);
            string target = Path.Combine(dir, id + "_" + bFiles.NameOf(file));
            File.Copy(file, target, true);
            Store.Update("acts", "ID", id, "DocPath", target);
        }

        public string GetConnectionString(string password) => Store.Setting("ConnectionString");
    }
}
