// The host program's part in a court sync: it creates NetCourt, gives it its progress delegates and calls one of its
// methods, named on the command line with the method's arguments after it, e.g.
//   NetCourtHost GetDataFromNetCourtALL        NetCourtHost GetDataFromNetCourt 1        NetCourtHost SaveDocument 188065094
// The host's COM object is stubs/MasTelveraJumper (data in $TELVERA_STANDIN_DIR); the court is the server named by the
// CourtServerUrl setting in NetCourtHost.exe.config (the court stand-in, stubs/CourtServices).
using System;
using System.Linq;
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
        object result = NewLateBinding.LateGet(court, null, args[0], args.Skip(1).ToArray<object>(), null, null, null);
        Console.WriteLine("{0} -> {1}", args[0], result);
    }
}
