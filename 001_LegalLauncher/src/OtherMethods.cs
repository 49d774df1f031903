/*
 * Keeps one shared PopForm that is reused across calls. InitObjects creates it, then shows and
 * immediately hides it. ShowDialog builds a new one only if none exists or the old one was
 * disposed, and shows it unless it is already visible.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Legal.Launcher
{
    internal static class OtherMethods
    {
        private static PopForm PF = null;
        private static bool shiftDown = false;

        public static void ExitApplication()
        {
            Application.Exit();
        }

        public static void ShowDialog()
        {
            bool Abort = false;

            // A closed form is disposed and cannot be shown again, so it is replaced.
            if (PF is null || PF.IsDisposed)
            {
                PF = new PopForm();
            }

            if (PF.Visible == true)
            {
                return;
            }

            PF.WindowState = FormWindowState.Normal;
            PF.Focus();
            PF.Show();
        }

        public static void InitObjects()
        {
            InitDB();
            PF = new PopForm();
            PF.WindowState = FormWindowState.Normal;
            PF.Focus();
            PF.Show();
            // Show creates the handle and raises Load, so hiding right afterwards leaves the form
            // initialised but unseen.
            PF.Visible = false;
        }

        private static void InitDB()
        {
        }
    }
}
