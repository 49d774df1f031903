// Stand-in for System.Security.Cryptography.X509Certificates.X509Certificate2UI, whose
// SelectFromCollection throws NotImplementedException on Mono: a small WinForms dialog that lists
// the given certificates (issued to, issued by, valid to) and returns the ones the user picks.
// Callers point at it with: using X509Certificate2UI = Stubs.X509Certificate2UI.X509Certificate2UI;
using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Stubs.X509Certificate2UI
{
    public static class X509Certificate2UI
    {
        /// <summary>Shows the picker; OK returns the selected certificates, Cancel an empty collection.</summary>
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            var result = new X509Certificate2Collection();
            using (var form = new Form { Text = title, Name = "X509Certificate2Picker", Size = new Size(560, 320), StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = selectionFlag == X509SelectionFlag.MultiSelection };
                list.Columns.Add("Issued to", 180); list.Columns.Add("Issued by", 180); list.Columns.Add("Valid to", 150);
                foreach (var c in certificates)
                    list.Items.Add(new ListViewItem(new[] { c.GetNameInfo(X509NameType.SimpleName, false), c.GetNameInfo(X509NameType.SimpleName, true), c.NotAfter.ToString("g") }) { Tag = c });
                if (list.Items.Count > 0) list.Items[0].Selected = true;
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                var ok = new Button { Text = "OK", Name = "ok", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Name = "cancel", DialogResult = DialogResult.Cancel };
                buttons.Controls.Add(cancel); buttons.Controls.Add(ok);
                list.DoubleClick += (s, e) => { form.DialogResult = DialogResult.OK; };
                form.Controls.Add(list);
                form.Controls.Add(new Label { Text = message, Dock = DockStyle.Top, Height = 28 });
                form.Controls.Add(buttons);
                form.AcceptButton = ok; form.CancelButton = cancel;
                if (form.ShowDialog() == DialogResult.OK)
                    foreach (ListViewItem item in list.SelectedItems)
                        result.Add((X509Certificate2)item.Tag);
            }
            return result;
        }
    }
}
