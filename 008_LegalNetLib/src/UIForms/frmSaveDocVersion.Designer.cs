namespace LegalNetLib.UIForms
{
    partial class frmSaveDocVersion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.MatterTree = new LegalNetLib.UIControls.MatterTree();
            this.matterDocs1 = new LegalNetLib.UIControls.MatterDocs();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.metroButtonCancel = new MetroFramework.Controls.MetroButton();
            this.metroButtonOK = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(20, 60);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.MatterTree);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Panel1MinSize = 250;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.matterDocs1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(960, 517);
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.TabIndex = 0;
            // 
            // MatterTree
            // 
            this.MatterTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MatterTree.Location = new System.Drawing.Point(0, 0);
            this.MatterTree.Name = "MatterTree";
            this.MatterTree.Size = new System.Drawing.Size(330, 517);
            this.MatterTree.TabIndex = 0;
            this.MatterTree.Load += new System.EventHandler(this.matterTree1_Load);
            // 
            // matterDocs1
            // 
            this.matterDocs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.matterDocs1.FilterExtentions = null;
            this.matterDocs1.Location = new System.Drawing.Point(0, 0);
            this.matterDocs1.Name = "matterDocs1";
            this.matterDocs1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.matterDocs1.Size = new System.Drawing.Size(626, 517);
            this.matterDocs1.TabIndex = 0;
            this.matterDocs1.Load += new System.EventHandler(this.matterDocs1_Load);
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.metroButtonCancel);
            this.panelFooter.Controls.Add(this.metroButtonOK);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(20, 577);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(960, 58);
            this.panelFooter.TabIndex = 1;
            // 
            // metroButtonCancel
            // 
            this.metroButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.metroButtonCancel.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButtonCancel.Location = new System.Drawing.Point(859, 5);
            this.metroButtonCancel.Name = "metroButtonCancel";
            this.metroButtonCancel.Size = new System.Drawing.Size(98, 49);
            this.metroButtonCancel.TabIndex = 4;
            this.metroButtonCancel.Text = "בטל";
            this.metroButtonCancel.UseSelectable = true;
            // 
            // metroButtonOK
            // 
            this.metroButtonOK.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButtonOK.Location = new System.Drawing.Point(3, 5);
            this.metroButtonOK.Name = "metroButtonOK";
            this.metroButtonOK.Size = new System.Drawing.Size(167, 49);
            this.metroButtonOK.TabIndex = 3;
            this.metroButtonOK.Text = "שמור גירסת מסמך";
            this.metroButtonOK.UseSelectable = true;
            this.metroButtonOK.Click += new System.EventHandler(this.metroButtonOK_Click);
            // 
            // frmSaveDocVersion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1000, 655);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelFooter);
            this.Name = "frmSaveDocVersion";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "תיוק מסמך כגירסה של קובץ בליגל";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private LegalNetLib.UIControls.MatterTree MatterTree;
        private LegalNetLib.UIControls.MatterDocs matterDocs1;
        private System.Windows.Forms.Panel panelFooter;
        private MetroFramework.Controls.MetroButton metroButtonCancel;
        private MetroFramework.Controls.MetroButton metroButtonOK;
    }
}
