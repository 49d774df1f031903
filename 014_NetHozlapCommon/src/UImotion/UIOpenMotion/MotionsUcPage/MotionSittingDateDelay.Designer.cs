namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionSittingDateDelay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionSittingDateDelay));
            this.input3 = new NetHozlapCommon.Input();
            this.input1 = new NetHozlapCommon.Input();
            this.input5 = new NetHozlapCommon.Input();
            this.input2 = new NetHozlapCommon.Input();
            this.SuspendLayout();
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "מועד הדיון";
            this.input3.CaptionLength = 12;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input3.Location = new System.Drawing.Point(430, 66);
            this.input3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(380, 30);
            this.input3.TabIndex = 1;
            this.input3.TextLength = 20;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "נימוקי הבקשה";
            this.input1.CaptionLength = 12;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.MultiLineText;
            this.input1.Location = new System.Drawing.Point(34, 142);
            this.input1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(776, 144);
            this.input1.TabIndex = 3;
            this.input1.TextLength = 60;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "בחר דיון";
            this.input5.CaptionLength = 12;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input5.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input5.Location = new System.Drawing.Point(34, 28);
            this.input5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(776, 30);
            this.input5.TabIndex = 0;
            this.input5.TextLength = 60;
            this.input5.ToolTipText = "";
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            this.input5.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.input5_EventListChange);
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "שעה";
            this.input2.CaptionLength = 12;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input2.Location = new System.Drawing.Point(430, 104);
            this.input2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(380, 30);
            this.input2.TabIndex = 2;
            this.input2.TextLength = 20;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // MotionSittingDateDelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input3);
            this.Name = "MotionSittingDateDelay";
            this.Size = new System.Drawing.Size(880, 338);
            this.ResumeLayout(false);

        }

        #endregion

        private Input input3;
        private Input input1;
        private Input input5;
        private Input input2;
    }
}
