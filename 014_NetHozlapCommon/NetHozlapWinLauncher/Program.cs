// NetHozlapWinLauncher: the start program that the host's bridge (002 Bridge) runs as
//   NetHozlapWinLauncher M <motionId> <caseId>      motion wizard (LayoutMotion)
//   NetHozlapWinLauncher P <motionId> <caseId>      motion PDF for editing
//   NetHozlapWinLauncher C <caseTypeId> <caseId>    open-case forms (not built yet: issue 8)
//   NetHozlapWinLauncher T SignNetCourt <file>      Net-HaMishpat signature (.sgn); spaces of the path come as '>'
using System;
using System.Linq;
using NetHozlapCommon.PDFMotionView;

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
                Console.Error.WriteLine("NetHozlapWinLauncher: mode " + mode + " is not built yet.");
                return 2;
            }
            Console.Error.WriteLine("usage: NetHozlapWinLauncher M|P <motionId> <caseId> | C <caseTypeId> <caseId> | T SignNetCourt <file, '>' for spaces>");
            return 1;
        }
    }
}
