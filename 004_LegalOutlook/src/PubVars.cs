using Outlook = Microsoft.Office.Interop.Outlook;

namespace LegalOutlook
{
    internal static class PubVars
    {
        /// <summary>The Outlook that loaded the add-in.</summary>
        internal static Outlook.Application oApp
        {
            get { return Globals.ThisAddIn == null ? null : Globals.ThisAddIn.Application; }
        }

        internal static bool nzBool(object o)
        {
            return LegalNetLib.Shared.Helper.nzBool(o);
        }
    }
}
