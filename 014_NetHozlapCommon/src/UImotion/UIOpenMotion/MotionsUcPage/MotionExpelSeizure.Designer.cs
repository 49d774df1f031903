using DataUI;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionExpelSeizure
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.input3 = new NetHozlapCommon.Input();
            this.input1 = new NetHozlapCommon.Input();
            this.panel1 = new System.Windows.Forms.Panel();
            this.input2 = new NetHozlapCommon.Input();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.input7 = new NetHozlapCommon.Input();
            this.input5 = new NetHozlapCommon.Input();
            this.input6 = new NetHozlapCommon.Input();
            this.label1 = new System.Windows.Forms.Label();
            this.input9 = new NetHozlapCommon.Input();
            this.input8 = new NetHozlapCommon.Input();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            this.input3.InputType = NetHozlapCommon.Input.InputTypes.MultiLineTextBox;
            this.input3.Location = new System.Drawing.Point(23, 301);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>();
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(823, 61);
            this.input3.TabIndex = 8;
            this.input3.TextLength = 73;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "מספר הליך מקדים";
            this.input1.CaptionLength = 15;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input1.Location = new System.Drawing.Point(439, 79);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>();
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(410, 30);
            this.input1.TabIndex = 2;
            this.input1.TextLength = 20;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input2);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.input7);
            this.panel1.Controls.Add(this.input5);
            this.panel1.Controls.Add(this.input6);
            this.panel1.Location = new System.Drawing.Point(19, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 150);
            this.panel1.TabIndex = 41;
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "תיאור כתובת";
            this.input2.CaptionLength = 14;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = NetHozlapCommon.Input.InputTypes.MultiLineTextBox;
            this.input2.Location = new System.Drawing.Point(4, 80);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>();
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(816, 61);
            this.input2.TabIndex = 7;
            this.input2.TextLength = 73;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox3.Location = new System.Drawing.Point(617, 11);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(203, 23);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "הכתובת נמצאת בשטחים";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "מיקוד";
            this.input7.CaptionLength = 14;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = null;
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input7.Location = new System.Drawing.Point(4, 42);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>();
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(400, 30);
            this.input7.TabIndex = 6;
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
            this.input5.CaptionLength = 14;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input5.Location = new System.Drawing.Point(417, 42);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>();
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(400, 30);
            this.input5.TabIndex = 4;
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
            this.input6.CaptionLength = 14;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = null;
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input6.Location = new System.Drawing.Point(4, 4);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>();
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(400, 30);
            this.input6.TabIndex = 5;
            this.input6.TextLength = 20;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label1.Location = new System.Drawing.Point(532, 127);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(310, 14);
            this.label1.TabIndex = 42;
            this.label1.Text = "במידה ולא ידוע הליך מקדים נא להוסיף כתובת לביצוע. \r\n";
            // 
            // input9
            // 
            this.input9.BackColor = System.Drawing.Color.Transparent;
            this.input9.BorderVisible = true;
            this.input9.Caption = "כתובת אחרת:";
            this.input9.CaptionLength = 15;
            this.input9.DataField = null;
            this.input9.FilePathFilter = null;
            this.input9.FilePathMultiselect = false;
            this.input9.FilePathTitle = "";
            this.input9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input9.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input9.Location = new System.Drawing.Point(23, 41);
            this.input9.Margin = new System.Windows.Forms.Padding(4);
            this.input9.Name = "input9";
            this.input9.ReadOnly = false;
            this.input9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input9.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>();
            this.input9.ShowToolTipIcon = false;
            this.input9.Size = new System.Drawing.Size(826, 30);
            this.input9.TabIndex = 1;
            this.input9.TextLength = 62;
            this.input9.ToolTipText = null;
            this.input9.Value = "";
            this.input9.WaterMarkText = "";
            // 
            // input8
            // 
            this.input8.BackColor = System.Drawing.Color.Transparent;
            this.input8.BorderVisible = true;
            this.input8.Caption = "כתובת לעיקול:";
            this.input8.CaptionLength = 15;
            this.input8.DataField = null;
            this.input8.FilePathFilter = null;
            this.input8.FilePathMultiselect = false;
            this.input8.FilePathTitle = "";
            this.input8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input8.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input8.Location = new System.Drawing.Point(23, 4);
            this.input8.Margin = new System.Windows.Forms.Padding(4);
            this.input8.Name = "input8";
            this.input8.ReadOnly = false;
            this.input8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input8.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>();
            this.input8.ShowToolTipIcon = false;
            this.input8.Size = new System.Drawing.Size(826, 30);
            this.input8.TabIndex = 0;
            this.input8.TextLength = 62;
            this.input8.ToolTipText = null;
            this.input8.Value = "";
            this.input8.WaterMarkText = "";
            // 
            // MotionExpelSeizure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input9);
            this.Controls.Add(this.input8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input3);
            this.Name = "MotionExpelSeizure";
            this.Size = new System.Drawing.Size(879, 377);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Input input3;
        private Input input1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox3;
        private Input input7;
        private Input input5;
        private Input input6;
        private System.Windows.Forms.Label label1;
        private Input input2;
        private Input input9;
        private Input input8;
    }
}
