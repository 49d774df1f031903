namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionDebtClaim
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDebtClaim));
            this.input1 = new Input();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.input11 = new Input();
            this.input4 = new Input();
            this.input2 = new Input();
            this.input3 = new Input();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.input5 = new Input();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input9 = new Input();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.input6 = new Input();
            this.input7 = new Input();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.input10 = new Input();
            this.input8 = new Input();
            this.SuspendLayout();
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "חוב החייב";
            this.input1.CaptionLength = 13;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = Input.InputTypes.Text;
            this.input1.Location = new System.Drawing.Point(481, 51);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(400, 30);
            this.input1.TabIndex = 2;
            this.input1.TextLength = 21;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton2.Location = new System.Drawing.Point(506, 13);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton2.Size = new System.Drawing.Size(220, 23);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "תביעת חוב והארכת מועד";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton1.Location = new System.Drawing.Point(769, 13);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton1.Size = new System.Drawing.Size(112, 23);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "תביעת חוב";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // input11
            // 
            this.input11.BackColor = System.Drawing.Color.Transparent;
            this.input11.BorderVisible = true;
            this.input11.Caption = "נימוקי הבקשה";
            this.input11.CaptionLength = 13;
            this.input11.DataField = null;
            this.input11.FilePathFilter = null;
            this.input11.FilePathMultiselect = false;
            this.input11.FilePathTitle = "";
            this.input11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input11.InputType = Input.InputTypes.MultiLine;
            this.input11.Location = new System.Drawing.Point(30, 361);
            this.input11.Margin = new System.Windows.Forms.Padding(4);
            this.input11.Name = "input11";
            this.input11.ReadOnly = false;
            this.input11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input11.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input11.SelectedKeyValueItem")));
            this.input11.ShowToolTipIcon = false;
            this.input11.Size = new System.Drawing.Size(851, 85);
            this.input11.TabIndex = 16;
            this.input11.TextLength = 60;
            this.input11.ToolTipText = null;
            this.input11.Value = "";
            this.input11.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "יישוב";
            this.input4.CaptionLength = 13;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = null;
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.InputType = Input.InputTypes.Text;
            this.input4.Location = new System.Drawing.Point(481, 174);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(400, 30);
            this.input4.TabIndex = 7;
            this.input4.TextLength = 21;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.Visible = false;
            this.input4.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "מעמד החוב";
            this.input2.CaptionLength = 13;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = Input.InputTypes.Text;
            this.input2.Location = new System.Drawing.Point(47, 51);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(400, 30);
            this.input2.TabIndex = 3;
            this.input2.TextLength = 21;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "רחוב ומספר בית ";
            this.input3.CaptionLength = 13;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = null;
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.InputType = Input.InputTypes.Text;
            this.input3.Location = new System.Drawing.Point(481, 136);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(400, 30);
            this.input3.TabIndex = 6;
            this.input3.TextLength = 21;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.Visible = false;
            this.input3.WaterMarkText = "";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox2.Location = new System.Drawing.Point(747, 106);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox2.Size = new System.Drawing.Size(134, 23);
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "עדכון כתובת ";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "מיקוד";
            this.input5.CaptionLength = 13;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.InputType = Input.InputTypes.Text;
            this.input5.Location = new System.Drawing.Point(481, 212);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(400, 30);
            this.input5.TabIndex = 8;
            this.input5.TextLength = 21;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.Visible = false;
            this.input5.WaterMarkText = "";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(481, 106);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(78, 23);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "שטחים";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // input9
            // 
            this.input9.BackColor = System.Drawing.Color.Transparent;
            this.input9.BorderVisible = true;
            this.input9.Caption = "תיאור כתובת";
            this.input9.CaptionLength = 12;
            this.input9.DataField = null;
            this.input9.FilePathFilter = null;
            this.input9.FilePathMultiselect = false;
            this.input9.FilePathTitle = "";
            this.input9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input9.InputType = Input.InputTypes.MultiLine;
            this.input9.Location = new System.Drawing.Point(481, 250);
            this.input9.Margin = new System.Windows.Forms.Padding(4);
            this.input9.Name = "input9";
            this.input9.ReadOnly = false;
            this.input9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input9.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input9.SelectedKeyValueItem")));
            this.input9.ShowToolTipIcon = false;
            this.input9.Size = new System.Drawing.Size(400, 103);
            this.input9.TabIndex = 9;
            this.input9.TextLength = 20;
            this.input9.ToolTipText = null;
            this.input9.Value = "";
            this.input9.Visible = false;
            this.input9.WaterMarkText = "";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox3.Location = new System.Drawing.Point(313, 106);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(129, 23);
            this.checkBox3.TabIndex = 10;
            this.checkBox3.Text = "עדכון חשבון ";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "מסי בנק";
            this.input6.CaptionLength = 13;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = null;
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.InputType = Input.InputTypes.Text;
            this.input6.Location = new System.Drawing.Point(47, 136);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(400, 30);
            this.input6.TabIndex = 11;
            this.input6.TextLength = 21;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.Visible = false;
            this.input6.WaterMarkText = "";
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "מס' סניף";
            this.input7.CaptionLength = 13;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = null;
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.InputType = Input.InputTypes.Text;
            this.input7.Location = new System.Drawing.Point(47, 174);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(400, 30);
            this.input7.TabIndex = 12;
            this.input7.TextLength = 21;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.Visible = false;
            this.input7.WaterMarkText = "";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox4.Location = new System.Drawing.Point(264, 282);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox4.Size = new System.Drawing.Size(178, 23);
            this.checkBox4.TabIndex = 14;
            this.checkBox4.Text = "עדכון כתובת דוא\"ל";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // input10
            // 
            this.input10.BackColor = System.Drawing.Color.Transparent;
            this.input10.BorderVisible = true;
            this.input10.Caption = "כתובת דוא\"ל";
            this.input10.CaptionLength = 13;
            this.input10.DataField = null;
            this.input10.FilePathFilter = null;
            this.input10.FilePathMultiselect = false;
            this.input10.FilePathTitle = null;
            this.input10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input10.InputType = Input.InputTypes.Text;
            this.input10.Location = new System.Drawing.Point(47, 323);
            this.input10.Margin = new System.Windows.Forms.Padding(4);
            this.input10.Name = "input10";
            this.input10.ReadOnly = false;
            this.input10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input10.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input10.SelectedKeyValueItem")));
            this.input10.ShowToolTipIcon = false;
            this.input10.Size = new System.Drawing.Size(400, 30);
            this.input10.TabIndex = 15;
            this.input10.TextLength = 21;
            this.input10.ToolTipText = null;
            this.input10.Value = "";
            this.input10.Visible = false;
            this.input10.WaterMarkText = "";
            // 
            // input8
            // 
            this.input8.BackColor = System.Drawing.Color.Transparent;
            this.input8.BorderVisible = true;
            this.input8.Caption = "מס' חשבון";
            this.input8.CaptionLength = 13;
            this.input8.DataField = null;
            this.input8.FilePathFilter = null;
            this.input8.FilePathMultiselect = false;
            this.input8.FilePathTitle = null;
            this.input8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input8.InputType = Input.InputTypes.Text;
            this.input8.Location = new System.Drawing.Point(47, 212);
            this.input8.Margin = new System.Windows.Forms.Padding(4);
            this.input8.Name = "input8";
            this.input8.ReadOnly = false;
            this.input8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input8.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input8.SelectedKeyValueItem")));
            this.input8.ShowToolTipIcon = false;
            this.input8.Size = new System.Drawing.Size(400, 30);
            this.input8.TabIndex = 13;
            this.input8.TextLength = 21;
            this.input8.ToolTipText = null;
            this.input8.Value = "";
            this.input8.Visible = false;
            this.input8.WaterMarkText = "";
            // 
            // MotionDebtClaim
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.input8);
            this.Controls.Add(this.input10);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.input7);
            this.Controls.Add(this.input6);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.input9);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.input11);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input1);
            this.Name = "MotionDebtClaim";
            this.Size = new System.Drawing.Size(921, 461);
            this.Tag = "MotionThirdPartySeizure_ExistEntity1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Input input1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private Input input11;
        private Input input4;
        private Input input2;
        private Input input3;
        private System.Windows.Forms.CheckBox checkBox2;
        private Input input5;
        private System.Windows.Forms.CheckBox checkBox1;
        private Input input9;
        private System.Windows.Forms.CheckBox checkBox3;
        private Input input6;
        private Input input7;
        private System.Windows.Forms.CheckBox checkBox4;
        private Input input10;
        private Input input8;
    }
}
