// Stand-in for MetroFramework (Metro-style WinForms library): the form, button and message box LegalNetLib uses,
// as plain WinForms subclasses.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroButtonSize { Small, Medium, Tall }

    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }
    }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public MetroForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        MetroButtonSize fontSize = MetroButtonSize.Small;

        public MetroButtonSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = new System.Drawing.Font(Font.FontFamily, value == MetroButtonSize.Tall ? 12f : value == MetroButtonSize.Medium ? 10f : 8.25f); }
        }

        public bool UseSelectable { get; set; }
    }
}
