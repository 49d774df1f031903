using LegalNetLib.UIControls;
using LegalNetLib.UIModels;
using System.Windows.Forms;

namespace LegalNetLib.UIForms
{
    /// <summary>
    /// The save dialog with the chosen case's documents listed beside the tree; picking one takes its name.
    /// </summary>
    public class frmSaveDocWithList : frmSaveDoc
    {
        readonly MatterDocs matterDocs1 = new MatterDocs { Dock = DockStyle.Fill };

        public frmSaveDocWithList(string defaultFileName) : base(defaultFileName)
        {
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 330 };
            panelMain.Controls.Remove(matterTree1);
            split.Panel1.Controls.Add(matterTree1);
            split.Panel2.Controls.Add(matterDocs1);
            panelMain.Controls.Add(split);
            ClientSize = new System.Drawing.Size(1000, 600);
            matterDocs1.DocSelected += (s, e) =>
            {
                Datamodel.Document = e.Document;
                txtFileName.Text = e.Document.Subject;
            };
        }

        protected override void OnMatterSelected(ViewMatterTreeItem matter)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() => matterDocs1.ShowDocs(matter));
        }
    }
}
