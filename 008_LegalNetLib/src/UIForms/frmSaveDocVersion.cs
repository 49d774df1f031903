/*
 * Lets the user choose a matter and a Word document in it as the target for saving a document
 * version. Choosing a matter stores it in SelectedMatter and reloads the list restricted to .doc
 * and .docx files, and choosing a document stores it in Datamodel.Document. A double-click closes
 * with OK at once. The OK button instead checks both choices, warns about each one that is
 * missing, and sets OK only when neither is missing. The caller then reads Datamodel.Document and
 * Datamodel.Matter.
 */
using LegalNetLib.UIControls;
using LegalNetLib.UIModels;
using MetroFramework;
using System;
using System.Windows.Forms;

namespace LegalNetLib.UIForms
{
    public partial class frmSaveDocVersion : MetroFramework.Forms.MetroForm
    {
        [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "SetForegroundWindow")]
        static extern int SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Set by MatterSelected and null until a matter is chosen; the OK button treats an ID of 0
        /// the same as no matter.
        /// </summary>
        private ViewMatterTreeItem SelectedMatter;
        /// <summary>
        /// Becomes true when the OK button finds a missing choice and is reset at the start of
        /// every click.
        /// </summary>
        private bool IsAbortFormClose;

        public SaveDialogData Datamodel;
        public frmSaveDocVersion()
        {
            // Created before InitializeComponent and the event wiring, so every handler can write
            // into it.
            Datamodel = new SaveDialogData();
            InitializeComponent();
            matterDocs1.FilterExtentions = null;
            Shown += new EventHandler(frmOpenDoc_Shown);
            matterDocs1.DocSelected += new EventHandler<DVDocSelectedEventArgs>(matterDocs1_DocSelected);
            matterDocs1.DocDblClick += new EventHandler<DVDocSelectedEventArgs>(matterDocs1_DocDblClick);
            MatterTree.MatterSelected += new EventHandler<MatterSelectedEventArgs>(matterTree1_MatterSelected);
        }

        public frmSaveDocVersion(string[] filterExtentions) : this()
        {
            matterDocs1.FilterExtentions = filterExtentions;
        }

        public frmSaveDocVersion(string[] filterExtentions, string title) : this(filterExtentions)
        {
            this.Text = title;
            this.Refresh();
        }

        private void matterDocs1_DocDblClick(object sender, DVDocSelectedEventArgs e)
        {
            // A double-click takes the matter remembered from the tree and closes with OK without
            // the checks the OK button makes.
            Datamodel.Document = e.Document;
            Datamodel.Matter = SelectedMatter;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void matterDocs1_DocSelected(object sender, DVDocSelectedEventArgs e)
        {
            Datamodel.Document = e.Document;
        }

        private void matterTree1_MatterSelected(object sender, MatterSelectedEventArgs e)
        {
            this.Text = string.Format("תיוק מסמך כגירסה בתיק מליגל {0}", e.Matter.CaseNum);
            this.Refresh();

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Set on every matter selection, so the list is limited to .doc and .docx here
                // even if the constructor was given a different filter.
                matterDocs1.FilterExtentions = new string[] { ".doc", ".docx" };
                matterDocs1.ShowDocs(e.Matter);
            });

            // Assigned after the task starts, so it does not wait for the list to finish loading.
            SelectedMatter = e.Matter;
        }

        private void frmOpenDoc_Shown(object sender, EventArgs e)
        {
            this.Activate();
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.MatterTree.LoadData();
            });
        }

        private void matterTree1_Load(object sender, EventArgs e)
        {

        }

        private void matterDocs1_Load(object sender, EventArgs e)
        {

        }

        private void metroButtonOK_Click(object sender, EventArgs e)
        {
            this.IsAbortFormClose = false;
            // Both checks always run, so when neither a matter nor a document is chosen, two
            // warnings appear one after the other.
            if (this.SelectedMatter == null || this.SelectedMatter.ID == 0)
            {
                this.IsAbortFormClose = true;
                MetroFramework.MetroMessageBox.Show(this, "\n\nלא בחרת תיק ליגל לשמירת המסמך\nאנא בחר תיק מהרשימה", "שים לב");
            }
            if (this.Datamodel.Document == null)
            {
                this.IsAbortFormClose = true;
                MetroFramework.MetroMessageBox.Show(this, "\n\nלא בחרת מסמך לשמירת גירסה\nאנא בחר מסמך מהרשימה", "שים לב");
            }
            // The matter is copied even when the close is refused, so Datamodel always holds the
            // latest tree choice.
            Datamodel.Matter = this.SelectedMatter;
            // The OK button carries no DialogResult; the form closes with OK only when nothing was
            // refused, so a refusal keeps it open.
            if (!this.IsAbortFormClose)
                DialogResult = DialogResult.OK;
        }
    }

    public class UIMetroForm : MetroFramework.Forms.MetroForm
    {
        public SaveDialogData Datamodel;
    }
}
