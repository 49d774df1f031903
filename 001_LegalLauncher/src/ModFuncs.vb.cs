/*
 * Shows a new non-modal PopBilling window at the screen's top-left corner; the manual start
 * position keeps Windows from overriding Left and Top.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Legal.Launcher
{
    internal static class ModFuncs
    {
        public static void LuanchClockNew()
        {
            var PF = new PopBilling();
            PF.StartPosition = FormStartPosition.Manual;
            PF.Left = 0;
            PF.Top = 0;
            PF.Show();
        }
    }
}
