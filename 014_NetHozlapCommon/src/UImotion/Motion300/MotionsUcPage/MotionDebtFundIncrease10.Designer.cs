namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    partial class MotionDebtFundIncrease10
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDebtFundIncrease10));
            this.input4 = new Input();
            this.input37 = new Input();
            this.input33 = new Input();
            this.input29 = new Input();
            this.input28 = new Input();
            this.input26 = new Input();
            this.input1 = new Input();
            this.input2 = new Input();
            this.input3 = new Input();
            this.input5 = new Input();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input6 = new Input();
            this.input7 = new Input();
            this.SuspendLayout();
            // 
            // input4
            // 
            this.input4.AutoSize = true;
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 14;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.MultiLine;
            this.input4.Location = new System.Drawing.Point(13, 238);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(816, 91);
            this.input4.TabIndex = 10;
            this.input4.TextLength = 61;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input37
            // 
            this.input37.BackColor = System.Drawing.Color.Transparent;
            this.input37.BorderVisible = true;
            this.input37.Caption = "עד ";
            this.input37.CaptionLength = 3;
            this.input37.DataField = null;
            this.input37.FilePathFilter = null;
            this.input37.FilePathMultiselect = false;
            this.input37.FilePathTitle = null;
            this.input37.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input37.InputType = Input.InputTypes.TextBox;
            this.input37.Location = new System.Drawing.Point(16, 49);
            this.input37.Margin = new System.Windows.Forms.Padding(4);
            this.input37.Name = "input37";
            this.input37.ReadOnly = false;
            this.input37.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input37.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input37.SelectedKeyValueItem")));
            this.input37.ShowToolTipIcon = false;
            this.input37.Size = new System.Drawing.Size(183, 30);
            this.input37.TabIndex = 11;
            this.input37.TextLength = 9;
            this.input37.ToolTipText = null;
            this.input37.Value = "";
            this.input37.Visible = false;
            this.input37.WaterMarkText = "";
            // 
            // input33
            // 
            this.input33.BackColor = System.Drawing.Color.Transparent;
            this.input33.BorderVisible = true;
            this.input33.Caption = "תוך X ימים";
            this.input33.CaptionLength = 15;
            this.input33.DataField = null;
            this.input33.FilePathFilter = null;
            this.input33.FilePathMultiselect = false;
            this.input33.FilePathTitle = null;
            this.input33.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input33.InputType = Input.InputTypes.TextBox;
            this.input33.Location = new System.Drawing.Point(440, 124);
            this.input33.Margin = new System.Windows.Forms.Padding(4);
            this.input33.Name = "input33";
            this.input33.ReadOnly = false;
            this.input33.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input33.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input33.SelectedKeyValueItem")));
            this.input33.ShowToolTipIcon = false;
            this.input33.Size = new System.Drawing.Size(391, 30);
            this.input33.TabIndex = 3;
            this.input33.TextLength = 18;
            this.input33.ToolTipText = null;
            this.input33.Value = "";
            this.input33.WaterMarkText = "";
            // 
            // input29
            // 
            this.input29.BackColor = System.Drawing.Color.Transparent;
            this.input29.BorderVisible = true;
            this.input29.Caption = "מועד תשלום";
            this.input29.CaptionLength = 15;
            this.input29.DataField = null;
            this.input29.FilePathFilter = null;
            this.input29.FilePathMultiselect = false;
            this.input29.FilePathTitle = null;
            this.input29.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input29.InputType = Input.InputTypes.TextBox;
            this.input29.Location = new System.Drawing.Point(440, 49);
            this.input29.Margin = new System.Windows.Forms.Padding(4);
            this.input29.Name = "input29";
            this.input29.ReadOnly = false;
            this.input29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input29.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input29.SelectedKeyValueItem")));
            this.input29.ShowToolTipIcon = false;
            this.input29.Size = new System.Drawing.Size(391, 30);
            this.input29.TabIndex = 1;
            this.input29.Tag = "";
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
            this.input28.CaptionLength = 15;
            this.input28.DataField = null;
            this.input28.FilePathFilter = null;
            this.input28.FilePathMultiselect = false;
            this.input28.FilePathTitle = null;
            this.input28.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input28.InputType = Input.InputTypes.TextBox;
            this.input28.Location = new System.Drawing.Point(440, 11);
            this.input28.Margin = new System.Windows.Forms.Padding(4);
            this.input28.Name = "input28";
            this.input28.ReadOnly = false;
            this.input28.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input28.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input28.SelectedKeyValueItem")));
            this.input28.ShowToolTipIcon = false;
            this.input28.Size = new System.Drawing.Size(391, 30);
            this.input28.TabIndex = 0;
            this.input28.Tag = "";
            this.input28.TextLength = 18;
            this.input28.ToolTipText = null;
            this.input28.Value = "";
            this.input28.WaterMarkText = "";
            // 
            // input26
            // 
            this.input26.BackColor = System.Drawing.Color.Transparent;
            this.input26.BorderVisible = true;
            this.input26.Caption = "תשלום כל X יום";
            this.input26.CaptionLength = 15;
            this.input26.DataField = null;
            this.input26.FilePathFilter = null;
            this.input26.FilePathMultiselect = false;
            this.input26.FilePathTitle = null;
            this.input26.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input26.InputType = Input.InputTypes.TextBox;
            this.input26.Location = new System.Drawing.Point(440, 86);
            this.input26.Margin = new System.Windows.Forms.Padding(4);
            this.input26.Name = "input26";
            this.input26.ReadOnly = false;
            this.input26.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input26.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input26.SelectedKeyValueItem")));
            this.input26.ShowToolTipIcon = false;
            this.input26.Size = new System.Drawing.Size(391, 30);
            this.input26.TabIndex = 2;
            this.input26.TextLength = 18;
            this.input26.ToolTipText = null;
            this.input26.Value = "";
            this.input26.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "מועד תשלום אחרון";
            this.input1.CaptionLength = 15;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = Input.InputTypes.TextBox;
            this.input1.Location = new System.Drawing.Point(440, 163);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(391, 30);
            this.input1.TabIndex = 4;
            this.input1.TextLength = 18;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "תאריך בסיס לחישוב חוב";
            this.input2.CaptionLength = 17;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = Input.InputTypes.TextBox;
            this.input2.Location = new System.Drawing.Point(21, 124);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(411, 30);
            this.input2.TabIndex = 7;
            this.input2.TextLength = 18;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "חישוב כל X חודשים";
            this.input3.CaptionLength = 17;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = null;
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.InputType = Input.InputTypes.TextBox;
            this.input3.Location = new System.Drawing.Point(21, 162);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(411, 30);
            this.input3.TabIndex = 8;
            this.input3.TextLength = 18;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "מתאריך";
            this.input5.CaptionLength = 7;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.InputType = Input.InputTypes.TextBox;
            this.input5.Location = new System.Drawing.Point(207, 49);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(223, 30);
            this.input5.TabIndex = 10;
            this.input5.TextLength = 9;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.Visible = false;
            this.input5.WaterMarkText = "";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(178, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(239, 27);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "האם חישוב חוב העבר";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "חישוב פיגורים לתאריך";
            this.input6.CaptionLength = 17;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = null;
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.InputType = Input.InputTypes.TextBox;
            this.input6.Location = new System.Drawing.Point(21, 87);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(411, 30);
            this.input6.TabIndex = 6;
            this.input6.TextLength = 18;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "טבלת מדרוג";
            this.input7.CaptionLength = 15;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = null;
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.InputType = Input.InputTypes.TextBox;
            this.input7.Location = new System.Drawing.Point(15, 200);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(816, 30);
            this.input7.TabIndex = 9;
            this.input7.TextLength = 61;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // MotionDebtFundIncrease10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input7);
            this.Controls.Add(this.input6);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input37);
            this.Controls.Add(this.input33);
            this.Controls.Add(this.input29);
            this.Controls.Add(this.input28);
            this.Controls.Add(this.input26);
            this.Controls.Add(this.input4);
            this.Name = "MotionDebtFundIncrease10";
            this.Size = new System.Drawing.Size(851, 336);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Input input4;
        private Input input37;
        private Input input33;
        private Input input29;
        private Input input28;
        private Input input26;
        private Input input1;
        private Input input2;
        private Input input3;
        private Input input5;
        private System.Windows.Forms.CheckBox checkBox1;
        private Input input6;
        private Input input7;
    }
}
