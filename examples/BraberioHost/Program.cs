// The front end's part for 010 LegalPdfCom: creates Braberio (as the outside front end does through COM) and calls
// the method named on the command line with the given string arguments, e.g.
//   mono BraberioHost.exe GetPageCount /tmp/a.pdf
//   mono BraberioHost.exe ConvertFilesToSinglePdf "/tmp/a.pdf;/tmp/b.docx" /tmp/out.pdf
using System;
using System.Linq;
using System.Reflection;
using LegalPdfCom;

static class Program
{
    static int Main(string[] args)
    {
        var braberio = new Braberio();
        braberio.Init();
        Console.WriteLine("Version " + braberio.CheckVersion() + ", licence " + (braberio.CheckLicensing() ? "valid" : "refused"));
        if (args.Length == 0) { Console.WriteLine("usage: BraberioHost <method> [args...]"); return 1; }
        var method = typeof(Braberio).GetMethods().First(m => m.Name == args[0] && m.GetParameters().Length >= args.Length - 1);
        var values = method.GetParameters().Select((p, i) => i + 1 < args.Length ? Convert.ChangeType(args[i + 1], p.ParameterType) : p.DefaultValue).ToArray();
        try
        {
            Console.WriteLine(method.Invoke(braberio, values) ?? "done");
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException.Message);
            return 2;
        }
    }
}
