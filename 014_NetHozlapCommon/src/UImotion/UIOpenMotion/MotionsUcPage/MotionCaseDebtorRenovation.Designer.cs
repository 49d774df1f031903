namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionCaseDebtorRenovation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionCaseDebtorRenovation));
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.input1 = new Input();
            this.input3 = new Input();
            this.input28 = new Input();
            this.input29 = new Input();
            this.input30 = new Input();
            this.panel1 = new System.Windows.Forms.Panel();
            this.input43 = new Input();
            this.input32 = new Input();
            this.input34 = new Input();
            this.input35 = new Input();
            this.input36 = new Input();
            this.input31 = new Input();
            this.input2 = new Input();
            this.input4 = new Input();
            this.input5 = new Input();
            this.input6 = new Input();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton1.Location = new System.Drawing.Point(697, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton1.Size = new System.Drawing.Size(144, 27);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "החייאת תיק";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton2.Location = new System.Drawing.Point(527, 3);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton2.Size = new System.Drawing.Size(150, 27);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "החייאת חייב";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "סוג אופן החייאת חייב";
            this.input1.CaptionLength = 13;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = Input.InputTypes.Text;
            this.input1.Location = new System.Drawing.Point(20, 0);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(499, 30);
            this.input1.TabIndex = 4;
            this.input1.TextLength = 31;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            this.input1.EventListChange += new Input.InputListChangeEventHandler(this.input1_EventListChange);
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "טבלת מדרוג";
            this.input3.CaptionLength = 12;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = null;
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.InputType = Input.InputTypes.Text;
            this.input3.Location = new System.Drawing.Point(25, 276);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(815, 30);
            this.input3.TabIndex = 75;
            this.input3.TextLength = 64;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.Visible = false;
            this.input3.WaterMarkText = "";
            // 
            // input28
            // 
            this.input28.BackColor = System.Drawing.Color.Transparent;
            this.input28.BorderVisible = true;
            this.input28.Caption = "סכום";
            this.input28.CaptionLength = 10;
            this.input28.DataField = null;
            this.input28.FilePathFilter = null;
            this.input28.FilePathMultiselect = false;
            this.input28.FilePathTitle = null;
            this.input28.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input28.InputType = Input.InputTypes.Text;
            this.input28.Location = new System.Drawing.Point(430, 114);
            this.input28.Margin = new System.Windows.Forms.Padding(4);
            this.input28.Name = "input28";
            this.input28.ReadOnly = false;
            this.input28.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input28.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input28.SelectedKeyValueItem")));
            this.input28.ShowToolTipIcon = false;
            this.input28.Size = new System.Drawing.Size(411, 30);
            this.input28.TabIndex = 73;
            this.input28.TextLength = 25;
            this.input28.ToolTipText = null;
            this.input28.Value = "";
            this.input28.Visible = false;
            this.input28.WaterMarkText = "";
            // 
            // input29
            // 
            this.input29.BackColor = System.Drawing.Color.Transparent;
            this.input29.BorderVisible = true;
            this.input29.Caption = "מתאריך";
            this.input29.CaptionLength = 10;
            this.input29.DataField = null;
            this.input29.FilePathFilter = null;
            this.input29.FilePathMultiselect = false;
            this.input29.FilePathTitle = null;
            this.input29.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input29.InputType = Input.InputTypes.Text;
            this.input29.Location = new System.Drawing.Point(430, 76);
            this.input29.Margin = new System.Windows.Forms.Padding(4);
            this.input29.Name = "input29";
            this.input29.ReadOnly = false;
            this.input29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input29.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input29.SelectedKeyValueItem")));
            this.input29.ShowToolTipIcon = false;
            this.input29.Size = new System.Drawing.Size(411, 30);
            this.input29.TabIndex = 72;
            this.input29.TextLength = 25;
            this.input29.ToolTipText = null;
            this.input29.Value = "";
            this.input29.Visible = false;
            this.input29.WaterMarkText = "";
            // 
            // input30
            // 
            this.input30.BackColor = System.Drawing.Color.Transparent;
            this.input30.BorderVisible = true;
            this.input30.Caption = "כלל חישוב";
            this.input30.CaptionLength = 10;
            this.input30.DataField = null;
            this.input30.FilePathFilter = null;
            this.input30.FilePathMultiselect = false;
            this.input30.FilePathTitle = null;
            this.input30.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input30.InputType = Input.InputTypes.Text;
            this.input30.Location = new System.Drawing.Point(430, 152);
            this.input30.Margin = new System.Windows.Forms.Padding(4);
            this.input30.Name = "input30";
            this.input30.ReadOnly = false;
            this.input30.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input30.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input30.SelectedKeyValueItem")));
            this.input30.ShowToolTipIcon = false;
            this.input30.Size = new System.Drawing.Size(411, 30);
            this.input30.TabIndex = 74;
            this.input30.TextLength = 25;
            this.input30.ToolTipText = null;
            this.input30.Value = "";
            this.input30.Visible = false;
            this.input30.WaterMarkText = "";
            this.input30.EventListChange += new Input.InputListChangeEventHandler(this.input30_EventListChange);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input43);
            this.panel1.Controls.Add(this.input32);
            this.panel1.Controls.Add(this.input34);
            this.panel1.Controls.Add(this.input35);
            this.panel1.Controls.Add(this.input36);
            this.panel1.Controls.Add(this.input31);
            this.panel1.Location = new System.Drawing.Point(21, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 241);
            this.panel1.TabIndex = 77;
            this.panel1.Visible = false;
            // 
            // input43
            // 
            this.input43.BackColor = System.Drawing.Color.Transparent;
            this.input43.BorderVisible = true;
            this.input43.Caption = "אחוז משתנה";
            this.input43.CaptionLength = 14;
            this.input43.DataField = null;
            this.input43.FilePathFilter = null;
            this.input43.FilePathMultiselect = false;
            this.input43.FilePathTitle = null;
            this.input43.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input43.InputType = Input.InputTypes.Text;
            this.input43.Location = new System.Drawing.Point(1, 87);
            this.input43.Margin = new System.Windows.Forms.Padding(4);
            this.input43.Name = "input43";
            this.input43.ReadOnly = false;
            this.input43.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input43.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input43.SelectedKeyValueItem")));
            this.input43.ShowToolTipIcon = false;
            this.input43.Size = new System.Drawing.Size(400, 30);
            this.input43.TabIndex = 8;
            this.input43.TextLength = 20;
            this.input43.ToolTipText = null;
            this.input43.Value = "";
            this.input43.WaterMarkText = "";
            // 
            // input32
            // 
            this.input32.BackColor = System.Drawing.Color.Transparent;
            this.input32.BorderVisible = true;
            this.input32.Caption = "אחוז הצמדה";
            this.input32.CaptionLength = 14;
            this.input32.DataField = null;
            this.input32.FilePathFilter = null;
            this.input32.FilePathMultiselect = false;
            this.input32.FilePathTitle = null;
            this.input32.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input32.InputType = Input.InputTypes.Text;
            this.input32.Location = new System.Drawing.Point(1, 201);
            this.input32.Margin = new System.Windows.Forms.Padding(4);
            this.input32.Name = "input32";
            this.input32.ReadOnly = false;
            this.input32.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input32.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input32.SelectedKeyValueItem")));
            this.input32.ShowToolTipIcon = false;
            this.input32.Size = new System.Drawing.Size(400, 30);
            this.input32.TabIndex = 11;
            this.input32.TextLength = 20;
            this.input32.ToolTipText = null;
            this.input32.Value = "";
            this.input32.Visible = false;
            this.input32.WaterMarkText = "";
            // 
            // input34
            // 
            this.input34.BackColor = System.Drawing.Color.Transparent;
            this.input34.BorderVisible = true;
            this.input34.Caption = "% ריבית";
            this.input34.CaptionLength = 14;
            this.input34.DataField = null;
            this.input34.FilePathFilter = null;
            this.input34.FilePathMultiselect = false;
            this.input34.FilePathTitle = null;
            this.input34.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input34.InputType = Input.InputTypes.Text;
            this.input34.Location = new System.Drawing.Point(1, 10);
            this.input34.Margin = new System.Windows.Forms.Padding(4);
            this.input34.Name = "input34";
            this.input34.ReadOnly = false;
            this.input34.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input34.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input34.SelectedKeyValueItem")));
            this.input34.ShowToolTipIcon = false;
            this.input34.Size = new System.Drawing.Size(400, 30);
            this.input34.TabIndex = 6;
            this.input34.TextLength = 20;
            this.input34.ToolTipText = null;
            this.input34.Value = "";
            this.input34.Visible = false;
            this.input34.WaterMarkText = "";
            // 
            // input35
            // 
            this.input35.BackColor = System.Drawing.Color.Transparent;
            this.input35.BorderVisible = true;
            this.input35.Caption = "טבלת ריבית";
            this.input35.CaptionLength = 14;
            this.input35.DataField = null;
            this.input35.FilePathFilter = null;
            this.input35.FilePathMultiselect = false;
            this.input35.FilePathTitle = null;
            this.input35.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input35.InputType = Input.InputTypes.Text;
            this.input35.Location = new System.Drawing.Point(1, 49);
            this.input35.Margin = new System.Windows.Forms.Padding(4);
            this.input35.Name = "input35";
            this.input35.ReadOnly = false;
            this.input35.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input35.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input35.SelectedKeyValueItem")));
            this.input35.ShowToolTipIcon = false;
            this.input35.Size = new System.Drawing.Size(400, 30);
            this.input35.TabIndex = 7;
            this.input35.TextLength = 20;
            this.input35.ToolTipText = null;
            this.input35.Value = "";
            this.input35.WaterMarkText = "";
            // 
            // input36
            // 
            this.input36.BackColor = System.Drawing.Color.Transparent;
            this.input36.BorderVisible = true;
            this.input36.Caption = "מידי כמה חודשים";
            this.input36.CaptionLength = 14;
            this.input36.DataField = null;
            this.input36.FilePathFilter = null;
            this.input36.FilePathMultiselect = false;
            this.input36.FilePathTitle = null;
            this.input36.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input36.InputType = Input.InputTypes.Text;
            this.input36.Location = new System.Drawing.Point(1, 125);
            this.input36.Margin = new System.Windows.Forms.Padding(4);
            this.input36.Name = "input36";
            this.input36.ReadOnly = false;
            this.input36.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input36.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input36.SelectedKeyValueItem")));
            this.input36.ShowToolTipIcon = false;
            this.input36.Size = new System.Drawing.Size(400, 30);
            this.input36.TabIndex = 9;
            this.input36.TextLength = 20;
            this.input36.ToolTipText = null;
            this.input36.Value = "";
            this.input36.Visible = false;
            this.input36.WaterMarkText = "";
            // 
            // input31
            // 
            this.input31.BackColor = System.Drawing.Color.Transparent;
            this.input31.BorderVisible = true;
            this.input31.Caption = "צמוד למדד ";
            this.input31.CaptionLength = 14;
            this.input31.DataField = null;
            this.input31.FilePathFilter = null;
            this.input31.FilePathMultiselect = false;
            this.input31.FilePathTitle = null;
            this.input31.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input31.InputType = Input.InputTypes.Text;
            this.input31.Location = new System.Drawing.Point(1, 163);
            this.input31.Margin = new System.Windows.Forms.Padding(4);
            this.input31.Name = "input31";
            this.input31.ReadOnly = false;
            this.input31.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input31.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input31.SelectedKeyValueItem")));
            this.input31.ShowToolTipIcon = false;
            this.input31.Size = new System.Drawing.Size(400, 30);
            this.input31.TabIndex = 10;
            this.input31.TextLength = 20;
            this.input31.ToolTipText = null;
            this.input31.Value = "";
            this.input31.Visible = false;
            this.input31.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "בחר קרן חוב";
            this.input2.CaptionLength = 10;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = Input.InputTypes.Text;
            this.input2.Location = new System.Drawing.Point(430, 38);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(411, 30);
            this.input2.TabIndex = 71;
            this.input2.TextLength = 25;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.Visible = false;
            this.input2.WaterMarkText = "";
            this.input2.EventListChange += new Input.InputListChangeEventHandler(this.input2_EventListChange);
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "נימוקי הבקשה";
            this.input4.CaptionLength = 12;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.MultiLine;
            this.input4.Location = new System.Drawing.Point(25, 314);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(816, 61);
            this.input4.TabIndex = 78;
            this.input4.TextLength = 80;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "% ריבית בשבוע ראשון";
            this.input5.CaptionLength = 30;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.InputType = Input.InputTypes.Text;
            this.input5.Location = new System.Drawing.Point(431, 194);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(410, 30);
            this.input5.TabIndex = 79;
            this.input5.TextLength = 5;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.Visible = false;
            this.input5.WaterMarkText = "";
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "% ריבית לאחר שבוע ראשון";
            this.input6.CaptionLength = 30;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = null;
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.InputType = Input.InputTypes.Text;
            this.input6.Location = new System.Drawing.Point(431, 232);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(410, 30);
            this.input6.TabIndex = 80;
            this.input6.TextLength = 5;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.Visible = false;
            this.input6.WaterMarkText = "";
            // 
            // MotionCaseDebtorRenovation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input6);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input28);
            this.Controls.Add(this.input29);
            this.Controls.Add(this.input30);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Name = "MotionCaseDebtorRenovation";
            this.Size = new System.Drawing.Size(879, 392);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private Input input1;
        private Input input3;
        private Input input28;
        private Input input29;
        private Input input30;
        private System.Windows.Forms.Panel panel1;
        private Input input43;
        private Input input32;
        private Input input34;
        private Input input35;
        private Input input36;
        private Input input31;
        private Input input2;
        private Input input4;
        private Input input5;
        private Input input6;
    }
}
