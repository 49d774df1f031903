using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LegalOutlook
{
    /// <summary>
    /// Picks which attachments of a mail to file, under which names, and whether as a new version of an existing
    /// document. ShowList gives the checked attachments' 1-based indexes and FileNameList their names, both "@$@"-joined.
    /// </summary>
    public class frmSelAtt : Form
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        readonly CheckBox chkVersion = new CheckBox { Text = "שמור כגירסה חדשה של מסמך קיים בליגל", Dock = DockStyle.Bottom, Height = 28 };

        public string FileNameList { get; private set; } = "";
        public bool SaveAsVersion { get; private set; }

        public frmSelAtt()
        {
            Text = "תיוק קבצים מתוך המייל לליגל";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(520, 320);
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Check", HeaderText = "תייק", FillWeight = 15 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "FileName", HeaderText = "שם המסמך בליגל", FillWeight = 85 });
            Button btnOK = new Button { Text = "תייק", DialogResult = DialogResult.OK, Dock = DockStyle.Left, Width = 100 };
            Button btnCancel = new Button { Text = "בטל", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
            Panel footer = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            footer.Controls.Add(btnOK);
            footer.Controls.Add(btnCancel);
            Controls.Add(grid);
            Controls.Add(chkVersion);
            Controls.Add(footer);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public void Clear()
        {
            grid.Rows.Clear();
        }

        public void AddFile(string fileName)
        {
            grid.Rows.Add(true, fileName);
        }

        /// <summary>Shows the list; "" when cancelled or nothing is checked.</summary>
        public string ShowList()
        {
            FileNameList = "";
            SaveAsVersion = false;
            if (ShowDialog() != DialogResult.OK) return "";
            grid.EndEdit();
            List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[0].Value)).ToList();
            FileNameList = string.Join("@$@", rows.Select(r => System.Convert.ToString(r.Cells[1].Value)));
            SaveAsVersion = chkVersion.Checked;
            return string.Join("@$@", rows.Select(r => (r.Index + 1).ToString()));
        }
    }
}
