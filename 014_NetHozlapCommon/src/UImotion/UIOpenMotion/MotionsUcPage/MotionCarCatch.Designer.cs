namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionCarCatch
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionCarCatch));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input4 = new NetHozlapCommon.Input();
            this.input2 = new NetHozlapCommon.Input();
            this.input1 = new NetHozlapCommon.Input();
            this.input3 = new NetHozlapCommon.Input();
            this.input9 = new NetHozlapCommon.Input();
            this.input8 = new NetHozlapCommon.Input();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(631, 233);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(139, 23);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "ציוד מכני הנדסי";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות נוספות";
            this.input4.CaptionLength = 15;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = NetHozlapCommon.Input.InputTypes.TextArea;
            this.input4.Location = new System.Drawing.Point(95, 154);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(677, 72);
            this.input4.TabIndex = 4;
            this.input4.TextLength = 48;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "תאור רכב/צמ\"ד";
            this.input2.CaptionLength = 15;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input2.Location = new System.Drawing.Point(94, 263);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(677, 30);
            this.input2.TabIndex = 6;
            this.input2.TextLength = 47;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.Visible = false;
            this.input2.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "מספר רכב";
            this.input1.CaptionLength = 15;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input1.Location = new System.Drawing.Point(361, 116);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(410, 30);
            this.input1.TabIndex = 3;
            this.input1.TextLength = 20;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "מספר הליך מקדים";
            this.input3.CaptionLength = 15;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = null;
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input3.Location = new System.Drawing.Point(361, 78);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(410, 30);
            this.input3.TabIndex = 2;
            this.input3.TextLength = 20;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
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
            this.input9.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input9.Location = new System.Drawing.Point(94, 37);
            this.input9.Margin = new System.Windows.Forms.Padding(4);
            this.input9.Name = "input9";
            this.input9.ReadOnly = false;
            this.input9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input9.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input9.SelectedKeyValueItem")));
            this.input9.ShowToolTipIcon = false;
            this.input9.Size = new System.Drawing.Size(677, 30);
            this.input9.TabIndex = 1;
            this.input9.Tag = "";
            this.input9.TextLength = 47;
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
            this.input8.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input8.Location = new System.Drawing.Point(94, 0);
            this.input8.Margin = new System.Windows.Forms.Padding(4);
            this.input8.Name = "input8";
            this.input8.ReadOnly = false;
            this.input8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input8.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input8.SelectedKeyValueItem")));
            this.input8.ShowToolTipIcon = false;
            this.input8.Size = new System.Drawing.Size(677, 30);
            this.input8.TabIndex = 0;
            this.input8.Tag = "";
            this.input8.TextLength = 47;
            this.input8.ToolTipText = null;
            this.input8.Value = "";
            this.input8.WaterMarkText = "";
            // 
            // MotionCarCatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input9);
            this.Controls.Add(this.input8);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Name = "MotionCarCatch";
            this.Size = new System.Drawing.Size(845, 317);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox checkBox1;
        private Input input4;
        private Input input2;
        private Input input1;
        private Input input3;
        private Input input9;
        private Input input8;

    }
}
