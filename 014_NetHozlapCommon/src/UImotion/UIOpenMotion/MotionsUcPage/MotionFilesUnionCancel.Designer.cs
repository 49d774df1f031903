namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionFilesUnionCancel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionFilesUnionCancel));
            this.inputSunCase = new Input();
            this.input4 = new Input();
            this.SuspendLayout();
            // 
            // inputSunCase
            // 
            this.inputSunCase.BackColor = System.Drawing.Color.Transparent;
            this.inputSunCase.BorderVisible = true;
            this.inputSunCase.Caption = "מספר תיק פרטני";
            this.inputSunCase.CaptionLength = 15;
            this.inputSunCase.DataField = null;
            this.inputSunCase.FilePathFilter = null;
            this.inputSunCase.FilePathMultiselect = false;
            this.inputSunCase.FilePathTitle = null;
            this.inputSunCase.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputSunCase.InputType = Input.InputTypes.Text;
            this.inputSunCase.Location = new System.Drawing.Point(281, 19);
            this.inputSunCase.Margin = new System.Windows.Forms.Padding(4);
            this.inputSunCase.Name = "inputSunCase";
            this.inputSunCase.ReadOnly = false;
            this.inputSunCase.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputSunCase.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputSunCase.SelectedKeyValueItem")));
            this.inputSunCase.ShowToolTipIcon = false;
            this.inputSunCase.Size = new System.Drawing.Size(509, 30);
            this.inputSunCase.TabIndex = 2;
            this.inputSunCase.TextLength = 30;
            this.inputSunCase.ToolTipText = null;
            this.inputSunCase.Value = "";
            this.inputSunCase.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "נימוקי הבקשה";
            this.input4.CaptionLength = 15;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.MultiLine;
            this.input4.Location = new System.Drawing.Point(4, 70);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(786, 61);
            this.input4.TabIndex = 3;
            this.input4.TextLength = 61;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // MotionFilesUnionCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input4);
            this.Controls.Add(this.inputSunCase);
            this.Name = "MotionFilesUnionCancel";
            this.Size = new System.Drawing.Size(810, 179);
            this.ResumeLayout(false);

        }

        #endregion

        private Input inputSunCase;
        private Input input4;
    }
}
