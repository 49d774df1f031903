namespace NetHozlapCommon.PDFMotionView
{
    partial class CreditorDebtor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditorDebtor));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbDateNow = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.inputDebtor = new NetHozlapCommon.Input();
            this.inputCreditor = new NetHozlapCommon.Input();
            this.tabControl1.SuspendLayout();
            this.tbDateNow.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbDateNow);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(992, 693);
            this.tabControl1.TabIndex = 17;
            this.tabControl1.Tag = "";
            // 
            // tbDateNow
            // 
            this.tbDateNow.Controls.Add(this.label2);
            this.tbDateNow.Controls.Add(this.inputDebtor);
            this.tbDateNow.Controls.Add(this.inputCreditor);
            this.tbDateNow.Location = new System.Drawing.Point(4, 22);
            this.tbDateNow.Name = "tbDateNow";
            this.tbDateNow.Padding = new System.Windows.Forms.Padding(3);
            this.tbDateNow.Size = new System.Drawing.Size(984, 667);
            this.tbDateNow.TabIndex = 0;
            this.tbDateNow.Tag = "FirstPage";
            this.tbDateNow.Text = "רשות האכיפה והגביה";
            this.tbDateNow.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(115, 27);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(779, 44);
            this.label2.TabIndex = 14;
            this.label2.Text = "נמצאו יותר מ-חייב/זוכה אחד בתיק. אנא בחר מהרשימה ועבור לדף הבא.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // inputDebtor
            // 
            this.inputDebtor.BackColor = System.Drawing.Color.Transparent;
            this.inputDebtor.BorderVisible = true;
            this.inputDebtor.Caption = "חייב";
            this.inputDebtor.CaptionLength = 12;
            this.inputDebtor.DataField = null;
            this.inputDebtor.FilePathFilter = null;
            this.inputDebtor.FilePathMultiselect = false;
            this.inputDebtor.FilePathTitle = null;
            this.inputDebtor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputDebtor.InputType = default(NetHozlapCommon.Input.InputTypes);
            this.inputDebtor.Location = new System.Drawing.Point(307, 148);
            this.inputDebtor.Margin = new System.Windows.Forms.Padding(4);
            this.inputDebtor.Name = "inputDebtor";
            this.inputDebtor.ReadOnly = false;
            this.inputDebtor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputDebtor.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputDebtor.SelectedKeyValueItem")));
            this.inputDebtor.ShowToolTipIcon = false;
            this.inputDebtor.Size = new System.Drawing.Size(479, 30);
            this.inputDebtor.TabIndex = 2;
            this.inputDebtor.TextLength = 30;
            this.inputDebtor.ToolTipText = null;
            this.inputDebtor.Value = "";
            this.inputDebtor.WaterMarkText = "";
            // 
            // inputCreditor
            // 
            this.inputCreditor.BackColor = System.Drawing.Color.Transparent;
            this.inputCreditor.BorderVisible = true;
            this.inputCreditor.Caption = "זוכה";
            this.inputCreditor.CaptionLength = 12;
            this.inputCreditor.DataField = null;
            this.inputCreditor.FilePathFilter = null;
            this.inputCreditor.FilePathMultiselect = false;
            this.inputCreditor.FilePathTitle = null;
            this.inputCreditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputCreditor.InputType = default(NetHozlapCommon.Input.InputTypes);
            this.inputCreditor.Location = new System.Drawing.Point(307, 110);
            this.inputCreditor.Margin = new System.Windows.Forms.Padding(4);
            this.inputCreditor.Name = "inputCreditor";
            this.inputCreditor.ReadOnly = false;
            this.inputCreditor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputCreditor.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputCreditor.SelectedKeyValueItem")));
            this.inputCreditor.ShowToolTipIcon = false;
            this.inputCreditor.Size = new System.Drawing.Size(479, 30);
            this.inputCreditor.TabIndex = 1;
            this.inputCreditor.TextLength = 30;
            this.inputCreditor.ToolTipText = null;
            this.inputCreditor.Value = "";
            this.inputCreditor.WaterMarkText = "";
            // 
            // CreditorDebtor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 693);
            this.Controls.Add(this.tabControl1);
            this.Name = "CreditorDebtor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectCreditorDebtor";
            this.tabControl1.ResumeLayout(false);
            this.tbDateNow.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbDateNow;
        private NetHozlapCommon.Input inputCreditor;
        private NetHozlapCommon.Input inputDebtor;
        private System.Windows.Forms.Label label2;
    }
}
