namespace NetHozlapCommon.PDFMotionView
{
    partial class MotionTypeByTofesID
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionTypeByTofesID));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.שגיעה = new System.Windows.Forms.TabPage();
            this.inputMotionType = new NetHozlapCommon.Input();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.שגיעה.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.שגיעה);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(992, 693);
            this.tabControl1.TabIndex = 18;
            this.tabControl1.Tag = "";
            // 
            // שגיעה
            // 
            this.שגיעה.Controls.Add(this.label1);
            this.שגיעה.Controls.Add(this.inputMotionType);
            this.שגיעה.Controls.Add(this.label2);
            this.שגיעה.Location = new System.Drawing.Point(4, 22);
            this.שגיעה.Name = "שגיעה";
            this.שגיעה.Padding = new System.Windows.Forms.Padding(3);
            this.שגיעה.Size = new System.Drawing.Size(984, 667);
            this.שגיעה.TabIndex = 0;
            this.שגיעה.Tag = "FirstPage";
            this.שגיעה.Text = " ";
            this.שגיעה.UseVisualStyleBackColor = true;
            // 
            // inputMotionType
            // 
            this.inputMotionType.BackColor = System.Drawing.Color.Transparent;
            this.inputMotionType.BorderVisible = true;
            this.inputMotionType.Caption = "בקשות לבחירה";
            this.inputMotionType.CaptionLength = 12;
            this.inputMotionType.DataField = null;
            this.inputMotionType.FilePathFilter = null;
            this.inputMotionType.FilePathMultiselect = false;
            this.inputMotionType.FilePathTitle = null;
            this.inputMotionType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputMotionType.InputType = default(NetHozlapCommon.Input.InputTypes);
            this.inputMotionType.Location = new System.Drawing.Point(187, 142);
            this.inputMotionType.Margin = new System.Windows.Forms.Padding(4);
            this.inputMotionType.Name = "inputMotionType";
            this.inputMotionType.ReadOnly = false;
            this.inputMotionType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputMotionType.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputMotionType.SelectedKeyValueItem")));
            this.inputMotionType.ShowToolTipIcon = false;
            this.inputMotionType.Size = new System.Drawing.Size(677, 30);
            this.inputMotionType.TabIndex = 15;
            this.inputMotionType.TextLength = 50;
            this.inputMotionType.ToolTipText = null;
            this.inputMotionType.Value = "";
            this.inputMotionType.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(326, 72);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(306, 44);
            this.label2.TabIndex = 14;
            this.label2.Text = "נא בחר בקשה  מרשימה";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.ForeColor = System.Drawing.Color.Brown;
            this.label1.Location = new System.Drawing.Point(549, 200);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(306, 44);
            this.label1.TabIndex = 16;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MotionTypeByTofesID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 693);
            this.Controls.Add(this.tabControl1);
            this.Name = "MotionTypeByTofesID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TofesIsNotExist";
            this.tabControl1.ResumeLayout(false);
            this.שגיעה.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage שגיעה;
        private NetHozlapCommon.Input inputMotionType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
