namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionSummitDebtorForInvestigation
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionSummitDebtorForInvestigation));
            this.input4 = new NetHozlapCommon.Input();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input1 = new NetHozlapCommon.Input();
            this.SuspendLayout();
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 10;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = NetHozlapCommon.Input.InputTypes.MultiLineText;
            this.input4.Location = new System.Drawing.Point(57, 99);
            this.input4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(645, 153);
            this.input4.TabIndex = 6;
            this.input4.TextLength = 48;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton1.Location = new System.Drawing.Point(465, 21);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton1.Size = new System.Drawing.Size(237, 23);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "זימון לחקירת יכולת כלכלית";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton2.Location = new System.Drawing.Point(324, 21);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton2.Size = new System.Drawing.Size(117, 23);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "זימון לבירור";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton3.Location = new System.Drawing.Point(57, 21);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton3.Size = new System.Drawing.Size(251, 23);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "זימון בעניין פינוי דירת מגורים";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(494, 61);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(208, 23);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "האם נדרש מתורגמן בדיון";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "נא ציין באיזו שפה";
            this.input1.CaptionLength = 13;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input1.Location = new System.Drawing.Point(57, 57);
            this.input1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(400, 30);
            this.input1.TabIndex = 5;
            this.input1.TextLength = 21;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.Visible = false;
            this.input1.WaterMarkText = "";
            // 
            // MotionSummitDebtorForInvestigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.input4);
            this.Name = "MotionSummitDebtorForInvestigation";
            this.Size = new System.Drawing.Size(745, 272);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Input input4;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.CheckBox checkBox1;
        private Input input1;
    }
}
