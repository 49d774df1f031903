/*
 * Keeps at most one wait form open in a static slot. Show closes any current form before opening a
 * new one, and Hide closes, disposes and clears it.
 */
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion
{
    public class WaitScreenMaker
    {
        private static frmWait Screen { get; set; }

        public static void Show(string title)
        {
            if (Screen != null)
            {
                Hide();
            }

            Screen = new frmWait();
            Screen.ShowWait(title);
        }

        public static void Hide()
        {
            if (Screen == null)
            {
                return;
            }

            Screen.Close();
            Screen.Dispose();
            // Clearing the slot makes a later Hide return early instead of closing an already
            // disposed form.
            Screen = null;
        }

        public static void SetSmallCaption(string smallCaption)
        {
            try
            {
                Screen.SetSmallCaption(smallCaption);
            }
            catch (System.Exception)
            {
            }

        }

        public static void HideSmallCaption(string smallCaption)
        {
            Screen.HideSmallCaption(smallCaption);
        }

    }
}
