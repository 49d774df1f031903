using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetHameshpatDll
{
    /// <summary>The court tools menu: reference-table update, XML and case-list folders, clean-up.</summary>
    public class Menu : Form
    {
        public Menu()
        {
            Text = "נט המשפט";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Size = new Size(300, 230);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            Controls.Add(panel);
            Add(panel, "btnUpdateTables", "עדכון טבלאות מערכת", () => UpdateTables.UpdateTablesFun());
            Add(panel, "btnXmlFolder", "תיקיית קבצי XML", StaticVariables.ShowXmlFolder);
            Add(panel, "btnCaseListFolder", "תיקיית רשימת תיקים", StaticVariables.ShowCaseListFolder);
            Add(panel, "btnCleanXml", "מחיקת קבצי XML", StaticVariables.CleanXmlFiles);
            Add(panel, "btnClose", "סגור", Close);
        }

        void Add(Control panel, string name, string text, Action action)
        {
            var b = new Button { Name = name, Text = text, Width = 260 };
            b.Click += (s, e) => action();
            panel.Controls.Add(b);
        }

        public void SetRunAsDemoMenu(bool runAsDemo)
        {
            StaticVariables.RunAsDemoMenu = runAsDemo;
            Text = runAsDemo ? "נט המשפט - הדגמה" : "נט המשפט";
        }
    }
}
