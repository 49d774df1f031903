// Stand-in for the host desktop program's GUI, TelrizoCaseManagerGUI.exe, which the launcher (001) starts with the screen
// to show (ShowSearch, ShowGuiCases, ShowCaseDocs, ShowPhonebook, ShowCalendar). It appends its arguments as one line
// to TelrizoCaseManagerGUI.log in the data folder named by TELVERA_STANDIN_DIR (default <temp>/telvera-standin).
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        string dir = Environment.GetEnvironmentVariable("TELVERA_STANDIN_DIR");
        if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "telvera-standin");
        Directory.CreateDirectory(dir);
        File.AppendAllText(Path.Combine(dir, "TelrizoCaseManagerGUI.log"), string.Join(" ", args) + Environment.NewLine);
    }
}
