
namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionEvictionNotice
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionEvictionNotice));
            this.panel1 = new System.Windows.Forms.Panel();
            this.input2 = new Input();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.input7 = new Input();
            this.input5 = new Input();
            this.input6 = new Input();
            this.input1 = new Input();
            this.input3 = new Input();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input2);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.input7);
            this.panel1.Controls.Add(this.input5);
            this.panel1.Controls.Add(this.input6);
            this.panel1.Location = new System.Drawing.Point(58, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(807, 190);
            this.panel1.TabIndex = 45;
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "תיאור כתובת";
            this.input2.CaptionLength = 15;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = Input.InputTypes.MultiLine;
            this.input2.Location = new System.Drawing.Point(12, 118);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(786, 61);
            this.input2.TabIndex = 6;
            this.input2.TextLength = 61;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox3.Location = new System.Drawing.Point(12, 11);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(203, 23);
            this.checkBox3.TabIndex = 5;
            this.checkBox3.Text = "הכתובת נמצאת בשטחים";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "מיקוד";
            this.input7.CaptionLength = 15;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = null;
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.InputType = Input.InputTypes.TextBox;
            this.input7.Location = new System.Drawing.Point(386, 80);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(410, 30);
            this.input7.TabIndex = 4;
            this.input7.TextLength = 20;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "כתובת";
            this.input5.CaptionLength = 15;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.InputType = Input.InputTypes.TextBox;
            this.input5.Location = new System.Drawing.Point(386, 4);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(410, 30);
            this.input5.TabIndex = 2;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "ישוב";
            this.input6.CaptionLength = 15;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = null;
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.InputType = Input.InputTypes.TextBox;
            this.input6.Location = new System.Drawing.Point(386, 42);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(410, 30);
            this.input6.TabIndex = 3;
            this.input6.TextLength = 20;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "מועד פינוי";
            this.input1.CaptionLength = 15;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = Input.InputTypes.TextBox;
            this.input1.Location = new System.Drawing.Point(446, 23);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(410, 30);
            this.input1.TabIndex = 0;
            this.input1.TextLength = 20;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "נימוקי הבקשה";
            this.input3.CaptionLength = 15;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = Input.InputTypes.MultiLine;
            this.input3.Location = new System.Drawing.Point(70, 257);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(786, 61);
            this.input3.TabIndex = 1;
            this.input3.TextLength = 61;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox4.Location = new System.Drawing.Point(501, 327);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox4.Size = new System.Drawing.Size(347, 23);
            this.checkBox4.TabIndex = 46;
            this.checkBox4.Text = "בקשה משולבת (עיקול ומימוש בבקשה אחד) ";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(166, 333);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(329, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "* יש להגיש את כלל המסמכים הנדרשים להגשת שתי הבקשות.";
            this.label5.Visible = false;
            // 
            // MotionEvictionNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input3);
            this.Name = "MotionEvictionNotice";
            this.Size = new System.Drawing.Size(896, 436);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox3;
        private Input input7;
        private Input input5;
        private Input input6;
        private Input input1;
        private Input input3;
        private Input input2;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label label5;
    }
}
