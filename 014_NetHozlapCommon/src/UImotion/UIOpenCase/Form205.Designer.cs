namespace NetHozlapCommon.UImotion.UIOpenCase
{
    partial class Form205
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form205));
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.input41 = new NetHozlapCommon.Input();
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
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.input42 = new NetHozlapCommon.Input();
            this.label11 = new System.Windows.Forms.Label();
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
            this.input39 = new NetHozlapCommon.Input();
            this.input19 = new NetHozlapCommon.Input();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.label8 = new System.Windows.Forms.Label();
            this.input37 = new NetHozlapCommon.Input();
            this.input22 = new NetHozlapCommon.Input();
            this.panel1 = new System.Windows.Forms.Panel();
            this.input43 = new NetHozlapCommon.Input();
            this.input32 = new NetHozlapCommon.Input();
            this.input34 = new NetHozlapCommon.Input();
            this.input35 = new NetHozlapCommon.Input();
            this.input36 = new NetHozlapCommon.Input();
            this.input31 = new NetHozlapCommon.Input();
            this.button4 = new System.Windows.Forms.Button();
            this.input33 = new NetHozlapCommon.Input();
            this.input30 = new NetHozlapCommon.Input();
            this.input29 = new NetHozlapCommon.Input();
            this.input28 = new NetHozlapCommon.Input();
            this.input27 = new NetHozlapCommon.Input();
            this.input26 = new NetHozlapCommon.Input();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input40 = new NetHozlapCommon.Input();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.richTextBox4 = new System.Windows.Forms.RichTextBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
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
            this.tabPage4.Controls.Add(this.linkLabel1);
            this.tabPage4.Controls.Add(this.input41);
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
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabel1.Location = new System.Drawing.Point(213, 95);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.linkLabel1.Size = new System.Drawing.Size(85, 19);
            this.linkLabel1.TabIndex = 33;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "אתר מיקוד";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // input41
            // 
            this.input41.BackColor = System.Drawing.Color.Transparent;
            this.input41.BorderVisible = true;
            this.input41.Caption = "סוג אזרח";
            this.input41.CaptionLength = 13;
            this.input41.DataField = null;
            this.input41.FilePathFilter = null;
            this.input41.FilePathMultiselect = false;
            this.input41.FilePathTitle = null;
            this.input41.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input41.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input41.Location = new System.Drawing.Point(509, 19);
            this.input41.Margin = new System.Windows.Forms.Padding(4);
            this.input41.Name = "input41";
            this.input41.ReadOnly = false;
            this.input41.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input41.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input41.SelectedKeyValueItem")));
            this.input41.ShowToolTipIcon = false;
            this.input41.Size = new System.Drawing.Size(390, 30);
            this.input41.TabIndex = 32;
            this.input41.TextLength = 20;
            this.input41.ToolTipText = null;
            this.input41.Value = "";
            this.input41.WaterMarkText = "";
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
            this.input9.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input8.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input7.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input6.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input6.Location = new System.Drawing.Point(47, 19);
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
            this.input5.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input4.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input3.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input2.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.tabPage5.Controls.Add(this.linkLabel2);
            this.tabPage5.Controls.Add(this.input42);
            this.tabPage5.Controls.Add(this.label11);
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
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabel2.Location = new System.Drawing.Point(215, 95);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.linkLabel2.Size = new System.Drawing.Size(85, 19);
            this.linkLabel2.TabIndex = 45;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "אתר מיקוד";
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // input42
            // 
            this.input42.BackColor = System.Drawing.Color.Transparent;
            this.input42.BorderVisible = true;
            this.input42.Caption = "סוג אזרח";
            this.input42.CaptionLength = 13;
            this.input42.DataField = null;
            this.input42.FilePathFilter = null;
            this.input42.FilePathMultiselect = false;
            this.input42.FilePathTitle = null;
            this.input42.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input42.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input42.Location = new System.Drawing.Point(509, 19);
            this.input42.Margin = new System.Windows.Forms.Padding(4);
            this.input42.Name = "input42";
            this.input42.ReadOnly = false;
            this.input42.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input42.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input42.SelectedKeyValueItem")));
            this.input42.ShowToolTipIcon = false;
            this.input42.Size = new System.Drawing.Size(390, 30);
            this.input42.TabIndex = 44;
            this.input42.TextLength = 20;
            this.input42.ToolTipText = null;
            this.input42.Value = "";
            this.input42.WaterMarkText = "";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label11.ForeColor = System.Drawing.Color.Brown;
            this.label11.Location = new System.Drawing.Point(49, 335);
            this.label11.Name = "label11";
            this.label11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label11.Size = new System.Drawing.Size(412, 138);
            this.label11.TabIndex = 43;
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
            this.input10.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input11.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input12.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input13.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input14.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input15.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input16.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input16.Location = new System.Drawing.Point(509, 172);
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
            this.input17.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input18.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.tabPage6.Controls.Add(this.input39);
            this.tabPage6.Controls.Add(this.input19);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(984, 667);
            this.tabPage6.TabIndex = 7;
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // input39
            // 
            this.input39.BackColor = System.Drawing.Color.Transparent;
            this.input39.BorderVisible = true;
            this.input39.Caption = "סוג שיק/שטר";
            this.input39.CaptionLength = 12;
            this.input39.DataField = null;
            this.input39.FilePathFilter = null;
            this.input39.FilePathMultiselect = false;
            this.input39.FilePathTitle = null;
            this.input39.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input39.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input39.Location = new System.Drawing.Point(498, 392);
            this.input39.Margin = new System.Windows.Forms.Padding(4);
            this.input39.Name = "input39";
            this.input39.ReadOnly = false;
            this.input39.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input39.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input39.SelectedKeyValueItem")));
            this.input39.ShowToolTipIcon = false;
            this.input39.Size = new System.Drawing.Size(331, 30);
            this.input39.TabIndex = 14;
            this.input39.TextLength = 15;
            this.input39.ToolTipText = null;
            this.input39.Value = "";
            this.input39.Visible = false;
            this.input39.WaterMarkText = "";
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
            this.input19.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input19.Location = new System.Drawing.Point(498, 430);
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
            this.input19.Visible = false;
            this.input19.WaterMarkText = "";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label12);
            this.tabPage7.Controls.Add(this.listView1);
            this.tabPage7.Controls.Add(this.label8);
            this.tabPage7.Controls.Add(this.input37);
            this.tabPage7.Controls.Add(this.input22);
            this.tabPage7.Controls.Add(this.panel1);
            this.tabPage7.Controls.Add(this.button4);
            this.tabPage7.Controls.Add(this.input33);
            this.tabPage7.Controls.Add(this.input30);
            this.tabPage7.Controls.Add(this.input29);
            this.tabPage7.Controls.Add(this.input28);
            this.tabPage7.Controls.Add(this.input27);
            this.tabPage7.Controls.Add(this.input26);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(984, 667);
            this.tabPage7.TabIndex = 8;
            this.tabPage7.Text = "קרנות ";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label12.ForeColor = System.Drawing.Color.Brown;
            this.label12.Location = new System.Drawing.Point(65, 386);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label12.Size = new System.Drawing.Size(404, 138);
            this.label12.TabIndex = 64;
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(65, 307);
            this.listView1.Name = "listView1";
            this.listView1.RightToLeftLayout = true;
            this.listView1.Size = new System.Drawing.Size(831, 76);
            this.listView1.TabIndex = 63;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.Visible = false;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label8.ForeColor = System.Drawing.Color.Brown;
            this.label8.Location = new System.Drawing.Point(500, 386);
            this.label8.Name = "label8";
            this.label8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label8.Size = new System.Drawing.Size(400, 138);
            this.label8.TabIndex = 62;
            // 
            // input37
            // 
            this.input37.BackColor = System.Drawing.Color.Transparent;
            this.input37.BorderVisible = true;
            this.input37.Caption = "מסי חשבון";
            this.input37.CaptionLength = 13;
            this.input37.DataField = null;
            this.input37.FilePathFilter = null;
            this.input37.FilePathMultiselect = false;
            this.input37.FilePathTitle = null;
            this.input37.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input37.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input37.Location = new System.Drawing.Point(525, 224);
            this.input37.Margin = new System.Windows.Forms.Padding(4);
            this.input37.Name = "input37";
            this.input37.ReadOnly = false;
            this.input37.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input37.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input37.SelectedKeyValueItem")));
            this.input37.ShowToolTipIcon = false;
            this.input37.Size = new System.Drawing.Size(371, 30);
            this.input37.TabIndex = 61;
            this.input37.TextLength = 18;
            this.input37.ToolTipText = null;
            this.input37.Value = "";
            this.input37.WaterMarkText = "";
            // 
            // input22
            // 
            this.input22.BackColor = System.Drawing.Color.Transparent;
            this.input22.BorderVisible = true;
            this.input22.Caption = "מסי סניף";
            this.input22.CaptionLength = 7;
            this.input22.DataField = null;
            this.input22.FilePathFilter = null;
            this.input22.FilePathMultiselect = false;
            this.input22.FilePathTitle = null;
            this.input22.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input22.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input22.Location = new System.Drawing.Point(525, 186);
            this.input22.Margin = new System.Windows.Forms.Padding(4);
            this.input22.Name = "input22";
            this.input22.ReadOnly = false;
            this.input22.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input22.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input22.SelectedKeyValueItem")));
            this.input22.ShowToolTipIcon = false;
            this.input22.Size = new System.Drawing.Size(183, 30);
            this.input22.TabIndex = 60;
            this.input22.TextLength = 5;
            this.input22.ToolTipText = null;
            this.input22.Value = "";
            this.input22.WaterMarkText = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input43);
            this.panel1.Controls.Add(this.input32);
            this.panel1.Controls.Add(this.input34);
            this.panel1.Controls.Add(this.input35);
            this.panel1.Controls.Add(this.input36);
            this.panel1.Controls.Add(this.input31);
            this.panel1.Location = new System.Drawing.Point(65, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 241);
            this.panel1.TabIndex = 59;
            this.panel1.Visible = false;
            // 
            // input43
            // 
            this.input43.BackColor = System.Drawing.Color.Transparent;
            this.input43.BorderVisible = true;
            this.input43.Caption = "אחוז משתנה";
            this.input43.CaptionLength = 14;
            this.input43.DataField = null;
            this.input43.FilePathFilter = null;
            this.input43.FilePathMultiselect = false;
            this.input43.FilePathTitle = null;
            this.input43.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input43.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input43.Location = new System.Drawing.Point(1, 87);
            this.input43.Margin = new System.Windows.Forms.Padding(4);
            this.input43.Name = "input43";
            this.input43.ReadOnly = false;
            this.input43.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input43.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input43.SelectedKeyValueItem")));
            this.input43.ShowToolTipIcon = false;
            this.input43.Size = new System.Drawing.Size(400, 30);
            this.input43.TabIndex = 30;
            this.input43.TextLength = 20;
            this.input43.ToolTipText = null;
            this.input43.Value = "";
            this.input43.WaterMarkText = "";
            // 
            // input32
            // 
            this.input32.BackColor = System.Drawing.Color.Transparent;
            this.input32.BorderVisible = true;
            this.input32.Caption = "אחוז הצמדה";
            this.input32.CaptionLength = 14;
            this.input32.DataField = null;
            this.input32.FilePathFilter = null;
            this.input32.FilePathMultiselect = false;
            this.input32.FilePathTitle = null;
            this.input32.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input32.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input32.Location = new System.Drawing.Point(1, 201);
            this.input32.Margin = new System.Windows.Forms.Padding(4);
            this.input32.Name = "input32";
            this.input32.ReadOnly = false;
            this.input32.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input32.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input32.SelectedKeyValueItem")));
            this.input32.ShowToolTipIcon = false;
            this.input32.Size = new System.Drawing.Size(400, 30);
            this.input32.TabIndex = 29;
            this.input32.TextLength = 20;
            this.input32.ToolTipText = null;
            this.input32.Value = "";
            this.input32.Visible = false;
            this.input32.WaterMarkText = "";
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
            this.input34.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input34.Visible = false;
            this.input34.WaterMarkText = "";
            // 
            // input35
            // 
            this.input35.BackColor = System.Drawing.Color.Transparent;
            this.input35.BorderVisible = true;
            this.input35.Caption = "טבלת ריבית";
            this.input35.CaptionLength = 14;
            this.input35.DataField = null;
            this.input35.FilePathFilter = null;
            this.input35.FilePathMultiselect = false;
            this.input35.FilePathTitle = null;
            this.input35.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input35.InputType = NetHozlapCommon.Input.InputTypes.Text;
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
            this.input36.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input36.Location = new System.Drawing.Point(1, 125);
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
            this.input31.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input31.Location = new System.Drawing.Point(1, 163);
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
            this.input31.Visible = false;
            this.input31.WaterMarkText = "";
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button4.Location = new System.Drawing.Point(525, 271);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(248, 30);
            this.button4.TabIndex = 57;
            this.button4.Text = "הוסף שטר נוסף";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.Add_DebtFund);
            // 
            // input33
            // 
            this.input33.BackColor = System.Drawing.Color.Transparent;
            this.input33.BorderVisible = true;
            this.input33.Caption = "מסי בנק";
            this.input33.CaptionLength = 7;
            this.input33.DataField = null;
            this.input33.FilePathFilter = null;
            this.input33.FilePathMultiselect = false;
            this.input33.FilePathTitle = null;
            this.input33.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input33.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input33.Location = new System.Drawing.Point(704, 186);
            this.input33.Margin = new System.Windows.Forms.Padding(4);
            this.input33.Name = "input33";
            this.input33.ReadOnly = false;
            this.input33.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input33.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input33.SelectedKeyValueItem")));
            this.input33.ShowToolTipIcon = false;
            this.input33.Size = new System.Drawing.Size(183, 30);
            this.input33.TabIndex = 56;
            this.input33.TextLength = 5;
            this.input33.ToolTipText = null;
            this.input33.Value = "";
            this.input33.WaterMarkText = "";
            this.input33.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.input33_EventListChange);
            // 
            // input30
            // 
            this.input30.BackColor = System.Drawing.Color.Transparent;
            this.input30.BorderVisible = true;
            this.input30.Caption = "כלל חישוב";
            this.input30.CaptionLength = 14;
            this.input30.DataField = null;
            this.input30.FilePathFilter = null;
            this.input30.FilePathMultiselect = false;
            this.input30.FilePathTitle = null;
            this.input30.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input30.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input30.Location = new System.Drawing.Point(68, 32);
            this.input30.Margin = new System.Windows.Forms.Padding(4);
            this.input30.Name = "input30";
            this.input30.ReadOnly = false;
            this.input30.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input30.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input30.SelectedKeyValueItem")));
            this.input30.ShowToolTipIcon = false;
            this.input30.Size = new System.Drawing.Size(400, 30);
            this.input30.TabIndex = 54;
            this.input30.TextLength = 20;
            this.input30.ToolTipText = null;
            this.input30.Value = "";
            this.input30.WaterMarkText = "";
            this.input30.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.input30_EventListChange);
            // 
            // input29
            // 
            this.input29.BackColor = System.Drawing.Color.Transparent;
            this.input29.BorderVisible = true;
            this.input29.Caption = "מועד פרעון";
            this.input29.CaptionLength = 13;
            this.input29.DataField = null;
            this.input29.FilePathFilter = null;
            this.input29.FilePathMultiselect = false;
            this.input29.FilePathTitle = null;
            this.input29.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input29.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input29.Location = new System.Drawing.Point(525, 110);
            this.input29.Margin = new System.Windows.Forms.Padding(4);
            this.input29.Name = "input29";
            this.input29.ReadOnly = false;
            this.input29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input29.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input29.SelectedKeyValueItem")));
            this.input29.ShowToolTipIcon = false;
            this.input29.Size = new System.Drawing.Size(371, 30);
            this.input29.TabIndex = 53;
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
            this.input28.CaptionLength = 13;
            this.input28.DataField = null;
            this.input28.FilePathFilter = null;
            this.input28.FilePathMultiselect = false;
            this.input28.FilePathTitle = null;
            this.input28.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input28.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input28.Location = new System.Drawing.Point(525, 72);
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
            // input27
            // 
            this.input27.BackColor = System.Drawing.Color.Transparent;
            this.input27.BorderVisible = true;
            this.input27.Caption = "מספר שטר";
            this.input27.CaptionLength = 13;
            this.input27.DataField = null;
            this.input27.FilePathFilter = null;
            this.input27.FilePathMultiselect = false;
            this.input27.FilePathTitle = null;
            this.input27.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input27.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input27.Location = new System.Drawing.Point(525, 34);
            this.input27.Margin = new System.Windows.Forms.Padding(4);
            this.input27.Name = "input27";
            this.input27.ReadOnly = false;
            this.input27.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input27.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input27.SelectedKeyValueItem")));
            this.input27.ShowToolTipIcon = false;
            this.input27.Size = new System.Drawing.Size(371, 30);
            this.input27.TabIndex = 51;
            this.input27.TextLength = 18;
            this.input27.ToolTipText = null;
            this.input27.Value = "";
            this.input27.WaterMarkText = "";
            // 
            // input26
            // 
            this.input26.BackColor = System.Drawing.Color.Transparent;
            this.input26.BorderVisible = true;
            this.input26.Caption = "בנק זר";
            this.input26.CaptionLength = 13;
            this.input26.DataField = null;
            this.input26.FilePathFilter = null;
            this.input26.FilePathMultiselect = false;
            this.input26.FilePathTitle = null;
            this.input26.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input26.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input26.Location = new System.Drawing.Point(525, 148);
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
            this.tabPage10.Controls.Add(this.checkBox1);
            this.tabPage10.Controls.Add(this.input40);
            this.tabPage10.Controls.Add(this.richTextBox2);
            this.tabPage10.Controls.Add(this.label2);
            this.tabPage10.Controls.Add(this.checkBox4);
            this.tabPage10.Controls.Add(this.checkBox3);
            this.tabPage10.Controls.Add(this.checkBox2);
            this.tabPage10.Controls.Add(this.richTextBox4);
            this.tabPage10.Controls.Add(this.richTextBox3);
            this.tabPage10.Controls.Add(this.label10);
            this.tabPage10.Controls.Add(this.label9);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(984, 667);
            this.tabPage10.TabIndex = 11;
            this.tabPage10.Text = "מידע נוסף לבקשה";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(696, 142);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(177, 23);
            this.checkBox1.TabIndex = 54;
            this.checkBox1.Text = "פטור מאגרה עפ\"י דין";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // input40
            // 
            this.input40.BackColor = System.Drawing.Color.Transparent;
            this.input40.BorderVisible = true;
            this.input40.Caption = "הסמכות לדון בהתנגדות היא של בימ\"ש";
            this.input40.CaptionLength = 30;
            this.input40.DataField = null;
            this.input40.FilePathFilter = null;
            this.input40.FilePathMultiselect = false;
            this.input40.FilePathTitle = null;
            this.input40.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input40.InputType = NetHozlapCommon.Input.InputTypes.Text;
            this.input40.Location = new System.Drawing.Point(119, 172);
            this.input40.Margin = new System.Windows.Forms.Padding(4);
            this.input40.Name = "input40";
            this.input40.ReadOnly = false;
            this.input40.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input40.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input40.SelectedKeyValueItem")));
            this.input40.ShowToolTipIcon = false;
            this.input40.Size = new System.Drawing.Size(766, 30);
            this.input40.TabIndex = 53;
            this.input40.TextLength = 41;
            this.input40.ToolTipText = null;
            this.input40.Value = "";
            this.input40.WaterMarkText = "";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(119, 249);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(762, 43);
            this.richTextBox2.TabIndex = 52;
            this.richTextBox2.Text = "";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(572, 216);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(304, 30);
            this.label2.TabIndex = 51;
            this.label2.Text = "הואיל ו";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox4.Location = new System.Drawing.Point(610, 113);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox4.Size = new System.Drawing.Size(263, 23);
            this.checkBox4.TabIndex = 50;
            this.checkBox4.Text = "לפתוח את התיק אם החייב מוגבל";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox3.Location = new System.Drawing.Point(750, 84);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(123, 23);
            this.checkBox3.TabIndex = 49;
            this.checkBox3.Text = "מסירה אישית";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox2.Location = new System.Drawing.Point(749, 55);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox2.Size = new System.Drawing.Size(124, 23);
            this.checkBox2.TabIndex = 48;
            this.checkBox2.Text = "מסלול מקוצר";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // richTextBox4
            // 
            this.richTextBox4.Location = new System.Drawing.Point(132, 592);
            this.richTextBox4.Name = "richTextBox4";
            this.richTextBox4.Size = new System.Drawing.Size(762, 45);
            this.richTextBox4.TabIndex = 25;
            this.richTextBox4.Text = "";
            this.richTextBox4.Visible = false;
            // 
            // richTextBox3
            // 
            this.richTextBox3.Location = new System.Drawing.Point(132, 513);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.Size = new System.Drawing.Size(762, 43);
            this.richTextBox3.TabIndex = 24;
            this.richTextBox3.Text = "";
            this.richTextBox3.Visible = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label10.Location = new System.Drawing.Point(543, 559);
            this.label10.Name = "label10";
            this.label10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label10.Size = new System.Drawing.Size(346, 30);
            this.label10.TabIndex = 23;
            this.label10.Text = "לא היה צורך במשלוח הודעות חילול הואיל ו";
            this.label10.Visible = false;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label9.Location = new System.Drawing.Point(585, 480);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label9.Size = new System.Drawing.Size(304, 30);
            this.label9.TabIndex = 22;
            this.label9.Text = "לא הייתה חובה להציל ו";
            this.label9.Visible = false;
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
            this.panel4.Size = new System.Drawing.Size(965, 217);
            this.panel4.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label7.ForeColor = System.Drawing.Color.Brown;
            this.label7.Location = new System.Drawing.Point(35, 20);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label7.Size = new System.Drawing.Size(882, 169);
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
            // Form205
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 693);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form205";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private Input input39;
        private Input input19;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private Input input9;
        private Input input8;
        private Input input7;
        private Input input6;
        private Input input5;
        private Input input4;
        private Input input3;
        private Input input2;
        private Input input1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        public System.Windows.Forms.Button btnSendPdf;
        public System.Windows.Forms.Button btnPrintPdf;
        public System.Windows.Forms.Button btnOpenEdit;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox listBox2;
        private Input input10;
        private Input input11;
        private Input input12;
        private Input input13;
        private Input input14;
        private Input input15;
        private Input input16;
        private Input input17;
        private Input input18;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label8;
        private Input input37;
        private Input input22;
        private Input input32;
        private Input input34;
        private Input input35;
        private Input input36;
        private Input input31;
        private System.Windows.Forms.Button button4;
        private Input input33;
        private Input input30;
        private Input input29;
        private Input input28;
        private Input input27;
        private Input input26;
        private System.Windows.Forms.RichTextBox richTextBox4;
        private System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox1;
        private Input input40;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Button button8;
        private Input input41;
        private Input input42;
        private Input input43;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
    }
}
