#region

using System.Windows.Forms;

#endregion

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form207 : Form
    {
        /// <summary>
        /// Builds all seven tabs, with layout suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form206));
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.input43 = new NetHozlapCommon.Input();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.input9 = new NetHozlapCommon.Input();
            this.input8 = new NetHozlapCommon.Input();
            this.input7 = new NetHozlapCommon.Input();
            this.input6 = new NetHozlapCommon.Input();
            this.input5 = new NetHozlapCommon.Input();
            this.input4 = new NetHozlapCommon.Input();
            this.input3 = new NetHozlapCommon.Input();
            this.input2 = new NetHozlapCommon.Input();
            this.input1 = new NetHozlapCommon.Input();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.input44 = new NetHozlapCommon.Input();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.input10 = new NetHozlapCommon.Input();
            this.input11 = new NetHozlapCommon.Input();
            this.input12 = new NetHozlapCommon.Input();
            this.input13 = new NetHozlapCommon.Input();
            this.input14 = new NetHozlapCommon.Input();
            this.input15 = new NetHozlapCommon.Input();
            this.input16 = new NetHozlapCommon.Input();
            this.input17 = new NetHozlapCommon.Input();
            this.input18 = new NetHozlapCommon.Input();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input19 = new NetHozlapCommon.Input();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.input39 = new NetHozlapCommon.Input();
            this.listView1 = new System.Windows.Forms.ListView();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.input34 = new NetHozlapCommon.Input();
            this.input35 = new NetHozlapCommon.Input();
            this.input36 = new NetHozlapCommon.Input();
            this.input31 = new NetHozlapCommon.Input();
            this.button4 = new System.Windows.Forms.Button();
            this.input30 = new NetHozlapCommon.Input();
            this.input28 = new NetHozlapCommon.Input();
            this.input26 = new NetHozlapCommon.Input();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.input42 = new NetHozlapCommon.Input();
            this.input33 = new NetHozlapCommon.Input();
            this.input32 = new NetHozlapCommon.Input();
            this.input27 = new NetHozlapCommon.Input();
            this.input22 = new NetHozlapCommon.Input();
            this.input29 = new NetHozlapCommon.Input();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSendPdf = new System.Windows.Forms.Button();
            this.btnPrintPdf = new System.Windows.Forms.Button();
            this.btnOpenEdit = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(73, 22);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(86, 17);
            this.checkBox10.TabIndex = 0;
            this.checkBox10.Text = "checkBox10";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(61, 60);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(86, 17);
            this.checkBox11.TabIndex = 1;
            this.checkBox11.Text = "checkBox11";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(54, 97);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(86, 17);
            this.checkBox12.TabIndex = 2;
            this.checkBox12.Text = "checkBox12";
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(992, 693);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.linkLabel2);
            this.tabPage4.Controls.Add(this.input43);
            this.tabPage4.Controls.Add(this.label1);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.button1);
            this.tabPage4.Controls.Add(this.listBox1);
            this.tabPage4.Controls.Add(this.input9);
            this.tabPage4.Controls.Add(this.input8);
            this.tabPage4.Controls.Add(this.input7);
            this.tabPage4.Controls.Add(this.input6);
            this.tabPage4.Controls.Add(this.input5);
            this.tabPage4.Controls.Add(this.input4);
            this.tabPage4.Controls.Add(this.input3);
            this.tabPage4.Controls.Add(this.input2);
            this.tabPage4.Controls.Add(this.input1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(984, 667);
            this.tabPage4.TabIndex = 5;
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabel2.Location = new System.Drawing.Point(213, 95);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.linkLabel2.Size = new System.Drawing.Size(85, 19);
            this.linkLabel2.TabIndex = 46;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "אתר מיקוד";
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // input43
            // 
            this.input43.BackColor = System.Drawing.Color.Transparent;
            this.input43.BorderVisible = true;
            this.input43.Caption = "סוג אזרח";
            this.input43.CaptionLength = 13;
            this.input43.DataField = null;
            this.input43.FilePathFilter = null;
            this.input43.FilePathMultiselect = false;
            this.input43.FilePathTitle = null;
            this.input43.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input43.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input43.Location = new System.Drawing.Point(509, 20);
            this.input43.Margin = new System.Windows.Forms.Padding(4);
            this.input43.Name = "input43";
            this.input43.ReadOnly = false;
            this.input43.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input43.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input43.SelectedKeyValueItem")));
            this.input43.ShowToolTipIcon = false;
            this.input43.Size = new System.Drawing.Size(390, 30);
            this.input43.TabIndex = 32;
            this.input43.TextLength = 20;
            this.input43.ToolTipText = null;
            this.input43.Value = "";
            this.input43.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.ForeColor = System.Drawing.Color.Brown;
            this.label1.Location = new System.Drawing.Point(47, 347);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(412, 138);
            this.label1.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.ForeColor = System.Drawing.Color.Brown;
            this.label3.Location = new System.Drawing.Point(465, 347);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(434, 138);
            this.label3.TabIndex = 29;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button1.Location = new System.Drawing.Point(47, 209);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(247, 30);
            this.button1.TabIndex = 28;
            this.button1.Text = "הוסף זוכה נוסף";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Add_Creditor);
            // 
            // listBox1
            // 
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 19;
            this.listBox1.Location = new System.Drawing.Point(47, 268);
            this.listBox1.Name = "listBox1";
            this.listBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(852, 76);
            this.listBox1.TabIndex = 27;
            this.listBox1.Visible = false;
            // 
            // input9
            // 
            this.input9.BackColor = System.Drawing.Color.Transparent;
            this.input9.BorderVisible = true;
            this.input9.Caption = "דואר אלקטרוני";
            this.input9.CaptionLength = 12;
            this.input9.DataField = null;
            this.input9.FilePathFilter = null;
            this.input9.FilePathMultiselect = false;
            this.input9.FilePathTitle = null;
            this.input9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input9.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input9.Location = new System.Drawing.Point(47, 133);
            this.input9.Margin = new System.Windows.Forms.Padding(4);
            this.input9.Name = "input9";
            this.input9.ReadOnly = false;
            this.input9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input9.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input9.SelectedKeyValueItem")));
            this.input9.ShowToolTipIcon = false;
            this.input9.Size = new System.Drawing.Size(380, 30);
            this.input9.TabIndex = 25;
            this.input9.TextLength = 20;
            this.input9.ToolTipText = null;
            this.input9.Value = "";
            this.input9.WaterMarkText = "";
            // 
            // input8
            // 
            this.input8.BackColor = System.Drawing.Color.Transparent;
            this.input8.BorderVisible = true;
            this.input8.Caption = "מספר טלפון";
            this.input8.CaptionLength = 12;
            this.input8.DataField = null;
            this.input8.FilePathFilter = null;
            this.input8.FilePathMultiselect = false;
            this.input8.FilePathTitle = null;
            this.input8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input8.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input8.Location = new System.Drawing.Point(47, 171);
            this.input8.Margin = new System.Windows.Forms.Padding(4);
            this.input8.Name = "input8";
            this.input8.ReadOnly = false;
            this.input8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input8.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input8.SelectedKeyValueItem")));
            this.input8.ShowToolTipIcon = false;
            this.input8.Size = new System.Drawing.Size(380, 30);
            this.input8.TabIndex = 24;
            this.input8.TextLength = 20;
            this.input8.ToolTipText = null;
            this.input8.Value = "";
            this.input8.WaterMarkText = "";
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "מיקוד";
            this.input7.CaptionLength = 12;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = null;
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input7.Location = new System.Drawing.Point(47, 57);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(380, 30);
            this.input7.TabIndex = 23;
            this.input7.TextLength = 20;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "ישוב";
            this.input6.CaptionLength = 12;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = null;
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input6.Location = new System.Drawing.Point(47, 20);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(380, 30);
            this.input6.TabIndex = 22;
            this.input6.TextLength = 20;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "רחוב ומספר בית";
            this.input5.CaptionLength = 13;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input5.Location = new System.Drawing.Point(509, 209);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(390, 30);
            this.input5.TabIndex = 21;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "מספר זיהוי";
            this.input4.CaptionLength = 13;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = null;
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input4.Location = new System.Drawing.Point(509, 133);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(390, 30);
            this.input4.TabIndex = 20;
            this.input4.TextLength = 20;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "סוג זיהוי";
            this.input3.CaptionLength = 13;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = null;
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input3.Location = new System.Drawing.Point(509, 171);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(390, 30);
            this.input3.TabIndex = 19;
            this.input3.TextLength = 20;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "שם משפחה";
            this.input2.CaptionLength = 13;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input2.Location = new System.Drawing.Point(509, 95);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(390, 30);
            this.input2.TabIndex = 18;
            this.input2.TextLength = 20;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "שם זוכה";
            this.input1.CaptionLength = 13;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input1.Location = new System.Drawing.Point(509, 57);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(390, 30);
            this.input1.TabIndex = 17;
            this.input1.TextLength = 20;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.linkLabel1);
            this.tabPage5.Controls.Add(this.input44);
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Controls.Add(this.label4);
            this.tabPage5.Controls.Add(this.button2);
            this.tabPage5.Controls.Add(this.listBox2);
            this.tabPage5.Controls.Add(this.input10);
            this.tabPage5.Controls.Add(this.input11);
            this.tabPage5.Controls.Add(this.input12);
            this.tabPage5.Controls.Add(this.input13);
            this.tabPage5.Controls.Add(this.input14);
            this.tabPage5.Controls.Add(this.input15);
            this.tabPage5.Controls.Add(this.input16);
            this.tabPage5.Controls.Add(this.input17);
            this.tabPage5.Controls.Add(this.input18);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(984, 667);
            this.tabPage5.TabIndex = 6;
            this.tabPage5.Text = "רשימת חייבים בתיק,ניתן להוסיף חייבים נוספים";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabel1.Location = new System.Drawing.Point(215, 95);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.linkLabel1.Size = new System.Drawing.Size(85, 19);
            this.linkLabel1.TabIndex = 46;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "אתר מיקוד";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // input44
            // 
            this.input44.BackColor = System.Drawing.Color.Transparent;
            this.input44.BorderVisible = true;
            this.input44.Caption = "סוג אזרח";
            this.input44.CaptionLength = 13;
            this.input44.DataField = null;
            this.input44.FilePathFilter = null;
            this.input44.FilePathMultiselect = false;
            this.input44.FilePathTitle = null;
            this.input44.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input44.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input44.Location = new System.Drawing.Point(509, 19);
            this.input44.Margin = new System.Windows.Forms.Padding(4);
            this.input44.Name = "input44";
            this.input44.ReadOnly = false;
            this.input44.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input44.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input44.SelectedKeyValueItem")));
            this.input44.ShowToolTipIcon = false;
            this.input44.Size = new System.Drawing.Size(390, 30);
            this.input44.TabIndex = 44;
            this.input44.TextLength = 20;
            this.input44.ToolTipText = null;
            this.input44.Value = "";
            this.input44.WaterMarkText = "";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label9.ForeColor = System.Drawing.Color.Brown;
            this.label9.Location = new System.Drawing.Point(49, 335);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label9.Size = new System.Drawing.Size(410, 138);
            this.label9.TabIndex = 43;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.ForeColor = System.Drawing.Color.Brown;
            this.label4.Location = new System.Drawing.Point(465, 335);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(434, 138);
            this.label4.TabIndex = 42;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button2.Location = new System.Drawing.Point(49, 209);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(247, 30);
            this.button2.TabIndex = 41;
            this.button2.Text = "הוסף חייב נוסף";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Add_Debtor);
            // 
            // listBox2
            // 
            this.listBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 19;
            this.listBox2.Location = new System.Drawing.Point(49, 256);
            this.listBox2.Name = "listBox2";
            this.listBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.listBox2.ScrollAlwaysVisible = true;
            this.listBox2.Size = new System.Drawing.Size(850, 76);
            this.listBox2.TabIndex = 40;
            this.listBox2.Visible = false;
            // 
            // input10
            // 
            this.input10.BackColor = System.Drawing.Color.Transparent;
            this.input10.BorderVisible = true;
            this.input10.Caption = "דואר אלקטרוני";
            this.input10.CaptionLength = 12;
            this.input10.DataField = null;
            this.input10.FilePathFilter = null;
            this.input10.FilePathMultiselect = false;
            this.input10.FilePathTitle = null;
            this.input10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input10.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input10.Location = new System.Drawing.Point(47, 133);
            this.input10.Margin = new System.Windows.Forms.Padding(4);
            this.input10.Name = "input10";
            this.input10.ReadOnly = false;
            this.input10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input10.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input10.SelectedKeyValueItem")));
            this.input10.ShowToolTipIcon = false;
            this.input10.Size = new System.Drawing.Size(380, 30);
            this.input10.TabIndex = 39;
            this.input10.TextLength = 20;
            this.input10.ToolTipText = null;
            this.input10.Value = "";
            this.input10.WaterMarkText = "";
            // 
            // input11
            // 
            this.input11.BackColor = System.Drawing.Color.Transparent;
            this.input11.BorderVisible = true;
            this.input11.Caption = "מספר טלפון";
            this.input11.CaptionLength = 12;
            this.input11.DataField = null;
            this.input11.FilePathFilter = null;
            this.input11.FilePathMultiselect = false;
            this.input11.FilePathTitle = null;
            this.input11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input11.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input11.Location = new System.Drawing.Point(49, 172);
            this.input11.Margin = new System.Windows.Forms.Padding(4);
            this.input11.Name = "input11";
            this.input11.ReadOnly = false;
            this.input11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input11.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input11.SelectedKeyValueItem")));
            this.input11.ShowToolTipIcon = false;
            this.input11.Size = new System.Drawing.Size(380, 30);
            this.input11.TabIndex = 38;
            this.input11.TextLength = 20;
            this.input11.ToolTipText = null;
            this.input11.Value = "";
            this.input11.WaterMarkText = "";
            // 
            // input12
            // 
            this.input12.BackColor = System.Drawing.Color.Transparent;
            this.input12.BorderVisible = true;
            this.input12.Caption = "מיקוד";
            this.input12.CaptionLength = 12;
            this.input12.DataField = null;
            this.input12.FilePathFilter = null;
            this.input12.FilePathMultiselect = false;
            this.input12.FilePathTitle = null;
            this.input12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input12.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input12.Location = new System.Drawing.Point(47, 57);
            this.input12.Margin = new System.Windows.Forms.Padding(4);
            this.input12.Name = "input12";
            this.input12.ReadOnly = false;
            this.input12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input12.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input12.SelectedKeyValueItem")));
            this.input12.ShowToolTipIcon = false;
            this.input12.Size = new System.Drawing.Size(380, 30);
            this.input12.TabIndex = 37;
            this.input12.TextLength = 20;
            this.input12.ToolTipText = null;
            this.input12.Value = "";
            this.input12.WaterMarkText = "";
            // 
            // input13
            // 
            this.input13.BackColor = System.Drawing.Color.Transparent;
            this.input13.BorderVisible = true;
            this.input13.Caption = "ישוב";
            this.input13.CaptionLength = 12;
            this.input13.DataField = null;
            this.input13.FilePathFilter = null;
            this.input13.FilePathMultiselect = false;
            this.input13.FilePathTitle = null;
            this.input13.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input13.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input13.Location = new System.Drawing.Point(47, 19);
            this.input13.Margin = new System.Windows.Forms.Padding(4);
            this.input13.Name = "input13";
            this.input13.ReadOnly = false;
            this.input13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input13.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input13.SelectedKeyValueItem")));
            this.input13.ShowToolTipIcon = false;
            this.input13.Size = new System.Drawing.Size(380, 30);
            this.input13.TabIndex = 36;
            this.input13.TextLength = 20;
            this.input13.ToolTipText = null;
            this.input13.Value = "";
            this.input13.WaterMarkText = "";
            // 
            // input14
            // 
            this.input14.BackColor = System.Drawing.Color.Transparent;
            this.input14.BorderVisible = true;
            this.input14.Caption = "רחוב ומספר בית";
            this.input14.CaptionLength = 13;
            this.input14.DataField = null;
            this.input14.FilePathFilter = null;
            this.input14.FilePathMultiselect = false;
            this.input14.FilePathTitle = null;
            this.input14.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input14.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input14.Location = new System.Drawing.Point(509, 209);
            this.input14.Margin = new System.Windows.Forms.Padding(4);
            this.input14.Name = "input14";
            this.input14.ReadOnly = false;
            this.input14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input14.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input14.SelectedKeyValueItem")));
            this.input14.ShowToolTipIcon = false;
            this.input14.Size = new System.Drawing.Size(390, 30);
            this.input14.TabIndex = 35;
            this.input14.TextLength = 20;
            this.input14.ToolTipText = null;
            this.input14.Value = "";
            this.input14.WaterMarkText = "";
            // 
            // input15
            // 
            this.input15.BackColor = System.Drawing.Color.Transparent;
            this.input15.BorderVisible = true;
            this.input15.Caption = "מספר זיהוי";
            this.input15.CaptionLength = 13;
            this.input15.DataField = null;
            this.input15.FilePathFilter = null;
            this.input15.FilePathMultiselect = false;
            this.input15.FilePathTitle = null;
            this.input15.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input15.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input15.Location = new System.Drawing.Point(509, 133);
            this.input15.Margin = new System.Windows.Forms.Padding(4);
            this.input15.Name = "input15";
            this.input15.ReadOnly = false;
            this.input15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input15.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input15.SelectedKeyValueItem")));
            this.input15.ShowToolTipIcon = false;
            this.input15.Size = new System.Drawing.Size(390, 30);
            this.input15.TabIndex = 34;
            this.input15.TextLength = 20;
            this.input15.ToolTipText = null;
            this.input15.Value = "";
            this.input15.WaterMarkText = "";
            // 
            // input16
            // 
            this.input16.BackColor = System.Drawing.Color.Transparent;
            this.input16.BorderVisible = true;
            this.input16.Caption = "סוג זיהוי";
            this.input16.CaptionLength = 13;
            this.input16.DataField = null;
            this.input16.FilePathFilter = null;
            this.input16.FilePathMultiselect = false;
            this.input16.FilePathTitle = null;
            this.input16.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input16.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input16.Location = new System.Drawing.Point(509, 171);
            this.input16.Margin = new System.Windows.Forms.Padding(4);
            this.input16.Name = "input16";
            this.input16.ReadOnly = false;
            this.input16.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input16.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input16.SelectedKeyValueItem")));
            this.input16.ShowToolTipIcon = false;
            this.input16.Size = new System.Drawing.Size(390, 30);
            this.input16.TabIndex = 33;
            this.input16.TextLength = 20;
            this.input16.ToolTipText = null;
            this.input16.Value = "";
            this.input16.WaterMarkText = "";
            // 
            // input17
            // 
            this.input17.BackColor = System.Drawing.Color.Transparent;
            this.input17.BorderVisible = true;
            this.input17.Caption = "שם משפחה";
            this.input17.CaptionLength = 13;
            this.input17.DataField = null;
            this.input17.FilePathFilter = null;
            this.input17.FilePathMultiselect = false;
            this.input17.FilePathTitle = null;
            this.input17.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input17.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input17.Location = new System.Drawing.Point(509, 95);
            this.input17.Margin = new System.Windows.Forms.Padding(4);
            this.input17.Name = "input17";
            this.input17.ReadOnly = false;
            this.input17.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input17.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input17.SelectedKeyValueItem")));
            this.input17.ShowToolTipIcon = false;
            this.input17.Size = new System.Drawing.Size(390, 30);
            this.input17.TabIndex = 32;
            this.input17.TextLength = 20;
            this.input17.ToolTipText = null;
            this.input17.Value = "";
            this.input17.WaterMarkText = "";
            // 
            // input18
            // 
            this.input18.BackColor = System.Drawing.Color.Transparent;
            this.input18.BorderVisible = true;
            this.input18.Caption = "שם חייב";
            this.input18.CaptionLength = 13;
            this.input18.DataField = null;
            this.input18.FilePathFilter = null;
            this.input18.FilePathMultiselect = false;
            this.input18.FilePathTitle = null;
            this.input18.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input18.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input18.Location = new System.Drawing.Point(509, 57);
            this.input18.Margin = new System.Windows.Forms.Padding(4);
            this.input18.Name = "input18";
            this.input18.ReadOnly = false;
            this.input18.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input18.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input18.SelectedKeyValueItem")));
            this.input18.ShowToolTipIcon = false;
            this.input18.Size = new System.Drawing.Size(390, 30);
            this.input18.TabIndex = 31;
            this.input18.TextLength = 20;
            this.input18.ToolTipText = null;
            this.input18.Value = "";
            this.input18.WaterMarkText = "";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.checkBox4);
            this.tabPage6.Controls.Add(this.checkBox3);
            this.tabPage6.Controls.Add(this.checkBox2);
            this.tabPage6.Controls.Add(this.checkBox1);
            this.tabPage6.Controls.Add(this.input19);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(984, 667);
            this.tabPage6.TabIndex = 7;
            this.tabPage6.Text = "מידע נוסף לבקשה";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox4.Location = new System.Drawing.Point(528, 168);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox4.Size = new System.Drawing.Size(263, 23);
            this.checkBox4.TabIndex = 48;
            this.checkBox4.Text = "לפתוח את התיק אם החייב מוגבל";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox3.Location = new System.Drawing.Point(668, 110);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(123, 23);
            this.checkBox3.TabIndex = 47;
            this.checkBox3.Text = "מסירה אישית";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox2.Location = new System.Drawing.Point(667, 81);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox2.Size = new System.Drawing.Size(124, 23);
            this.checkBox2.TabIndex = 46;
            this.checkBox2.Text = "מסלול מקוצר";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(614, 139);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(177, 23);
            this.checkBox1.TabIndex = 45;
            this.checkBox1.Text = "פטור מאגרה עפ\"י דין";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // input19
            // 
            this.input19.BackColor = System.Drawing.Color.Transparent;
            this.input19.BorderVisible = true;
            this.input19.Caption = "תאריך בקשה";
            this.input19.CaptionLength = 12;
            this.input19.DataField = null;
            this.input19.FilePathFilter = null;
            this.input19.FilePathMultiselect = false;
            this.input19.FilePathTitle = null;
            this.input19.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input19.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input19.Location = new System.Drawing.Point(74, 74);
            this.input19.Margin = new System.Windows.Forms.Padding(4);
            this.input19.Name = "input19";
            this.input19.ReadOnly = false;
            this.input19.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input19.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input19.SelectedKeyValueItem")));
            this.input19.ShowToolTipIcon = false;
            this.input19.Size = new System.Drawing.Size(331, 30);
            this.input19.TabIndex = 8;
            this.input19.TextLength = 15;
            this.input19.ToolTipText = null;
            this.input19.Value = "";
            this.input19.WaterMarkText = "";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label10);
            this.tabPage7.Controls.Add(this.input39);
            this.tabPage7.Controls.Add(this.listView1);
            this.tabPage7.Controls.Add(this.label8);
            this.tabPage7.Controls.Add(this.panel1);
            this.tabPage7.Controls.Add(this.button4);
            this.tabPage7.Controls.Add(this.input30);
            this.tabPage7.Controls.Add(this.input28);
            this.tabPage7.Controls.Add(this.input26);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(984, 667);
            this.tabPage7.TabIndex = 8;
            this.tabPage7.Text = "קרנות ";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label10.ForeColor = System.Drawing.Color.Brown;
            this.label10.Location = new System.Drawing.Point(66, 320);
            this.label10.Name = "label10";
            this.label10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label10.Size = new System.Drawing.Size(413, 151);
            this.label10.TabIndex = 65;
            // 
            // input39
            // 
            this.input39.BackColor = System.Drawing.Color.Transparent;
            this.input39.BorderVisible = true;
            this.input39.Caption = "סוג קרן";
            this.input39.CaptionLength = 13;
            this.input39.DataField = null;
            this.input39.FilePathFilter = null;
            this.input39.FilePathMultiselect = false;
            this.input39.FilePathTitle = null;
            this.input39.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input39.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input39.Location = new System.Drawing.Point(525, 31);
            this.input39.Margin = new System.Windows.Forms.Padding(4);
            this.input39.Name = "input39";
            this.input39.ReadOnly = false;
            this.input39.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input39.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input39.SelectedKeyValueItem")));
            this.input39.ShowToolTipIcon = false;
            this.input39.Size = new System.Drawing.Size(371, 30);
            this.input39.TabIndex = 64;
            this.input39.TextLength = 18;
            this.input39.ToolTipText = null;
            this.input39.Value = "";
            this.input39.WaterMarkText = "";
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(65, 217);
            this.listView1.Name = "listView1";
            this.listView1.RightToLeftLayout = true;
            this.listView1.Size = new System.Drawing.Size(831, 100);
            this.listView1.TabIndex = 63;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.Visible = false;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label8.ForeColor = System.Drawing.Color.Brown;
            this.label8.Location = new System.Drawing.Point(501, 320);
            this.label8.Name = "label8";
            this.label8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label8.Size = new System.Drawing.Size(399, 151);
            this.label8.TabIndex = 62;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input34);
            this.panel1.Controls.Add(this.input35);
            this.panel1.Controls.Add(this.input36);
            this.panel1.Controls.Add(this.input31);
            this.panel1.Location = new System.Drawing.Point(65, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 156);
            this.panel1.TabIndex = 59;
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
            this.input34.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input34.Location = new System.Drawing.Point(1, 10);
            this.input34.Margin = new System.Windows.Forms.Padding(4);
            this.input34.Name = "input34";
            this.input34.ReadOnly = false;
            this.input34.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input34.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input34.SelectedKeyValueItem")));
            this.input34.ShowToolTipIcon = false;
            this.input34.Size = new System.Drawing.Size(400, 30);
            this.input34.TabIndex = 26;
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
            this.input35.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input35.Location = new System.Drawing.Point(1, 49);
            this.input35.Margin = new System.Windows.Forms.Padding(4);
            this.input35.Name = "input35";
            this.input35.ReadOnly = false;
            this.input35.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input35.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input35.SelectedKeyValueItem")));
            this.input35.ShowToolTipIcon = false;
            this.input35.Size = new System.Drawing.Size(400, 30);
            this.input35.TabIndex = 27;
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
            this.input36.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input36.Location = new System.Drawing.Point(1, 86);
            this.input36.Margin = new System.Windows.Forms.Padding(4);
            this.input36.Name = "input36";
            this.input36.ReadOnly = false;
            this.input36.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input36.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input36.SelectedKeyValueItem")));
            this.input36.ShowToolTipIcon = false;
            this.input36.Size = new System.Drawing.Size(400, 30);
            this.input36.TabIndex = 28;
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
            this.input31.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input31.Location = new System.Drawing.Point(1, 124);
            this.input31.Margin = new System.Windows.Forms.Padding(4);
            this.input31.Name = "input31";
            this.input31.ReadOnly = false;
            this.input31.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input31.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input31.SelectedKeyValueItem")));
            this.input31.ShowToolTipIcon = false;
            this.input31.Size = new System.Drawing.Size(400, 30);
            this.input31.TabIndex = 23;
            this.input31.TextLength = 20;
            this.input31.ToolTipText = null;
            this.input31.Value = "";
            this.input31.WaterMarkText = "";
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button4.Location = new System.Drawing.Point(66, 181);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(248, 30);
            this.button4.TabIndex = 57;
            this.button4.Text = "הוסף חוב נוסף";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.Add_DebtFund);
            // 
            // input30
            // 
            this.input30.BackColor = System.Drawing.Color.Transparent;
            this.input30.BorderVisible = true;
            this.input30.Caption = "כלל חישוב";
            this.input30.CaptionLength = 13;
            this.input30.DataField = null;
            this.input30.FilePathFilter = null;
            this.input30.FilePathMultiselect = false;
            this.input30.FilePathTitle = null;
            this.input30.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input30.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input30.Location = new System.Drawing.Point(525, 145);
            this.input30.Margin = new System.Windows.Forms.Padding(4);
            this.input30.Name = "input30";
            this.input30.ReadOnly = false;
            this.input30.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input30.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input30.SelectedKeyValueItem")));
            this.input30.ShowToolTipIcon = false;
            this.input30.Size = new System.Drawing.Size(371, 30);
            this.input30.TabIndex = 54;
            this.input30.TextLength = 18;
            this.input30.ToolTipText = null;
            this.input30.Value = "";
            this.input30.WaterMarkText = "";
            this.input30.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.input30_EventListChange);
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
            this.input28.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input28.Location = new System.Drawing.Point(525, 69);
            this.input28.Margin = new System.Windows.Forms.Padding(4);
            this.input28.Name = "input28";
            this.input28.ReadOnly = false;
            this.input28.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input28.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input28.SelectedKeyValueItem")));
            this.input28.ShowToolTipIcon = false;
            this.input28.Size = new System.Drawing.Size(371, 30);
            this.input28.TabIndex = 52;
            this.input28.TextLength = 18;
            this.input28.ToolTipText = null;
            this.input28.Value = "";
            this.input28.WaterMarkText = "";
            // 
            // input26
            // 
            this.input26.BackColor = System.Drawing.Color.Transparent;
            this.input26.BorderVisible = true;
            this.input26.Caption = "מתאריך";
            this.input26.CaptionLength = 13;
            this.input26.DataField = null;
            this.input26.FilePathFilter = null;
            this.input26.FilePathMultiselect = false;
            this.input26.FilePathTitle = null;
            this.input26.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input26.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input26.Location = new System.Drawing.Point(525, 107);
            this.input26.Margin = new System.Windows.Forms.Padding(4);
            this.input26.Name = "input26";
            this.input26.ReadOnly = false;
            this.input26.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input26.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input26.SelectedKeyValueItem")));
            this.input26.ShowToolTipIcon = false;
            this.input26.Size = new System.Drawing.Size(371, 30);
            this.input26.TabIndex = 50;
            this.input26.TextLength = 18;
            this.input26.ToolTipText = null;
            this.input26.Value = "";
            this.input26.WaterMarkText = "";
            // 
            // tabPage9
            // 
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(984, 667);
            this.tabPage9.TabIndex = 10;
            this.tabPage9.Text = "מסמכים";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.checkBox7);
            this.tabPage10.Controls.Add(this.checkBox6);
            this.tabPage10.Controls.Add(this.checkBox5);
            this.tabPage10.Controls.Add(this.label2);
            this.tabPage10.Controls.Add(this.input42);
            this.tabPage10.Controls.Add(this.input33);
            this.tabPage10.Controls.Add(this.input32);
            this.tabPage10.Controls.Add(this.input27);
            this.tabPage10.Controls.Add(this.input22);
            this.tabPage10.Controls.Add(this.input29);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(984, 667);
            this.tabPage10.TabIndex = 11;
            this.tabPage10.Text = "פרטי העילה לביצוע";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox7.Location = new System.Drawing.Point(690, 191);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox7.Size = new System.Drawing.Size(200, 23);
            this.checkBox7.TabIndex = 68;
            this.checkBox7.Text = "ניתן עיקול זמני בביהמ\"ש";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox6.Location = new System.Drawing.Point(627, 162);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox6.Size = new System.Drawing.Size(263, 23);
            this.checkBox6.TabIndex = 67;
            this.checkBox6.Text = "מאושר מועד מוקדם לביצוע בס\"ד";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox5.Location = new System.Drawing.Point(682, 133);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox5.Size = new System.Drawing.Size(208, 23);
            this.checkBox5.TabIndex = 66;
            this.checkBox5.Text = "ניתן פטור מאגרה בבימ\"ש";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.ForeColor = System.Drawing.Color.Brown;
            this.label2.Location = new System.Drawing.Point(460, 217);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(434, 190);
            this.label2.TabIndex = 65;
            // 
            // input42
            // 
            this.input42.BackColor = System.Drawing.Color.Transparent;
            this.input42.BorderVisible = true;
            this.input42.Caption = "מועד המצאה לחייב";
            this.input42.CaptionLength = 16;
            this.input42.DataField = null;
            this.input42.FilePathFilter = null;
            this.input42.FilePathMultiselect = false;
            this.input42.FilePathTitle = null;
            this.input42.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input42.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input42.Location = new System.Drawing.Point(492, 88);
            this.input42.Margin = new System.Windows.Forms.Padding(4);
            this.input42.Name = "input42";
            this.input42.ReadOnly = false;
            this.input42.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input42.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input42.SelectedKeyValueItem")));
            this.input42.ShowToolTipIcon = false;
            this.input42.Size = new System.Drawing.Size(411, 30);
            this.input42.TabIndex = 64;
            this.input42.TextLength = 19;
            this.input42.ToolTipText = null;
            this.input42.Value = "";
            this.input42.WaterMarkText = "";
            // 
            // input33
            // 
            this.input33.BackColor = System.Drawing.Color.Transparent;
            this.input33.BorderVisible = true;
            this.input33.Caption = "תאריך פס\"ד/החלטה";
            this.input33.CaptionLength = 16;
            this.input33.DataField = "";
            this.input33.FilePathFilter = null;
            this.input33.FilePathMultiselect = false;
            this.input33.FilePathTitle = null;
            this.input33.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input33.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input33.Location = new System.Drawing.Point(492, 50);
            this.input33.Margin = new System.Windows.Forms.Padding(4);
            this.input33.Name = "input33";
            this.input33.ReadOnly = false;
            this.input33.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input33.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input33.SelectedKeyValueItem")));
            this.input33.ShowToolTipIcon = false;
            this.input33.Size = new System.Drawing.Size(411, 30);
            this.input33.TabIndex = 60;
            this.input33.TextLength = 19;
            this.input33.ToolTipText = null;
            this.input33.Value = "";
            this.input33.WaterMarkText = "";
            // 
            // input32
            // 
            this.input32.BackColor = System.Drawing.Color.Transparent;
            this.input32.BorderVisible = true;
            this.input32.Caption = "סוג תיק";
            this.input32.CaptionLength = 16;
            this.input32.DataField = null;
            this.input32.FilePathFilter = null;
            this.input32.FilePathMultiselect = false;
            this.input32.FilePathTitle = null;
            this.input32.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input32.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input32.Location = new System.Drawing.Point(63, 126);
            this.input32.Margin = new System.Windows.Forms.Padding(4);
            this.input32.Name = "input32";
            this.input32.ReadOnly = false;
            this.input32.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input32.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input32.SelectedKeyValueItem")));
            this.input32.ShowToolTipIcon = false;
            this.input32.Size = new System.Drawing.Size(411, 30);
            this.input32.TabIndex = 59;
            this.input32.TextLength = 19;
            this.input32.ToolTipText = null;
            this.input32.Value = "";
            this.input32.Visible = false;
            this.input32.WaterMarkText = "";
            // 
            // input27
            // 
            this.input27.BackColor = System.Drawing.Color.Transparent;
            this.input27.BorderVisible = true;
            this.input27.Caption = "מספר תיק";
            this.input27.CaptionLength = 16;
            this.input27.DataField = null;
            this.input27.FilePathFilter = null;
            this.input27.FilePathMultiselect = false;
            this.input27.FilePathTitle = null;
            this.input27.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input27.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input27.Location = new System.Drawing.Point(63, 164);
            this.input27.Margin = new System.Windows.Forms.Padding(4);
            this.input27.Name = "input27";
            this.input27.ReadOnly = false;
            this.input27.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input27.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input27.SelectedKeyValueItem")));
            this.input27.ShowToolTipIcon = false;
            this.input27.Size = new System.Drawing.Size(411, 30);
            this.input27.TabIndex = 58;
            this.input27.TextLength = 19;
            this.input27.ToolTipText = null;
            this.input27.Value = "";
            this.input27.Visible = false;
            this.input27.WaterMarkText = "";
            // 
            // input22
            // 
            this.input22.BackColor = System.Drawing.Color.Transparent;
            this.input22.BorderVisible = true;
            this.input22.Caption = "בית משפט";
            this.input22.CaptionLength = 16;
            this.input22.DataField = null;
            this.input22.FilePathFilter = null;
            this.input22.FilePathMultiselect = false;
            this.input22.FilePathTitle = null;
            this.input22.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input22.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input22.Location = new System.Drawing.Point(63, 88);
            this.input22.Margin = new System.Windows.Forms.Padding(4);
            this.input22.Name = "input22";
            this.input22.ReadOnly = false;
            this.input22.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input22.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input22.SelectedKeyValueItem")));
            this.input22.ShowToolTipIcon = false;
            this.input22.Size = new System.Drawing.Size(411, 30);
            this.input22.TabIndex = 57;
            this.input22.TextLength = 19;
            this.input22.ToolTipText = null;
            this.input22.Value = "";
            this.input22.Visible = false;
            this.input22.WaterMarkText = "";
            // 
            // input29
            // 
            this.input29.BackColor = System.Drawing.Color.Transparent;
            this.input29.BorderVisible = true;
            this.input29.Caption = "סוג תיק";
            this.input29.CaptionLength = 16;
            this.input29.DataField = null;
            this.input29.FilePathFilter = null;
            this.input29.FilePathMultiselect = false;
            this.input29.FilePathTitle = null;
            this.input29.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input29.InputType = NetHozlapCommon.Input.InputTypes.Mandatory;
            this.input29.Location = new System.Drawing.Point(63, 50);
            this.input29.Margin = new System.Windows.Forms.Padding(4);
            this.input29.Name = "input29";
            this.input29.ReadOnly = false;
            this.input29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input29.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input29.SelectedKeyValueItem")));
            this.input29.ShowToolTipIcon = false;
            this.input29.Size = new System.Drawing.Size(411, 30);
            this.input29.TabIndex = 56;
            this.input29.TextLength = 19;
            this.input29.ToolTipText = null;
            this.input29.Value = "";
            this.input29.WaterMarkText = "";
            this.input29.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.input29_EventListChange);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.flowLayoutPanel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(984, 667);
            this.tabPage1.TabIndex = 12;
            this.tabPage1.Text = "מסך בחירה";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnSendPdf);
            this.flowLayoutPanel2.Controls.Add(this.btnPrintPdf);
            this.flowLayoutPanel2.Controls.Add(this.btnOpenEdit);
            this.flowLayoutPanel2.Controls.Add(this.panel4);
            this.flowLayoutPanel2.Controls.Add(this.button8);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(978, 661);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // btnSendPdf
            // 
            this.btnSendPdf.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSendPdf.BackgroundImage = global::NetHozlapCommon.Properties.Resources.imgMotionSend;
            this.btnSendPdf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSendPdf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPdf.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnSendPdf.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSendPdf.ImageKey = "(none)";
            this.btnSendPdf.Location = new System.Drawing.Point(4, 4);
            this.btnSendPdf.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendPdf.Name = "btnSendPdf";
            this.btnSendPdf.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnSendPdf.Size = new System.Drawing.Size(316, 194);
            this.btnSendPdf.TabIndex = 1;
            this.btnSendPdf.Text = "שלח בתקשורת כלים שלובים";
            this.btnSendPdf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSendPdf.UseVisualStyleBackColor = false;
            this.btnSendPdf.Click += new System.EventHandler(this.btnSendPdf_Click);
            // 
            // btnPrintPdf
            // 
            this.btnPrintPdf.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrintPdf.BackgroundImage = global::NetHozlapCommon.Properties.Resources.imgMotionSendAndPrint;
            this.btnPrintPdf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintPdf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPdf.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnPrintPdf.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrintPdf.ImageKey = "(none)";
            this.btnPrintPdf.Location = new System.Drawing.Point(328, 4);
            this.btnPrintPdf.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrintPdf.Name = "btnPrintPdf";
            this.btnPrintPdf.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnPrintPdf.Size = new System.Drawing.Size(316, 194);
            this.btnPrintPdf.TabIndex = 3;
            this.btnPrintPdf.Text = "שלח בתקשורת והדפס העתק";
            this.btnPrintPdf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrintPdf.UseVisualStyleBackColor = false;
            this.btnPrintPdf.Click += new System.EventHandler(this.btnSendAndPrintPdf_Click);
            // 
            // btnOpenEdit
            // 
            this.btnOpenEdit.BackgroundImage = global::NetHozlapCommon.Properties.Resources.imgMotionOpenView;
            this.btnOpenEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOpenEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenEdit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnOpenEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenEdit.ImageKey = "(none)";
            this.btnOpenEdit.Location = new System.Drawing.Point(652, 4);
            this.btnOpenEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenEdit.Name = "btnOpenEdit";
            this.btnOpenEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnOpenEdit.Size = new System.Drawing.Size(316, 194);
            this.btnOpenEdit.TabIndex = 2;
            this.btnOpenEdit.Text = "פתח טופס להגשה ידנית";
            this.btnOpenEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenEdit.UseVisualStyleBackColor = true;
            this.btnOpenEdit.Click += new System.EventHandler(this.btnOpenEdit_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label7);
            this.panel4.Location = new System.Drawing.Point(3, 205);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(969, 217);
            this.panel4.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label7.ForeColor = System.Drawing.Color.Brown;
            this.label7.Location = new System.Drawing.Point(35, 20);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label7.Size = new System.Drawing.Size(894, 169);
            this.label7.TabIndex = 13;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // button8
            // 
            this.button8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button8.Location = new System.Drawing.Point(3, 428);
            this.button8.Name = "button8";
            this.button8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.button8.Size = new System.Drawing.Size(216, 30);
            this.button8.TabIndex = 15;
            this.button8.Text = "שמור";
            this.button8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Visible = false;
            // 
            // Form206
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 693);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form206";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
