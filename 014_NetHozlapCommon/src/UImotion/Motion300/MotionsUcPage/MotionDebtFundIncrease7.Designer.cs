namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    partial class MotionDebtFundIncrease7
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDebtFundIncrease7));
            this.input4 = new Input();
            this.input37 = new Input();
            this.input22 = new Input();
            this.panel1 = new System.Windows.Forms.Panel();
            this.input43 = new Input();
            this.input32 = new Input();
            this.input34 = new Input();
            this.input35 = new Input();
            this.input36 = new Input();
            this.input31 = new Input();
            this.input33 = new Input();
            this.input30 = new Input();
            this.input29 = new Input();
            this.input28 = new Input();
            this.input27 = new Input();
            this.input26 = new Input();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.input1 = new Input();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // input4
            // 
            this.input4.AutoSize = true;
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 13;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.MultiLine;
            this.input4.Location = new System.Drawing.Point(15, 345);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(816, 91);
            this.input4.TabIndex = 11;
            this.input4.TextLength = 61;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input37
            // 
            this.input37.BackColor = System.Drawing.Color.Transparent;
            this.input37.BorderVisible = true;
            this.input37.Caption = "מסי חשבון";
            this.input37.CaptionLength = 13;
            this.input37.DataField = null;
            this.input37.FilePathFilter = null;
            this.input37.FilePathMultiselect = false;
            this.input37.FilePathTitle = null;
            this.input37.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input37.InputType = Input.InputTypes.Text;
            this.input37.Location = new System.Drawing.Point(460, 269);
            this.input37.Margin = new System.Windows.Forms.Padding(4);
            this.input37.Name = "input37";
            this.input37.ReadOnly = false;
            this.input37.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input37.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input37.SelectedKeyValueItem")));
            this.input37.ShowToolTipIcon = false;
            this.input37.Size = new System.Drawing.Size(371, 30);
            this.input37.TabIndex = 8;
            this.input37.TextLength = 18;
            this.input37.ToolTipText = null;
            this.input37.Value = "";
            this.input37.WaterMarkText = "";
            // 
            // input22
            // 
            this.input22.BackColor = System.Drawing.Color.Transparent;
            this.input22.BorderVisible = true;
            this.input22.Caption = "מסי סניף";
            this.input22.CaptionLength = 13;
            this.input22.DataField = null;
            this.input22.FilePathFilter = null;
            this.input22.FilePathMultiselect = false;
            this.input22.FilePathTitle = null;
            this.input22.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input22.InputType = Input.InputTypes.Text;
            this.input22.Location = new System.Drawing.Point(460, 231);
            this.input22.Margin = new System.Windows.Forms.Padding(4);
            this.input22.Name = "input22";
            this.input22.ReadOnly = false;
            this.input22.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input22.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input22.SelectedKeyValueItem")));
            this.input22.ShowToolTipIcon = false;
            this.input22.Size = new System.Drawing.Size(371, 30);
            this.input22.TabIndex = 7;
            this.input22.TextLength = 18;
            this.input22.ToolTipText = null;
            this.input22.Value = "";
            this.input22.WaterMarkText = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input43);
            this.panel1.Controls.Add(this.input32);
            this.panel1.Controls.Add(this.input34);
            this.panel1.Controls.Add(this.input35);
            this.panel1.Controls.Add(this.input36);
            this.panel1.Controls.Add(this.input31);
            this.panel1.Location = new System.Drawing.Point(12, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 241);
            this.panel1.TabIndex = 69;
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
            this.input43.TabIndex = 14;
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
            this.input32.TabIndex = 17;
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
            this.input34.TabIndex = 12;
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
            this.input35.TabIndex = 13;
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
            this.input36.TabIndex = 15;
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
            this.input31.TabIndex = 16;
            this.input31.TextLength = 20;
            this.input31.ToolTipText = null;
            this.input31.Value = "";
            this.input31.Visible = false;
            this.input31.WaterMarkText = "";
            // 
            // input33
            // 
            this.input33.BackColor = System.Drawing.Color.Transparent;
            this.input33.BorderVisible = true;
            this.input33.Caption = "מסי בנק";
            this.input33.CaptionLength = 13;
            this.input33.DataField = null;
            this.input33.FilePathFilter = null;
            this.input33.FilePathMultiselect = false;
            this.input33.FilePathTitle = null;
            this.input33.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input33.InputType = Input.InputTypes.Text;
            this.input33.Location = new System.Drawing.Point(460, 193);
            this.input33.Margin = new System.Windows.Forms.Padding(4);
            this.input33.Name = "input33";
            this.input33.ReadOnly = false;
            this.input33.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input33.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input33.SelectedKeyValueItem")));
            this.input33.ShowToolTipIcon = false;
            this.input33.Size = new System.Drawing.Size(371, 30);
            this.input33.TabIndex = 6;
            this.input33.TextLength = 18;
            this.input33.ToolTipText = null;
            this.input33.Value = "";
            this.input33.WaterMarkText = "";
            // 
            // input30
            // 
            this.input30.BackColor = System.Drawing.Color.Transparent;
            this.input30.BorderVisible = true;
            this.input30.Caption = "כלל חישוב";
            this.input30.CaptionLength = 14;
            this.input30.DataField = null;
            this.input30.FilePathFilter = null;
            this.input30.FilePathMultiselect = false;
            this.input30.FilePathTitle = null;
            this.input30.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input30.InputType = Input.InputTypes.Text;
            this.input30.Location = new System.Drawing.Point(15, 42);
            this.input30.Margin = new System.Windows.Forms.Padding(4);
            this.input30.Name = "input30";
            this.input30.ReadOnly = false;
            this.input30.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input30.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input30.SelectedKeyValueItem")));
            this.input30.ShowToolTipIcon = false;
            this.input30.Size = new System.Drawing.Size(400, 30);
            this.input30.TabIndex = 10;
            this.input30.TextLength = 20;
            this.input30.ToolTipText = null;
            this.input30.Value = "";
            this.input30.WaterMarkText = "";
            this.input30.EventListChange += new Input.InputListChangeEventHandler(this.input30_EventListChange);
            // 
            // input29
            // 
            this.input29.BackColor = System.Drawing.Color.Transparent;
            this.input29.BorderVisible = true;
            this.input29.Caption = "מועד פרעון";
            this.input29.CaptionLength = 13;
            this.input29.DataField = null;
            this.input29.FilePathFilter = null;
            this.input29.FilePathMultiselect = false;
            this.input29.FilePathTitle = null;
            this.input29.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input29.InputType = Input.InputTypes.Text;
            this.input29.Location = new System.Drawing.Point(460, 118);
            this.input29.Margin = new System.Windows.Forms.Padding(4);
            this.input29.Name = "input29";
            this.input29.ReadOnly = false;
            this.input29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input29.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input29.SelectedKeyValueItem")));
            this.input29.ShowToolTipIcon = false;
            this.input29.Size = new System.Drawing.Size(371, 30);
            this.input29.TabIndex = 4;
            this.input29.TextLength = 18;
            this.input29.ToolTipText = null;
            this.input29.Value = "";
            this.input29.WaterMarkText = "";
            // 
            // input28
            // 
            this.input28.BackColor = System.Drawing.Color.Transparent;
            this.input28.BorderVisible = true;
            this.input28.Caption = "סכום";
            this.input28.CaptionLength = 13;
            this.input28.DataField = null;
            this.input28.FilePathFilter = null;
            this.input28.FilePathMultiselect = false;
            this.input28.FilePathTitle = null;
            this.input28.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input28.InputType = Input.InputTypes.Text;
            this.input28.Location = new System.Drawing.Point(460, 80);
            this.input28.Margin = new System.Windows.Forms.Padding(4);
            this.input28.Name = "input28";
            this.input28.ReadOnly = false;
            this.input28.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input28.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input28.SelectedKeyValueItem")));
            this.input28.ShowToolTipIcon = false;
            this.input28.Size = new System.Drawing.Size(371, 30);
            this.input28.TabIndex = 3;
            this.input28.TextLength = 18;
            this.input28.ToolTipText = null;
            this.input28.Value = "";
            this.input28.WaterMarkText = "";
            // 
            // input27
            // 
            this.input27.BackColor = System.Drawing.Color.Transparent;
            this.input27.BorderVisible = true;
            this.input27.Caption = "מספר שטר";
            this.input27.CaptionLength = 13;
            this.input27.DataField = null;
            this.input27.FilePathFilter = null;
            this.input27.FilePathMultiselect = false;
            this.input27.FilePathTitle = null;
            this.input27.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input27.InputType = Input.InputTypes.Text;
            this.input27.Location = new System.Drawing.Point(460, 42);
            this.input27.Margin = new System.Windows.Forms.Padding(4);
            this.input27.Name = "input27";
            this.input27.ReadOnly = false;
            this.input27.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input27.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input27.SelectedKeyValueItem")));
            this.input27.ShowToolTipIcon = false;
            this.input27.Size = new System.Drawing.Size(371, 30);
            this.input27.TabIndex = 2;
            this.input27.TextLength = 18;
            this.input27.ToolTipText = null;
            this.input27.Value = "";
            this.input27.WaterMarkText = "";
            // 
            // input26
            // 
            this.input26.BackColor = System.Drawing.Color.Transparent;
            this.input26.BorderVisible = true;
            this.input26.Caption = "בנק זר";
            this.input26.CaptionLength = 13;
            this.input26.DataField = null;
            this.input26.FilePathFilter = null;
            this.input26.FilePathMultiselect = false;
            this.input26.FilePathTitle = null;
            this.input26.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input26.InputType = Input.InputTypes.Text;
            this.input26.Location = new System.Drawing.Point(460, 156);
            this.input26.Margin = new System.Windows.Forms.Padding(4);
            this.input26.Name = "input26";
            this.input26.ReadOnly = false;
            this.input26.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input26.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input26.SelectedKeyValueItem")));
            this.input26.ShowToolTipIcon = false;
            this.input26.Size = new System.Drawing.Size(371, 30);
            this.input26.TabIndex = 5;
            this.input26.TextLength = 18;
            this.input26.ToolTipText = null;
            this.input26.Value = "";
            this.input26.WaterMarkText = "";
            this.input26.EventListChange += new Input.InputListChangeEventHandler(this.input26_EventListChange);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton3.Location = new System.Drawing.Point(618, 8);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton3.Size = new System.Drawing.Size(71, 27);
            this.radioButton3.TabIndex = 1;
            this.radioButton3.Text = "שטר";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton1.Location = new System.Drawing.Point(766, 11);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton1.Size = new System.Drawing.Size(65, 27);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "שיק";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "טבלת מדרוג";
            this.input1.CaptionLength = 13;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = Input.InputTypes.Text;
            this.input1.Location = new System.Drawing.Point(16, 309);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(815, 30);
            this.input1.TabIndex = 9;
            this.input1.TextLength = 63;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // MotionDebtFundIncrease7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.input37);
            this.Controls.Add(this.input22);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.input33);
            this.Controls.Add(this.input30);
            this.Controls.Add(this.input29);
            this.Controls.Add(this.input28);
            this.Controls.Add(this.input27);
            this.Controls.Add(this.input26);
            this.Controls.Add(this.input4);
            this.Name = "MotionDebtFundIncrease7";
            this.Size = new System.Drawing.Size(851, 441);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Input input4;
        private Input input37;
        private Input input22;
        private System.Windows.Forms.Panel panel1;
        private Input input43;
        private Input input32;
        private Input input34;
        private Input input35;
        private Input input36;
        private Input input31;
        private Input input33;
        private Input input30;
        private Input input29;
        private Input input28;
        private Input input27;
        private Input input26;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton1;
        private Input input1;
    }
}
