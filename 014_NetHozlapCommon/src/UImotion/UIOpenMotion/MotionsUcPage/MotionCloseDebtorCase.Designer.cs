namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionCloseDebtorCase : System.Windows.Forms.UserControl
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
              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionCloseDebtorCase));
              this.input1 = new NetHozlapCommon.Input();
              this.input2 = new NetHozlapCommon.Input();
              this.input3 = new NetHozlapCommon.Input();
              this.SuspendLayout();
              // 
              // input1
              // 
              this.input1.BackColor = System.Drawing.Color.Transparent;
              this.input1.BorderVisible = true;
              this.input1.Caption = "בחר סיבה לסגירה";
              this.input1.CaptionLength = 15;
              this.input1.DataField = null;
              this.input1.FilePathFilter = null;
              this.input1.FilePathMultiselect = false;
              this.input1.FilePathTitle = null;
              this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
              this.input1.InputType = NetHozlapCommon.Input.InputTypes.ItIsText;
              this.input1.Location = new System.Drawing.Point(16, 26);
              this.input1.Margin = new System.Windows.Forms.Padding(4);
              this.input1.Name = "input1";
              this.input1.ReadOnly = false;
              this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
              this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
              this.input1.ShowToolTipIcon = false;
              this.input1.Size = new System.Drawing.Size(677, 30);
              this.input1.TabIndex = 0;
              this.input1.TextLength = 47;
              this.input1.ToolTipText = null;
              this.input1.Value = "";
              this.input1.WaterMarkText = "";
              this.input1.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.input1_EventListChange);
              // 
              // input2
              // 
              this.input2.BackColor = System.Drawing.Color.Transparent;
              this.input2.BorderVisible = true;
              this.input2.Caption = "הערות";
              this.input2.CaptionLength = 15;
              this.input2.DataField = null;
              this.input2.FilePathFilter = null;
              this.input2.FilePathMultiselect = false;
              this.input2.FilePathTitle = "";
              this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
              this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
              this.input2.InputType = NetHozlapCommon.Input.InputTypes.ItInputIsLongString;
              this.input2.Location = new System.Drawing.Point(16, 109);
              this.input2.Margin = new System.Windows.Forms.Padding(4);
              this.input2.Name = "input2";
              this.input2.ReadOnly = false;
              this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
              this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
              this.input2.ShowToolTipIcon = false;
              this.input2.Size = new System.Drawing.Size(677, 71);
              this.input2.TabIndex = 1;
              this.input2.TextLength = 48;
              this.input2.ToolTipText = null;
              this.input2.Value = "";
              this.input2.WaterMarkText = "";
              // 
              // input3
              // 
              this.input3.BackColor = System.Drawing.Color.Transparent;
              this.input3.BorderVisible = true;
              this.input3.Caption = "פירוט סיבה";
              this.input3.CaptionLength = 15;
              this.input3.DataField = null;
              this.input3.FilePathFilter = null;
              this.input3.FilePathMultiselect = false;
              this.input3.FilePathTitle = null;
              this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
              this.input3.InputType = NetHozlapCommon.Input.InputTypes.ItIsText;
              this.input3.Location = new System.Drawing.Point(16, 64);
              this.input3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
              this.input3.Name = "input3";
              this.input3.ReadOnly = false;
              this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
              this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
              this.input3.ShowToolTipIcon = false;
              this.input3.Size = new System.Drawing.Size(677, 30);
              this.input3.TabIndex = 2;
              this.input3.Tag = "";
              this.input3.TextLength = 47;
              this.input3.ToolTipText = null;
              this.input3.Value = "";
              this.input3.Visible = false;
              this.input3.WaterMarkText = "";
              // 
              // MotionCloseDebtorCase
              // 
              this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
              this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
              this.Controls.Add(this.input3);
              this.Controls.Add(this.input2);
              this.Controls.Add(this.input1);
              this.Name = "MotionCloseDebtorCase";
              this.Size = new System.Drawing.Size(744, 196);
              this.ResumeLayout(false);
        }

        #endregion

        private Input input1;
        private Input input2;
        private Input input3;
    }
}
