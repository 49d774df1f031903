namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionDetailsRealEstateOfficialReceiver1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDetailsRealEstateOfficialReceiver1));
            this.listView = new System.Windows.Forms.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.input1 = new NetHozlapCommon.Input();
            this.label4 = new System.Windows.Forms.Label();
            this.input2 = new NetHozlapCommon.Input();
            this.input3 = new NetHozlapCommon.Input();
            this.input4 = new NetHozlapCommon.Input();
            this.link = new System.Windows.Forms.LinkLabel();
            this.input6 = new NetHozlapCommon.Input();
            this.input7 = new NetHozlapCommon.Input();
            this.input5 = new NetHozlapCommon.Input();
            this.input8 = new NetHozlapCommon.Input();
            this.input9 = new NetHozlapCommon.Input();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.input10 = new NetHozlapCommon.Input();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listView.Location = new System.Drawing.Point(13, 211);
            this.listView.Name = "listView";
            this.listView.RightToLeftLayout = true;
            this.listView.Size = new System.Drawing.Size(850, 103);
            this.listView.TabIndex = 70;
            this.listView.UseCompatibleStateImageBehavior = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button1.Location = new System.Drawing.Point(13, 320);
            this.button1.Name = "button1";
            this.button1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.button1.Size = new System.Drawing.Size(152, 30);
            this.button1.TabIndex = 69;
            this.button1.Text = "הסר מרשימה";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button2_Click);
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "גוש";
            this.input1.CaptionLength = 12;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input1.Location = new System.Drawing.Point(581, 136);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(282, 30);
            this.input1.TabIndex = 5;
            this.input1.TextLength = 10;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(628, 95);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(230, 19);
            this.label4.TabIndex = 80;
            this.label4.Text = "פרטי הנכסים - מערך נכסים :";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "חלקה";
            this.input2.CaptionLength = 13;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input2.Location = new System.Drawing.Point(281, 136);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(292, 30);
            this.input2.TabIndex = 6;
            this.input2.TextLength = 10;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "תת חלקה";
            this.input3.CaptionLength = 10;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input3.Location = new System.Drawing.Point(13, 136);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(243, 30);
            this.input3.TabIndex = 7;
            this.input3.TextLength = 8;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "חלק בנכס מונה";
            this.input4.CaptionLength = 12;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input4.Location = new System.Drawing.Point(581, 174);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(282, 30);
            this.input4.TabIndex = 8;
            this.input4.TextLength = 10;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // link
            // 
            this.link.AutoSize = true;
            this.link.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.link.Location = new System.Drawing.Point(10, 192);
            this.link.Name = "link";
            this.link.Size = new System.Drawing.Size(93, 16);
            this.link.TabIndex = 84;
            this.link.TabStop = true;
            this.link.Text = "הוסף לרשימה";
            this.link.Click += new System.EventHandler(this.link_Click);
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "חלק בנכס מכנה";
            this.input6.CaptionLength = 13;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = "";
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input6.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input6.Location = new System.Drawing.Point(281, 174);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(292, 30);
            this.input6.TabIndex = 9;
            this.input6.TextLength = 10;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "רחוב ובית";
            this.input7.CaptionLength = 12;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = "";
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input7.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input7.Location = new System.Drawing.Point(384, 14);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(479, 30);
            this.input7.TabIndex = 0;
            this.input7.TextLength = 30;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "יישוב";
            this.input5.CaptionLength = 10;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input5.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input5.Location = new System.Drawing.Point(13, 14);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(361, 30);
            this.input5.TabIndex = 2;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // input8
            // 
            this.input8.BackColor = System.Drawing.Color.Transparent;
            this.input8.BorderVisible = true;
            this.input8.Caption = "מיקוד";
            this.input8.CaptionLength = 10;
            this.input8.DataField = null;
            this.input8.FilePathFilter = null;
            this.input8.FilePathMultiselect = false;
            this.input8.FilePathTitle = "";
            this.input8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input8.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input8.Location = new System.Drawing.Point(15, 52);
            this.input8.Margin = new System.Windows.Forms.Padding(4);
            this.input8.Name = "input8";
            this.input8.ReadOnly = false;
            this.input8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input8.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input8.SelectedKeyValueItem")));
            this.input8.ShowToolTipIcon = false;
            this.input8.Size = new System.Drawing.Size(361, 30);
            this.input8.TabIndex = 3;
            this.input8.TextLength = 20;
            this.input8.ToolTipText = null;
            this.input8.Value = "";
            this.input8.WaterMarkText = "";
            // 
            // input9
            // 
            this.input9.BackColor = System.Drawing.Color.Transparent;
            this.input9.BorderVisible = true;
            this.input9.Caption = "תאור הכתובת";
            this.input9.CaptionLength = 12;
            this.input9.DataField = null;
            this.input9.FilePathFilter = null;
            this.input9.FilePathMultiselect = false;
            this.input9.FilePathTitle = "";
            this.input9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input9.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input9.Location = new System.Drawing.Point(384, 52);
            this.input9.Margin = new System.Windows.Forms.Padding(4);
            this.input9.Name = "input9";
            this.input9.ReadOnly = false;
            this.input9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input9.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input9.SelectedKeyValueItem")));
            this.input9.ShowToolTipIcon = false;
            this.input9.Size = new System.Drawing.Size(479, 30);
            this.input9.TabIndex = 1;
            this.input9.TextLength = 30;
            this.input9.ToolTipText = null;
            this.input9.Value = "";
            this.input9.WaterMarkText = "";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(15, 95);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(78, 23);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "שטחים";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox2.Location = new System.Drawing.Point(512, 364);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox2.Size = new System.Drawing.Size(214, 23);
            this.checkBox2.TabIndex = 11;
            this.checkBox2.Text = "מונה כונס נכסים על הנכס";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // input10
            // 
            this.input10.BackColor = System.Drawing.Color.Transparent;
            this.input10.BorderVisible = true;
            this.input10.Caption = "שעבוד נוסף";
            this.input10.CaptionLength = 10;
            this.input10.DataField = null;
            this.input10.FilePathFilter = null;
            this.input10.FilePathMultiselect = false;
            this.input10.FilePathTitle = "";
            this.input10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input10.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input10.Location = new System.Drawing.Point(15, 360);
            this.input10.Margin = new System.Windows.Forms.Padding(4);
            this.input10.Name = "input10";
            this.input10.ReadOnly = false;
            this.input10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input10.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input10.SelectedKeyValueItem")));
            this.input10.ShowToolTipIcon = false;
            this.input10.Size = new System.Drawing.Size(460, 30);
            this.input10.TabIndex = 12;
            this.input10.TextLength = 30;
            this.input10.ToolTipText = null;
            this.input10.Value = "";
            this.input10.WaterMarkText = "";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox3.Location = new System.Drawing.Point(742, 364);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(114, 23);
            this.checkBox3.TabIndex = 10;
            this.checkBox3.Text = "דירת מגורים";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // MotionDetailsRealEstateOfficialReceiver1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.input10);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.input9);
            this.Controls.Add(this.input8);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.input7);
            this.Controls.Add(this.input6);
            this.Controls.Add(this.link);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.button1);
            this.Name = "MotionDetailsRealEstateOfficialReceiver1";
            this.Size = new System.Drawing.Size(885, 410);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Button button1;
        private Input input1;
        private System.Windows.Forms.Label label4;
        private Input input2;
        private Input input3;
        private Input input4;
        private System.Windows.Forms.LinkLabel link;
        private Input input6;
        private Input input7;
        private Input input5;
        private Input input8;
        private Input input9;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private Input input10;
        private System.Windows.Forms.CheckBox checkBox3;
    }
}
