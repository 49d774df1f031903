using LegalNetLib.UIControls;
using LegalNetLib.UIModels;
using MetroFramework.Controls;
using System;
using System.Windows.Forms;

namespace LegalNetLib.UIForms
{
    /// <summary>
    /// Save dialog: pick the case in the tree and give the document's name. Fills Datamodel.Matter and .FileName.
    /// </summary>
    public class frmSaveDoc : UIMetroForm
    {
        protected readonly MatterTree matterTree1 = new MatterTree { Dock = DockStyle.Fill };
        protected readonly TextBox txtFileName = new TextBox { Dock = DockStyle.Fill };
        protected readonly Panel panelMain = new Panel { Dock = DockStyle.Fill };
        readonly MetroButton metroButtonOK = new MetroButton { Text = "שמור מסמך", Dock = DockStyle.Left, Width = 124, FontSize = MetroFramework.MetroButtonSize.Tall, UseSelectable = true };
        readonly MetroButton metroButtonCancel = new MetroButton { Text = "בטל", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 98, FontSize = MetroFramework.MetroButtonSize.Tall, UseSelectable = true };
        private ViewMatterTreeItem SelectedMatter;

        public frmSaveDoc(string defaultFileName)
        {
            Datamodel = new SaveDialogData();
            Text = "שמירת מסמך בליגל";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ClientSize = new System.Drawing.Size(800, 560);

            Panel panelName = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panelName.Controls.Add(txtFileName);
            panelName.Controls.Add(new Label { Text = "שם המסמך", Dock = DockStyle.Right, Width = 90, TextAlign = System.Drawing.ContentAlignment.MiddleRight });
            Panel panelFooter = new Panel { Dock = DockStyle.Bottom, Height = 52 };
            panelFooter.Controls.Add(metroButtonOK);
            panelFooter.Controls.Add(metroButtonCancel);
            panelMain.Controls.Add(matterTree1);
            Controls.Add(panelMain);
            Controls.Add(panelName);
            Controls.Add(panelFooter);
            AcceptButton = metroButtonOK;
            CancelButton = metroButtonCancel;

            txtFileName.Text = defaultFileName;
            matterTree1.MatterSelected += (s, e) =>
            {
                SelectedMatter = e.Matter;
                Text = string.Format("שמירת מסמך בליגל {0}", e.Matter.CaseNum);
                OnMatterSelected(e.Matter);
            };
            metroButtonOK.Click += metroButtonOK_Click;
            Shown += (s, e) =>
            {
                Activate();
                System.Threading.Tasks.Task.Factory.StartNew(() => matterTree1.LoadData());
            };
        }

        protected virtual void OnMatterSelected(ViewMatterTreeItem matter)
        {
        }

        private void metroButtonOK_Click(object sender, EventArgs e)
        {
            bool abort = false;
            if (SelectedMatter == null || SelectedMatter.ID == 0)
            {
                abort = true;
                MetroFramework.MetroMessageBox.Show(this, "\n\nלא בחרת תיק ליגל לשמירת המסמך\nאנא בחר תיק מהרשימה", "שים לב");
            }
            Datamodel.Matter = SelectedMatter;
            Datamodel.FileName = txtFileName.Text.Trim();
            if (!abort)
                DialogResult = DialogResult.OK;
        }
    }
}
