// The host program's part for 002 NetHozlapTelveraCom: creates the COM server Bridge by its ProgID (as the host does), sinks its
// AfterFillNews event and calls the methods named on the command line with their arguments (calls separated by "+", an int[]
// given as "1,2"), printing each result, e.g.
//   mono TelveraHost.exe FillNews 515151 + GetCaseItems
//   mono TelveraHost.exe ValidateZipcode 515151 2400000 עכו 1
using System;
using System.Linq;
using Microsoft.VisualBasic;
using NetHozlapTelveraCom;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length == 0) { Console.WriteLine("usage: TelveraHost <method> [args...] [+ <method> [args...]]..."); return 1; }
        var bridge = (Bridge)Interaction.CreateObject("NetHozlapTelveraCom.Bridge");
        bridge.AfterFillNews += () => Console.WriteLine("event AfterFillNews");
        for (int start = 0; start < args.Length; start++)
        {
            var call = args.Skip(start).TakeWhile(a => a != "+").ToArray();
            start += call.Length;
            var method = typeof(Bridge._Bridge).GetMethod(call[0]);
            var values = method.GetParameters().Select((p, i) => p.ParameterType == typeof(int[])
                ? call[i + 1].Split(',').Select(int.Parse).ToArray() : Convert.ChangeType(call[i + 1], p.ParameterType)).ToArray();
            Console.WriteLine(method.Invoke(bridge, values) ?? "done");
        }
        return 0;
    }
}
