using System;
using System.Windows.Forms;

namespace TestNetCourt
{
    /// <summary>Start: TestNetCourt.exe &lt;file to sign&gt; (a .pdf, .tif or .tiff).</summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            using (var form = new frmSign())
                form.SignFile(args.Length > 0 ? args[0] : "");
        }
    }
}
