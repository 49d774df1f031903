namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    partial class MotionDebtFundIncrease6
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.input34 = new Input();
            this.input35 = new Input();
            this.input36 = new Input();
            this.input31 = new Input();
            this.input28 = new Input();
            this.input26 = new Input();
            this.input4 = new Input();
            this.input30 = new Input();
            this.input1 = new Input();
            this.input2 = new Input();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input34);
            this.panel1.Controls.Add(this.input35);
            this.panel1.Controls.Add(this.input36);
            this.panel1.Controls.Add(this.input31);
            this.panel1.Location = new System.Drawing.Point(30, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 156);
            this.panel1.TabIndex = 78;
            this.panel1.Visible = false;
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
            this.input34.InputType = Input.InputTypes.IsText;
            this.input34.Location = new System.Drawing.Point(1, 10);
            this.input34.Margin = new System.Windows.Forms.Padding(4);
            this.input34.Name = "input34";
            this.input34.ReadOnly = false;
            this.input34.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input34.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input34.ShowToolTipIcon = false;
            this.input34.Size = new System.Drawing.Size(400, 30);
            this.input34.TabIndex = 6;
            this.input34.TextLength = 20;
            this.input34.ToolTipText = null;
            this.input34.Value = "";
            this.input34.WaterMarkText = "";
            // 
            // input35
            // 
            this.input35.BackColor = System.Drawing.Color.Transparent;
            this.input35.BorderVisible = true;
            this.input35.Caption = "או טבלה";
            this.input35.CaptionLength = 14;
            this.input35.DataField = null;
            this.input35.FilePathFilter = null;
            this.input35.FilePathMultiselect = false;
            this.input35.FilePathTitle = null;
            this.input35.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input35.InputType = Input.InputTypes.IsText;
            this.input35.Location = new System.Drawing.Point(1, 49);
            this.input35.Margin = new System.Windows.Forms.Padding(4);
            this.input35.Name = "input35";
            this.input35.ReadOnly = false;
            this.input35.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input35.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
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
            this.input36.InputType = Input.InputTypes.IsText;
            this.input36.Location = new System.Drawing.Point(1, 87);
            this.input36.Margin = new System.Windows.Forms.Padding(4);
            this.input36.Name = "input36";
            this.input36.ReadOnly = false;
            this.input36.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input36.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input36.ShowToolTipIcon = false;
            this.input36.Size = new System.Drawing.Size(400, 30);
            this.input36.TabIndex = 8;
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
            this.input31.InputType = Input.InputTypes.IsText;
            this.input31.Location = new System.Drawing.Point(1, 124);
            this.input31.Margin = new System.Windows.Forms.Padding(4);
            this.input31.Name = "input31";
            this.input31.ReadOnly = false;
            this.input31.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input31.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input31.ShowToolTipIcon = false;
            this.input31.Size = new System.Drawing.Size(400, 30);
            this.input31.TabIndex = 9;
            this.input31.TextLength = 20;
            this.input31.ToolTipText = null;
            this.input31.Value = "";
            this.input31.WaterMarkText = "";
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
            this.input28.InputType = Input.InputTypes.IsText;
            this.input28.Location = new System.Drawing.Point(439, 13);
            this.input28.Margin = new System.Windows.Forms.Padding(4);
            this.input28.Name = "input28";
            this.input28.ReadOnly = false;
            this.input28.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input28.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input28.ShowToolTipIcon = false;
            this.input28.Size = new System.Drawing.Size(431, 30);
            this.input28.TabIndex = 1;
            this.input28.TextLength = 27;
            this.input28.ToolTipText = null;
            this.input28.Value = "";
            this.input28.WaterMarkText = "";
            // 
            // input26
            // 
            this.input26.BackColor = System.Drawing.Color.Transparent;
            this.input26.BorderVisible = true;
            this.input26.Caption = "מתאריך";
            this.input26.CaptionLength = 10;
            this.input26.DataField = null;
            this.input26.FilePathFilter = null;
            this.input26.FilePathMultiselect = false;
            this.input26.FilePathTitle = null;
            this.input26.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input26.InputType = Input.InputTypes.IsText;
            this.input26.Location = new System.Drawing.Point(440, 52);
            this.input26.Margin = new System.Windows.Forms.Padding(4);
            this.input26.Name = "input26";
            this.input26.ReadOnly = false;
            this.input26.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input26.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input26.ShowToolTipIcon = false;
            this.input26.Size = new System.Drawing.Size(431, 30);
            this.input26.TabIndex = 2;
            this.input26.TextLength = 27;
            this.input26.ToolTipText = null;
            this.input26.Value = "";
            this.input26.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.AutoSize = true;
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
            this.input4.InputType = Input.InputTypes.IsMultiLine;
            this.input4.Location = new System.Drawing.Point(54, 204);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(816, 91);
            this.input4.TabIndex = 5;
            this.input4.TextLength = 61;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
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
            this.input30.InputType = Input.InputTypes.IsText;
            this.input30.Location = new System.Drawing.Point(439, 90);
            this.input30.Margin = new System.Windows.Forms.Padding(4);
            this.input30.Name = "input30";
            this.input30.ReadOnly = false;
            this.input30.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input30.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input30.ShowToolTipIcon = false;
            this.input30.Size = new System.Drawing.Size(431, 30);
            this.input30.TabIndex = 3;
            this.input30.TextLength = 27;
            this.input30.ToolTipText = null;
            this.input30.Value = "";
            this.input30.WaterMarkText = "";
            this.input30.EventListChange += new Input.InputListChangeEventHandler(this.input30_EventListChange);
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "טבלת מדרוג";
            this.input1.CaptionLength = 10;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = Input.InputTypes.IsText;
            this.input1.Location = new System.Drawing.Point(54, 166);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(816, 30);
            this.input1.TabIndex = 4;
            this.input1.TextLength = 66;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "מועד פירעון";
            this.input2.CaptionLength = 10;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = Input.InputTypes.IsText;
            this.input2.Location = new System.Drawing.Point(439, 129);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = default(System.Collections.Generic.KeyValuePair<int, string>);
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(431, 30);
            this.input2.TabIndex = 79;
            this.input2.TextLength = 27;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // MotionDebtFundIncrease6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.input30);
            this.Controls.Add(this.input28);
            this.Controls.Add(this.input26);
            this.Name = "MotionDebtFundIncrease6";
            this.Size = new System.Drawing.Size(875, 304);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Input input34;
        private Input input35;
        private Input input36;
        private Input input31;
        private Input input28;
        private Input input26;
        private Input input4;
        private Input input30;
        private Input input1;
        private Input input2;
    }
}
