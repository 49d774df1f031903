/*
 * Lets the user pick a document from a matter and hands the choice back through Datamodel. The
 * matter tree loads once the form is shown. Choosing a matter fills the document list, and
 * selecting or double-clicking a document records it in Datamodel, which the caller reads after
 * the dialog closes with OK. The OK and Cancel buttons close the form through the DialogResult
 * values they carry.
 */
using LegalNetLib.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LegalNetLib.UIControls;
using LegalNetLib.UIModels;

namespace LegalNetLib.UIForms
{
    public partial class frmOpenDoc : MetroFramework.Forms.MetroForm
    {
        [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "SetForegroundWindow")]
        static extern int SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Document and SelectedDocuments stay null until the list raises DocSelected or
        /// DocDblClick, so a caller must check them even when the result is OK.
        /// </summary>
        public DataModel Datamodel = new DataModel();

        public frmOpenDoc()
        {
            InitializeComponent();            
            // A null filter leaves the list unfiltered. The other constructors chain to this one
            // and then replace the filter with the one they were given.
            matterDocs1.FilterExtentions = null;
            Shown += new EventHandler(frmOpenDoc_Shown);
            matterDocs1.DocSelected += new EventHandler<DVDocSelectedEventArgs>(matterDocs1_DocSelected);
            matterDocs1.DocDblClick += new EventHandler<DVDocSelectedEventArgs>(matterDocs1_DocDblClick);
            matterTree1.MatterSelected += new EventHandler<MatterSelectedEventArgs>(matterTree1_MatterSelected);
        }

        public frmOpenDoc(string[] filterExtentions) : this()
        {
            matterDocs1.FilterExtentions = filterExtentions;
        }

        public frmOpenDoc(string[] filterExtentions, string title) : this(filterExtentions)
        {
            this.Text = title;
            this.Refresh();
        }

        /// <summary>
        /// A double-click ends the dialog at once with a one-item selection and does not go through
        /// the OK button.
        /// </summary>
        private void matterDocs1_DocDblClick(object sender, DVDocSelectedEventArgs e)
        {
            Datamodel.Document = e.Document;
            Datamodel.SelectedDocuments = new List<ActDocument> { e.Document };

            DialogResult = DialogResult.OK;
            Close();
        }

        private void matterDocs1_DocSelected(object sender, DVDocSelectedEventArgs e)
        {
            Datamodel.Document = e.Document;
            // Document is the row that raised the event, while SelectedDocuments asks the list for
            // its whole current selection, so with several rows selected the two differ.
            Datamodel.SelectedDocuments = this.matterDocs1.GetSelectedDocs();
        }

        private void matterTree1_MatterSelected(object sender, MatterSelectedEventArgs e)
        {
            this.Text = string.Format("פתח מסמך מליגל {0}", e.Matter.CaseNum);
            this.Refresh();
            
            // The document list is filled on a thread-pool task, so this handler returns before
            // the loading finishes.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                matterDocs1.ShowDocs(e.Matter);
            });
        }

        private void frmOpenDoc_Shown(object sender, EventArgs e)
        {
            // Loading the tree waits for Shown so the window is visible and activated first; the
            // load itself runs on a thread-pool task.
            this.Activate();
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.matterTree1.LoadData();
            });
        }

        private void matterTree1_Load(object sender, EventArgs e)
        {

        }

        private void matterDocs1_Load(object sender, EventArgs e)
        {

        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-click only: shows the file version of the executing assembly, and shows the
            // exception text if reading it fails.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                try
                {
                    var about = string.Format("LegalNetLib version\n\n{0}", System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion);
                    MessageBox.Show(about);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(string.Format("error\n\n{0}", ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Closing with OK comes from the DialogResult set on this button, so the handler adds
        /// nothing.
        /// </summary>
        private void metroButtonOK_Click(object sender, EventArgs e)
        {
        }




        public class DataModel
        {
            public ActDocument Document { get; set; }
            public List<ActDocument> SelectedDocuments { get; set; }
        }


    }
}
