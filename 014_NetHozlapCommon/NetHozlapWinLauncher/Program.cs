// NetHozlapWinLauncher: the start program that the host's bridge (002 Bridge) runs as
//   NetHozlapWinLauncher M <motionId> <caseId>      motion wizard (LayoutMotion)
//   NetHozlapWinLauncher P <motionId> <caseId>      motion PDF for editing
//   NetHozlapWinLauncher C <caseTypeId> <caseId>    open-case forms (Form203/205/206/207/209)
//   NetHozlapWinLauncher T SignNetCourt <file>      Net-HaMishpat signature (.sgn); spaces of the path come as '>'
using System;
using System.Linq;
using NetHozlapCommon.PDFMotionView;
using NetHozlapCommon.UImotion.UIOpenCase;

namespace NetHozlapWinLauncher
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            int id = 0, caseId = 0;
            string mode = args.Length > 0 ? args[0].ToUpperInvariant() : "";
            bool ids = args.Length == 3 && int.TryParse(args[1], out id) && int.TryParse(args[2], out caseId);
            if (mode == "P" && ids)
            {
                new BaseMotionPDFView_V2().CreateMotionPdfForEdit(id, caseId);
                return 0;
            }
            if (mode == "M" && ids)
            {
                new NetHozlapCommon.UImotion.UIOpenMotion.LayoutMotion(id, caseId, "", 0f).ShowDialog();
                return 0;
            }
            if (mode == "T" && args.Length >= 3 && args[1] == "SignNetCourt")
            {
                NetHozlapCommon.Task.DocSignTask.SignForNetCourt(string.Join(" ", args.Skip(2)).Replace('>', ' '));
                return 0;
            }
            if (mode == "C" && ids)
            {
                // the open-case form of the case type (SysTable.CaseType): 1 money judgment, 2-4 eviction / movables / other
                // judgment, 5-6 alimony, 8 checks and notes, 13 claim for a fixed sum
                System.Windows.Forms.Form form = id == 1 ? new Form206(caseId) : id >= 2 && id <= 4 ? new Form209(caseId) : id == 5 || id == 6 ? new Form207(caseId)
                    : id == 8 ? new Form205(caseId) : id == 13 ? (System.Windows.Forms.Form)new Form203(caseId) : null;
                if (form == null)
                {
                    Console.Error.WriteLine("NetHozlapWinLauncher: no open-case form for case type " + id + ".");
                    return 2;
                }
                form.ShowDialog();
                return 0;
            }
            Console.Error.WriteLine("usage: NetHozlapWinLauncher M|P <motionId> <caseId> | C <caseTypeId> <caseId> | T SignNetCourt <file, '>' for spaces>");
            return 1;
        }
    }
}
