// The host program's part in a court sync: it creates NetCourt, gives it its progress delegates and calls its methods,
// named on the command line with the method's arguments after each (calls separated by "+"), e.g.
//   NetCourtHost GetDataFromNetCourtALL        NetCourtHost GetDataFromNetCourt 1        NetCourtHost TestMenuShow
//   NetCourtHost SetCaseNum 1 /cases/7 4411-05-20 1 0 0 + SaveDocument 188065094
// While a form that NetCourt opened is still open, it keeps running (as the host's message loop would).
// The host's COM object is stubs/MasTelveraJumper (data in $TELVERA_STANDIN_DIR); the court is the server named by the
// CourtServerUrl setting in NetCourtHost.exe.config (the court stand-in, stubs/CourtServices).
using System;
using System.Linq;
using System.Windows.Forms;
using LegalNetCourt;
using Microsoft.VisualBasic.CompilerServices;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        var court = new NetCourt();
        court.ReportStatusSub = s => Console.WriteLine(s);
        court.ReportProgressSub = (d, s) => Console.WriteLine("{0,3:0}% {1}", d, s);
        court.EndProgressSub = s => Console.WriteLine("* " + s);
        for (int start = 0; start < args.Length; start++)
        {
            var call = args.Skip(start).TakeWhile(a => a != "+").ToArray();
            start += call.Length;
            object result = NewLateBinding.LateGet(court, null, call[0], call.Skip(1).ToArray<object>(), null, null, null);
            Console.WriteLine("{0} -> {1}", call[0], result);
        }
        if (Application.OpenForms.Count > 0)
        {
            Application.Idle += (s, e) => { if (Application.OpenForms.Count == 0) Application.ExitThread(); };
            Application.Run();
        }
    }
}
