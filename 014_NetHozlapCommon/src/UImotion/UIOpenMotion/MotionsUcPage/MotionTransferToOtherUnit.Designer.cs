namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionTransferToOtherUnit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionTransferToOtherUnit));
            this.input37 = new Input();
            this.input4 = new Input();
            this.SuspendLayout();
            // 
            // input37
            // 
            this.input37.BackColor = System.Drawing.Color.Transparent;
            this.input37.BorderVisible = true;
            this.input37.Caption = "בחר לשכה להעברה";
            this.input37.CaptionLength = 17;
            this.input37.DataField = null;
            this.input37.FilePathFilter = null;
            this.input37.FilePathMultiselect = false;
            this.input37.FilePathTitle = null;
            this.input37.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input37.InputType = Input.InputTypes.TextBox;
            this.input37.Location = new System.Drawing.Point(296, 43);
            this.input37.Margin = new System.Windows.Forms.Padding(4);
            this.input37.Name = "input37";
            this.input37.ReadOnly = false;
            this.input37.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input37.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input37.SelectedKeyValueItem")));
            this.input37.ShowToolTipIcon = false;
            this.input37.Size = new System.Drawing.Size(529, 30);
            this.input37.TabIndex = 0;
            this.input37.TextLength = 30;
            this.input37.ToolTipText = null;
            this.input37.Value = "";
            this.input37.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 17;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.TextBox;
            this.input4.Location = new System.Drawing.Point(29, 81);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(796, 30);
            this.input4.TabIndex = 1;
            this.input4.TextLength = 57;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // MotionTransferToOtherUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input37);
            this.Name = "MotionTransferToOtherUnit";
            this.Size = new System.Drawing.Size(848, 227);
            this.ResumeLayout(false);
        }

        #endregion

        private Input input37;
        private Input input4;
    }
}
