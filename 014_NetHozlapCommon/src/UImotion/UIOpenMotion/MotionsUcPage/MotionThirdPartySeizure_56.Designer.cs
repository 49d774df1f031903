
namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionThirdPartySeizure_56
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionThirdPartySeizure_56));
            this.inputAssetType = new Input();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.input1 = new Input();
            this.panel1 = new System.Windows.Forms.Panel();
            this.input7 = new Input();
            this.input6 = new Input();
            this.input5 = new Input();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.inputInformala = new Input();
            this.input2 = new Input();
            this.input3 = new Input();
            this.input8 = new Input();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputAssetType
            // 
            this.inputAssetType.BackColor = System.Drawing.Color.Transparent;
            this.inputAssetType.BorderVisible = true;
            this.inputAssetType.Caption = "בחר נכס מהרשימה";
            this.inputAssetType.CaptionLength = 14;
            this.inputAssetType.DataField = null;
            this.inputAssetType.FilePathFilter = null;
            this.inputAssetType.FilePathMultiselect = false;
            this.inputAssetType.FilePathTitle = null;
            this.inputAssetType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputAssetType.InputType = Input.InputTypes.Text;
            this.inputAssetType.Location = new System.Drawing.Point(53, 22);
            this.inputAssetType.Margin = new System.Windows.Forms.Padding(4);
            this.inputAssetType.Name = "inputAssetType";
            this.inputAssetType.ReadOnly = false;
            this.inputAssetType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputAssetType.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputAssetType.SelectedKeyValueItem")));
            this.inputAssetType.ShowToolTipIcon = false;
            this.inputAssetType.Size = new System.Drawing.Size(400, 30);
            this.inputAssetType.TabIndex = 6;
            this.inputAssetType.TextLength = 20;
            this.inputAssetType.ToolTipText = null;
            this.inputAssetType.Value = "";
            this.inputAssetType.Visible = false;
            this.inputAssetType.WaterMarkText = "";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton2.Location = new System.Drawing.Point(648, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton2.Size = new System.Drawing.Size(85, 20);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.Text = "נכס בודד";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton1.Location = new System.Drawing.Point(787, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton1.Size = new System.Drawing.Size(92, 20);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "כל הנכסים";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "הערות";
            this.input1.CaptionLength = 13;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = Input.InputTypes.MultiLine;
            this.input1.Location = new System.Drawing.Point(44, 262);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(851, 85);
            this.input1.TabIndex = 26;
            this.input1.TextLength = 60;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input8);
            this.panel1.Controls.Add(this.input7);
            this.panel1.Controls.Add(this.input6);
            this.panel1.Controls.Add(this.input5);
            this.panel1.Controls.Add(this.radioButton3);
            this.panel1.Controls.Add(this.inputInformala);
            this.panel1.Controls.Add(this.input2);
            this.panel1.Controls.Add(this.input3);
            this.panel1.Location = new System.Drawing.Point(44, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(862, 196);
            this.panel1.TabIndex = 27;
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "תיאור הנכס";
            this.input7.CaptionLength = 14;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = "";
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input7.InputType = Input.InputTypes.Text;
            this.input7.Location = new System.Drawing.Point(9, 118);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(845, 30);
            this.input7.TabIndex = 32;
            this.input7.TextLength = 65;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "מיקוד";
            this.input6.CaptionLength = 15;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = null;
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.InputType = Input.InputTypes.Text;
            this.input6.Location = new System.Drawing.Point(9, 80);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(410, 30);
            this.input6.TabIndex = 31;
            this.input6.TextLength = 20;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "מספר";
            this.input5.CaptionLength = 15;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.InputType = Input.InputTypes.Text;
            this.input5.Location = new System.Drawing.Point(9, 42);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(410, 30);
            this.input5.TabIndex = 29;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton3.Location = new System.Drawing.Point(342, 11);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton3.Size = new System.Drawing.Size(77, 23);
            this.radioButton3.TabIndex = 30;
            this.radioButton3.Text = "שטחים";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // inputInformala
            // 
            this.inputInformala.BackColor = System.Drawing.Color.Transparent;
            this.inputInformala.BorderVisible = true;
            this.inputInformala.Caption = "יישוב";
            this.inputInformala.CaptionLength = 14;
            this.inputInformala.DataField = null;
            this.inputInformala.FilePathFilter = null;
            this.inputInformala.FilePathMultiselect = false;
            this.inputInformala.FilePathTitle = null;
            this.inputInformala.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputInformala.InputType = Input.InputTypes.Text;
            this.inputInformala.Location = new System.Drawing.Point(454, 80);
            this.inputInformala.Margin = new System.Windows.Forms.Padding(4);
            this.inputInformala.Name = "input4";
            this.inputInformala.ReadOnly = false;
            this.inputInformala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputInformala.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.inputInformala.ShowToolTipIcon = false;
            this.inputInformala.Size = new System.Drawing.Size(400, 30);
            this.inputInformala.TabIndex = 28;
            this.inputInformala.TextLength = 20;
            this.inputInformala.ToolTipText = null;
            this.inputInformala.Value = "";
            this.inputInformala.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "שם";
            this.input2.CaptionLength = 14;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = Input.InputTypes.Text;
            this.input2.Location = new System.Drawing.Point(454, 4);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(400, 30);
            this.input2.TabIndex = 26;
            this.input2.TextLength = 20;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "רחוב";
            this.input3.CaptionLength = 14;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = null;
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.InputType = Input.InputTypes.Text;
            this.input3.Location = new System.Drawing.Point(454, 42);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(400, 30);
            this.input3.TabIndex = 27;
            this.input3.TextLength = 20;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input8
            // 
            this.input8.BackColor = System.Drawing.Color.Transparent;
            this.input8.BorderVisible = true;
            this.input8.Caption = "תיאור הכתובת";
            this.input8.CaptionLength = 14;
            this.input8.DataField = null;
            this.input8.FilePathFilter = null;
            this.input8.FilePathMultiselect = false;
            this.input8.FilePathTitle = "";
            this.input8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input8.InputType = Input.InputTypes.Text;
            this.input8.Location = new System.Drawing.Point(9, 156);
            this.input8.Margin = new System.Windows.Forms.Padding(4);
            this.input8.Name = "input8";
            this.input8.ReadOnly = false;
            this.input8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input8.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input8.SelectedKeyValueItem")));
            this.input8.ShowToolTipIcon = false;
            this.input8.Size = new System.Drawing.Size(845, 30);
            this.input8.TabIndex = 33;
            this.input8.TextLength = 65;
            this.input8.ToolTipText = null;
            this.input8.Value = "";
            this.input8.WaterMarkText = "";
            // 
            // MotionThirdPartySeizure_56
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.inputAssetType);
            this.Name = "MotionThirdPartySeizure_56";
            this.Size = new System.Drawing.Size(921, 361);
            this.Tag = "MotionThirdPartySeizure_ExistEntity1";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Input inputAssetType;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private Input input1;
        private System.Windows.Forms.Panel panel1;
        private Input input7;
        private Input input6;
        private Input input5;
        private System.Windows.Forms.RadioButton radioButton3;
        private Input inputInformala;
        private Input input2;
        private Input input3;
        private Input input8;
    }
}
