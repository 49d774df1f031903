/*
 * Reads command-line flags into static fields, then starts the Windows Forms message loop with one
 * of two root objects. DEBUG sets the public InDesignMode flag. TIMER runs a PopBilling form for
 * the case named by CASE_; otherwise AppContext runs.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Legal.Launcher
{
    public static class ModMain
    {
        public static bool InDesignMode = false;
        private static bool IsLegalTimerLaunch = false;
        private static string LegalTimerCaseID = string.Empty;

        [System.STAThread()]
        public static void Main(string[] cmdArgs)
        {
            int idx = 0, diff;
            diff = cmdArgs.Length - 1;

            while (idx <= diff)
            {
                // The comparisons are binary, so "debug" or "Timer" do not match.
                if (Operators.CompareString(cmdArgs[idx], "DEBUG", false) == 0)
                {
                    InDesignMode = true;
                }
                if (Operators.CompareString(cmdArgs[idx], "TIMER", false) == 0)
                {
                    IsLegalTimerLaunch = true;
                }
                // The Length check skips a bare CASE_. For CASE_123 the ID becomes 123, and a
                // later CASE_ argument overwrites an earlier one.
                if (cmdArgs[idx].Length > 5 && Operators.CompareString(cmdArgs[idx].Substring(0, 5), "CASE_", false) == 0)
                {
                    LegalTimerCaseID = cmdArgs[idx].Substring(5);
                }
                idx++;
            }
            Application.EnableVisualStyles();

            if (IsLegalTimerLaunch)
            {
                // Without a CASE_ argument, the ID passed here is an empty string.
                Application.Run(new PopBilling(LegalTimerCaseID));
            }
            else
            {
                Application.Run(new AppContext());
            }
        }
    }
}
