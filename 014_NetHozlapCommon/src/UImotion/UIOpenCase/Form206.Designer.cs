using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model;
using NetHozlapCommon.Properties;
using NetHozlapCommon.Service;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form206 : Form
    {
        /// <summary>
        /// Builds the tabs with layout suspended, resuming each container once at the end;
        /// SelectedKeyValueItem values load from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Form206));
            checkBox10 = (CheckBox)new CheckBox();
            checkBox11 = (CheckBox)new CheckBox();
            checkBox12 = (CheckBox)new CheckBox();
            tabControl1 = new TabControl();
            tabPage4 = (TabPage)new TabPage();
            linkLabel2 = (LinkLabel)new LinkLabel();
            input43 = new Input();
            label1 = new Label();
            label3 = new Label();
            button1 = new Button();
            listBox1 = new ListBox();
            input9 = new Input();
            input8 = new Input();
            input7 = new Input();
            input6 = new Input();
            input5 = new Input();
            input4 = new Input();
            input3 = new Input();
            input2 = new Input();
            input1 = new Input();
            tabPage5 = new TabPage();
            linkLabel1 = (LinkLabel)new LinkLabel();
            input44 = new Input();

            label9 = new Label();
            label4 = new Label();
            button2 = new Button();
            listBox2 = new ListBox();
            input10 = new Input();
            input11 = new Input();
            input12 = new Input();
            input13 = new Input();
            input14 = new Input();
            input15 = new Input();
            input16 = new Input();
            input17 = new Input();
            input18 = new Input();
            tabPage6 = (TabPage)new TabPage();
            checkBox4 = (CheckBox)new CheckBox();
            checkBox3 = (CheckBox)new CheckBox();
            checkBox2 = (CheckBox)new CheckBox();
            checkBox1 = (CheckBox)new CheckBox();
            input19 = new Input();
            tabPage7 = (TabPage)new TabPage();
            label10 = new Label();

            input39 = new Input();
            listView1 = new ListView();
            label8 = new Label();
            panel1 = new Panel();
            input34 = new Input();
            input35 = new Input();
            input36 = new Input();
            input31 = new Input();
            button4 = new Button();
            input30 = new Input();
            input28 = new Input();
            input26 = new Input();
            tabPage9 = (TabPage)new TabPage();
            tabPage10 = (TabPage)new TabPage();
            checkBox7 = (CheckBox)new CheckBox();
            checkBox6 = (CheckBox)new CheckBox();
            checkBox5 = (CheckBox)new CheckBox();
            label2 = new Label();
            input42 = new Input();
            input33 = new Input();
            input32 = new Input();
            input27 = new Input();
            input22 = new Input();
            input29 = new Input();
            tabPage1 = (TabPage)new TabPage();
            flowLayoutPanel2 = new FlowLayoutPanel();
            btnSendPdf = (Button)new Button();
            btnPrintPdf = (Button)new Button();
            btnOpenEdit = (Button)new Button();
            panel4 = new Panel();
            label7 = new Label();
            button8 = (Button)new Button();
            tabControl1.SuspendLayout();
            tabPage4.SuspendLayout();
            tabPage5.SuspendLayout();
            tabPage6.SuspendLayout();
            tabPage7.SuspendLayout();
            panel1.SuspendLayout();
            tabPage10.SuspendLayout();
            tabPage1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            checkBox10.AutoSize = true;
            checkBox10.Location = new Point(73, 22);
            checkBox10.Name = "checkBox10";
            checkBox10.Size = new Size(86, 17);
            checkBox10.TabIndex = 0;
            checkBox10.Text = "checkBox10";
            checkBox10.UseVisualStyleBackColor = true;
            checkBox11.AutoSize = true;
            checkBox11.Location = new Point(61, 60);
            checkBox11.Name = "checkBox11";
            checkBox11.Size = new Size(86, 17);
            checkBox11.TabIndex = 1;
            checkBox11.Text = "checkBox11";
            checkBox11.UseVisualStyleBackColor = true;
            checkBox12.AutoSize = true;
            checkBox12.Location = new Point(54, 97);
            checkBox12.Name = "checkBox12";
            checkBox12.Size = new Size(86, 17);
            checkBox12.TabIndex = 2;
            checkBox12.Text = "checkBox12";
            checkBox12.UseVisualStyleBackColor = true;
            tabControl1.Controls.Add((Control)tabPage4);
            tabControl1.Controls.Add((Control)tabPage5);
            tabControl1.Controls.Add((Control)tabPage6);
            tabControl1.Controls.Add((Control)tabPage7);
            tabControl1.Controls.Add((Control)tabPage9);
            tabControl1.Controls.Add((Control)tabPage10);
            tabControl1.Controls.Add((Control)tabPage1);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(992, 693);
            tabControl1.TabIndex = 0;
            tabPage4.Controls.Add((Control)linkLabel2);
            tabPage4.Controls.Add((Control)input43);
            tabPage4.Controls.Add((Control)label1);
            tabPage4.Controls.Add((Control)label3);
            tabPage4.Controls.Add((Control)button1);
            tabPage4.Controls.Add((Control)listBox1);
            tabPage4.Controls.Add((Control)input9);
            tabPage4.Controls.Add((Control)input8);
            tabPage4.Controls.Add((Control)input7);
            tabPage4.Controls.Add((Control)input6);
            tabPage4.Controls.Add((Control)input5);
            tabPage4.Controls.Add((Control)input4);
            tabPage4.Controls.Add((Control)input3);
            tabPage4.Controls.Add((Control)input2);
            tabPage4.Controls.Add((Control)input1);

            tabPage4.Location = new Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(3);
            tabPage4.Size = new Size(984, 667);
            tabPage4.TabIndex = 5;
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            linkLabel2.Location = new Point(213, 95);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.RightToLeft = RightToLeft.Yes;
            linkLabel2.Size = new Size(85, 19);
            linkLabel2.TabIndex = 46;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "אתר מיקוד";
            linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // input43
            // 
            input43.BackColor = System.Drawing.Color.Transparent;
            input43.BorderVisible = true;
            input43.Caption = "סוג אזרח";
            input43.CaptionLength = 13;
            input43.DataField = null;
            input43.FilePathFilter = null;
            input43.FilePathMultiselect = false;
            input43.FilePathTitle = null;
            input43.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input43.InputType = Input.InputTypes.TextBox;
            input43.Location = new Point(509, 20);
            input43.Margin = new Padding(4);
            input43.Name = "input43";
            input43.ReadOnly = false;
            input43.RightToLeft = RightToLeft.Yes;
            input43.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input43.SelectedKeyValueItem")));
            input43.ShowToolTipIcon = false;
            input43.Size = new Size(390, 30);
            input43.TabIndex = 32;
            input43.TextLength = 20;
            input43.ToolTipText = null;
            input43.Value = "";
            input43.WaterMarkText = "";
            // 
            // label1
            // 
            label1.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            label1.ForeColor = Color.Brown;
            label1.Location = new Point(47, 347);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.Yes;
            label1.Size = new Size(412, 138);
            label1.TabIndex = 30;
            // 
            // label3
            // 
            label3.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            label3.ForeColor = Color.Brown;
            label3.Location = new Point(465, 347);
            label3.Name = "label3";
            label3.RightToLeft = RightToLeft.Yes;
            label3.Size = new Size(434, 138);
            label3.TabIndex = 29;
            // 
            // button1
            // 
            button1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            button1.Location = new Point(47, 209);
            button1.Name = "button1";
            button1.Size = new Size(247, 30);
            button1.TabIndex = 28;
            button1.Text = "הוסף זוכה נוסף";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.Add_Creditor);
            // 
            // listBox1
            // 
            listBox1.BorderStyle = BorderStyle.None;
            listBox1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            listBox1.ForeColor = SystemColors.ControlText;
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 19;
            listBox1.Location = new Point(47, 268);
            listBox1.Name = "listBox1";
            listBox1.RightToLeft = RightToLeft.Yes;
            listBox1.ScrollAlwaysVisible = true;
            listBox1.Size = new Size(852, 76);
            listBox1.TabIndex = 27;
            listBox1.Visible = false;
            // 
            // input9
            // 
            input9.BackColor = System.Drawing.Color.Transparent;
            input9.BorderVisible = true;
            input9.Caption = "דואר אלקטרוני";
            input9.CaptionLength = 12;
            input9.DataField = null;
            input9.FilePathFilter = null;
            input9.FilePathMultiselect = false;
            input9.FilePathTitle = null;
            input9.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input9.InputType = Input.InputTypes.TextBox;
            input9.Location = new Point(47, 133);
            input9.Margin = new Padding(4);
            input9.Name = "input9";
            input9.ReadOnly = false;
            input9.RightToLeft = RightToLeft.Yes;
            input9.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input9.SelectedKeyValueItem")));
            input9.ShowToolTipIcon = false;
            input9.Size = new Size(380, 30);
            input9.TabIndex = 25;
            input9.TextLength = 20;
            input9.ToolTipText = null;
            input9.Value = "";
            input9.WaterMarkText = "";
            // 
            // input8
            // 
            input8.BackColor = System.Drawing.Color.Transparent;
            input8.BorderVisible = true;
            input8.Caption = "מספר טלפון";
            input8.CaptionLength = 12;
            input8.DataField = null;
            input8.FilePathFilter = null;
            input8.FilePathMultiselect = false;
            input8.FilePathTitle = null;
            input8.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input8.InputType = Input.InputTypes.TextBox;
            input8.Location = new Point(47, 171);
            input8.Margin = new Padding(4);
            input8.Name = "input8";
            input8.ReadOnly = false;
            input8.RightToLeft = RightToLeft.Yes;
            input8.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input8.SelectedKeyValueItem")));
            input8.ShowToolTipIcon = false;
            input8.Size = new Size(380, 30);
            input8.TabIndex = 24;
            input8.TextLength = 20;
            input8.ToolTipText = null;
            input8.Value = "";
            input8.WaterMarkText = "";
            // 
            // input7
            // 
            input7.BackColor = System.Drawing.Color.Transparent;
            input7.BorderVisible = true;
            input7.Caption = "מיקוד";
            input7.CaptionLength = 12;
            input7.DataField = null;
            input7.FilePathFilter = null;
            input7.FilePathMultiselect = false;
            input7.FilePathTitle = null;
            input7.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input7.InputType = Input.InputTypes.TextBox;
            input7.Location = new Point(47, 57);
            input7.Margin = new Padding(4);
            input7.Name = "input7";
            input7.ReadOnly = false;
            input7.RightToLeft = RightToLeft.Yes;
            input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            input7.ShowToolTipIcon = false;
            input7.Size = new Size(380, 30);
            input7.TabIndex = 23;
            input7.TextLength = 20;
            input7.ToolTipText = null;
            input7.Value = "";
            input7.WaterMarkText = "";
            // 
            // input6
            // 
            input6.BackColor = System.Drawing.Color.Transparent;
            input6.BorderVisible = true;
            input6.Caption = "ישוב";
            input6.CaptionLength = 12;
            input6.DataField = null;
            input6.FilePathFilter = null;
            input6.FilePathMultiselect = false;
            input6.FilePathTitle = null;
            input6.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input6.InputType = Input.InputTypes.TextBox;
            input6.Location = new Point(47, 20);
            input6.Margin = new Padding(4);
            input6.Name = "input6";
            input6.ReadOnly = false;
            input6.RightToLeft = RightToLeft.Yes;
            input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            input6.ShowToolTipIcon = false;
            input6.Size = new Size(380, 30);
            input6.TabIndex = 22;
            input6.TextLength = 20;
            input6.ToolTipText = null;
            input6.Value = "";
            input6.WaterMarkText = "";
            // 
            // input5
            // 
            input5.BackColor = System.Drawing.Color.Transparent;
            input5.BorderVisible = true;
            input5.Caption = "רחוב ומספר בית";
            input5.CaptionLength = 13;
            input5.DataField = null;
            input5.FilePathFilter = null;
            input5.FilePathMultiselect = false;
            input5.FilePathTitle = null;
            input5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input5.InputType = Input.InputTypes.TextBox;
            input5.Location = new Point(509, 209);
            input5.Margin = new Padding(4);
            input5.Name = "input5";
            input5.ReadOnly = false;
            input5.RightToLeft = RightToLeft.Yes;
            input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            input5.ShowToolTipIcon = false;
            input5.Size = new Size(390, 30);
            input5.TabIndex = 21;
            input5.TextLength = 20;
            input5.ToolTipText = null;
            input5.Value = "";
            input5.WaterMarkText = "";
            // 
            // input4
            // 
            input4.BackColor = System.Drawing.Color.Transparent;
            input4.BorderVisible = true;
            input4.Caption = "מספר זיהוי";
            input4.CaptionLength = 13;
            input4.DataField = null;
            input4.FilePathFilter = null;
            input4.FilePathMultiselect = false;
            input4.FilePathTitle = null;
            input4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input4.InputType = Input.InputTypes.TextBox;
            input4.Location = new Point(509, 133);
            input4.Margin = new Padding(4);
            input4.Name = "input4";
            input4.ReadOnly = false;
            input4.RightToLeft = RightToLeft.Yes;
            input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            input4.ShowToolTipIcon = false;
            input4.Size = new Size(390, 30);
            input4.TabIndex = 20;
            input4.TextLength = 20;
            input4.ToolTipText = null;
            input4.Value = "";
            input4.WaterMarkText = "";
            // 
            // input3
            // 
            input3.BackColor = System.Drawing.Color.Transparent;
            input3.BorderVisible = true;
            input3.Caption = "סוג זיהוי";
            input3.CaptionLength = 13;
            input3.DataField = null;
            input3.FilePathFilter = null;
            input3.FilePathMultiselect = false;
            input3.FilePathTitle = null;
            input3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input3.InputType = Input.InputTypes.TextBox;
            input3.Location = new Point(509, 171);
            input3.Margin = new Padding(4);
            input3.Name = "input3";
            input3.ReadOnly = false;
            input3.RightToLeft = RightToLeft.Yes;
            input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            input3.ShowToolTipIcon = false;
            input3.Size = new Size(390, 30);
            input3.TabIndex = 19;
            input3.TextLength = 20;
            input3.ToolTipText = null;
            input3.Value = "";
            input3.WaterMarkText = "";
            // 
            // input2
            // 
            input2.BackColor = System.Drawing.Color.Transparent;
            input2.BorderVisible = true;
            input2.Caption = "שם משפחה";
            input2.CaptionLength = 13;
            input2.DataField = null;
            input2.FilePathFilter = null;
            input2.FilePathMultiselect = false;
            input2.FilePathTitle = null;
            input2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input2.InputType = Input.InputTypes.TextBox;
            input2.Location = new Point(509, 95);
            input2.Margin = new Padding(4);
            input2.Name = "input2";
            input2.ReadOnly = false;
            input2.RightToLeft = RightToLeft.Yes;
            input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            input2.ShowToolTipIcon = false;
            input2.Size = new Size(390, 30);
            input2.TabIndex = 18;
            input2.TextLength = 20;
            input2.ToolTipText = null;
            input2.Value = "";
            input2.WaterMarkText = "";
            // 
            // input1
            // 
            input1.BackColor = System.Drawing.Color.Transparent;
            input1.BorderVisible = true;
            input1.Caption = "שם זוכה";
            input1.CaptionLength = 13;
            input1.DataField = null;
            input1.FilePathFilter = null;
            input1.FilePathMultiselect = false;
            input1.FilePathTitle = null;
            input1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input1.InputType = Input.InputTypes.TextBox;
            input1.Location = new Point(509, 57);
            input1.Margin = new Padding(4);
            input1.Name = "input1";
            input1.ReadOnly = false;
            input1.RightToLeft = RightToLeft.Yes;
            input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            input1.ShowToolTipIcon = false;
            input1.Size = new Size(390, 30);
            input1.TabIndex = 17;
            input1.TextLength = 20;
            input1.ToolTipText = null;
            input1.Value = "";
            input1.WaterMarkText = "";
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add((Control)linkLabel1);
            tabPage5.Controls.Add((Control)input44);
           
            tabPage5.Controls.Add((Control)label9);
            tabPage5.Controls.Add((Control)label4);
            tabPage5.Controls.Add((Control)button2);
            tabPage5.Controls.Add((Control)listBox2);
            tabPage5.Controls.Add((Control)input10);
            tabPage5.Controls.Add((Control)input11);
            tabPage5.Controls.Add((Control)input12);
            tabPage5.Controls.Add((Control)input13);
            tabPage5.Controls.Add((Control)input14);
            tabPage5.Controls.Add((Control)input15);
            tabPage5.Controls.Add((Control)input16);
            tabPage5.Controls.Add((Control)input17);
            tabPage5.Controls.Add((Control)input18);
            tabPage5.Location = new Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(3);
            tabPage5.Size = new Size(984, 667);
            tabPage5.TabIndex = 6;
            tabPage5.Text = "רשימת חייבים בתיק,ניתן להוסיף חייבים נוספים";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            linkLabel1.Location = new Point(215, 95);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.RightToLeft = RightToLeft.Yes;
            linkLabel1.Size = new Size(85, 19);
            linkLabel1.TabIndex = 46;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "אתר מיקוד";
            linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // input44
            // 
            input44.BackColor = System.Drawing.Color.Transparent;
            input44.BorderVisible = true;
            input44.Caption = "סוג אזרח";
            input44.CaptionLength = 13;
            input44.DataField = null;
            input44.FilePathFilter = null;
            input44.FilePathMultiselect = false;
            input44.FilePathTitle = null;
            input44.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input44.InputType = Input.InputTypes.TextBox;
            input44.Location = new Point(509, 19);
            input44.Margin = new Padding(4);
            input44.Name = "input44";
            input44.ReadOnly = false;
            input44.RightToLeft = RightToLeft.Yes;
            input44.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input44.SelectedKeyValueItem")));
            input44.ShowToolTipIcon = false;
            input44.Size = new Size(390, 30);
            input44.TabIndex = 44;
            input44.TextLength = 20;
            input44.ToolTipText = null;
            input44.Value = "";
            input44.WaterMarkText = "";
            // 
            // label9
            // 
            label9.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            label9.ForeColor = Color.Brown;
            label9.Location = new Point(49, 335);
            label9.Name = "label9";
            label9.RightToLeft = RightToLeft.Yes;
            label9.Size = new Size(410, 138);
            label9.TabIndex = 43;
            // 
            // label4
            // 
            label4.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            label4.ForeColor = Color.Brown;
            label4.Location = new Point(465, 335);
            label4.Name = "label4";
            label4.RightToLeft = RightToLeft.Yes;
            label4.Size = new Size(434, 138);
            label4.TabIndex = 42;
            // 
            // button2
            // 
            button2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            button2.Location = new Point(49, 209);
            button2.Name = "button2";
            button2.Size = new Size(247, 30);
            button2.TabIndex = 41;
            button2.Text = "הוסף חייב נוסף";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(this.Add_Debtor);
            // 
            // listBox2
            // 
            listBox2.BorderStyle = BorderStyle.None;
            listBox2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            listBox2.ForeColor = SystemColors.ControlText;
            listBox2.FormattingEnabled = true;
            listBox2.ItemHeight = 19;
            listBox2.Location = new Point(49, 256);
            listBox2.Name = "listBox2";
            listBox2.RightToLeft = RightToLeft.Yes;
            listBox2.ScrollAlwaysVisible = true;
            listBox2.Size = new Size(850, 76);
            listBox2.TabIndex = 40;
            listBox2.Visible = false;
            // 
            // input10
            // 
            input10.BackColor = System.Drawing.Color.Transparent;
            input10.BorderVisible = true;
            input10.Caption = "דואר אלקטרוני";
            input10.CaptionLength = 12;
            input10.DataField = null;
            input10.FilePathFilter = null;
            input10.FilePathMultiselect = false;
            input10.FilePathTitle = null;
            input10.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input10.InputType = Input.InputTypes.TextBox;
            input10.Location = new Point(47, 133);
            input10.Margin = new Padding(4);
            input10.Name = "input10";
            input10.ReadOnly = false;
            input10.RightToLeft = RightToLeft.Yes;
            input10.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input10.SelectedKeyValueItem")));
            input10.ShowToolTipIcon = false;
            input10.Size = new Size(380, 30);
            input10.TabIndex = 39;
            input10.TextLength = 20;
            input10.ToolTipText = null;
            input10.Value = "";
            input10.WaterMarkText = "";
            // 
            // input11
            // 
            input11.BackColor = System.Drawing.Color.Transparent;
            input11.BorderVisible = true;
            input11.Caption = "מספר טלפון";
            input11.CaptionLength = 12;
            input11.DataField = null;
            input11.FilePathFilter = null;
            input11.FilePathMultiselect = false;
            input11.FilePathTitle = null;
            input11.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input11.InputType = Input.InputTypes.TextBox;
            input11.Location = new Point(49, 172);
            input11.Margin = new Padding(4);
            input11.Name = "input11";
            input11.ReadOnly = false;
            input11.RightToLeft = RightToLeft.Yes;
            input11.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input11.SelectedKeyValueItem")));
            input11.ShowToolTipIcon = false;
            input11.Size = new Size(380, 30);
            input11.TabIndex = 38;
            input11.TextLength = 20;
            input11.ToolTipText = null;
            input11.Value = "";
            input11.WaterMarkText = "";
            // 
            // input12
            // 
            input12.BackColor = System.Drawing.Color.Transparent;
            input12.BorderVisible = true;
            input12.Caption = "מיקוד";
            input12.CaptionLength = 12;
            input12.DataField = null;
            input12.FilePathFilter = null;
            input12.FilePathMultiselect = false;
            input12.FilePathTitle = null;
            input12.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input12.InputType = Input.InputTypes.TextBox;
            input12.Location = new Point(47, 57);
            input12.Margin = new Padding(4);
            input12.Name = "input12";
            input12.ReadOnly = false;
            input12.RightToLeft = RightToLeft.Yes;
            input12.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input12.SelectedKeyValueItem")));
            input12.ShowToolTipIcon = false;
            input12.Size = new Size(380, 30);
            input12.TabIndex = 37;
            input12.TextLength = 20;
            input12.ToolTipText = null;
            input12.Value = "";
            input12.WaterMarkText = "";
            // 
            // input13
            // 
            input13.BackColor = System.Drawing.Color.Transparent;
            input13.BorderVisible = true;
            input13.Caption = "ישוב";
            input13.CaptionLength = 12;
            input13.DataField = null;
            input13.FilePathFilter = null;
            input13.FilePathMultiselect = false;
            input13.FilePathTitle = null;
            input13.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input13.InputType = Input.InputTypes.TextBox;
            input13.Location = new Point(47, 19);
            input13.Margin = new Padding(4);
            input13.Name = "input13";
            input13.ReadOnly = false;
            input13.RightToLeft = RightToLeft.Yes;
            input13.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input13.SelectedKeyValueItem")));
            input13.ShowToolTipIcon = false;
            input13.Size = new Size(380, 30);
            input13.TabIndex = 36;
            input13.TextLength = 20;
            input13.ToolTipText = null;
            input13.Value = "";
            input13.WaterMarkText = "";
            // 
            // input14
            // 
            input14.BackColor = System.Drawing.Color.Transparent;
            input14.BorderVisible = true;
            input14.Caption = "רחוב ומספר בית";
            input14.CaptionLength = 13;
            input14.DataField = null;
            input14.FilePathFilter = null;
            input14.FilePathMultiselect = false;
            input14.FilePathTitle = null;
            input14.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input14.InputType = Input.InputTypes.TextBox;
            input14.Location = new Point(509, 209);
            input14.Margin = new Padding(4);
            input14.Name = "input14";
            input14.ReadOnly = false;
            input14.RightToLeft = RightToLeft.Yes;
            input14.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input14.SelectedKeyValueItem")));
            input14.ShowToolTipIcon = false;
            input14.Size = new Size(390, 30);
            input14.TabIndex = 35;
            input14.TextLength = 20;
            input14.ToolTipText = null;
            input14.Value = "";
            input14.WaterMarkText = "";
            // 
            // input15
            // 
            input15.BackColor = System.Drawing.Color.Transparent;
            input15.BorderVisible = true;
            input15.Caption = "מספר זיהוי";
            input15.CaptionLength = 13;
            input15.DataField = null;
            input15.FilePathFilter = null;
            input15.FilePathMultiselect = false;
            input15.FilePathTitle = null;
            input15.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input15.InputType = Input.InputTypes.TextBox;
            input15.Location = new Point(509, 133);
            input15.Margin = new Padding(4);
            input15.Name = "input15";
            input15.ReadOnly = false;
            input15.RightToLeft = RightToLeft.Yes;
            input15.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input15.SelectedKeyValueItem")));
            input15.ShowToolTipIcon = false;
            input15.Size = new Size(390, 30);
            input15.TabIndex = 34;
            input15.TextLength = 20;
            input15.ToolTipText = null;
            input15.Value = "";
            input15.WaterMarkText = "";
            // 
            // input16
            // 
            input16.BackColor = System.Drawing.Color.Transparent;
            input16.BorderVisible = true;
            input16.Caption = "סוג זיהוי";
            input16.CaptionLength = 13;
            input16.DataField = null;
            input16.FilePathFilter = null;
            input16.FilePathMultiselect = false;
            input16.FilePathTitle = null;
            input16.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input16.InputType = Input.InputTypes.TextBox;
            input16.Location = new Point(509, 171);
            input16.Margin = new Padding(4);
            input16.Name = "input16";
            input16.ReadOnly = false;
            input16.RightToLeft = RightToLeft.Yes;
            input16.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input16.SelectedKeyValueItem")));
            input16.ShowToolTipIcon = false;
            input16.Size = new Size(390, 30);
            input16.TabIndex = 33;
            input16.TextLength = 20;
            input16.ToolTipText = null;
            input16.Value = "";
            input16.WaterMarkText = "";
            // 
            // input17
            // 
            input17.BackColor = System.Drawing.Color.Transparent;
            input17.BorderVisible = true;
            input17.Caption = "שם משפחה";
            input17.CaptionLength = 13;
            input17.DataField = null;
            input17.FilePathFilter = null;
            input17.FilePathMultiselect = false;
            input17.FilePathTitle = null;
            input17.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input17.InputType = Input.InputTypes.TextBox;
            input17.Location = new Point(509, 95);
            input17.Margin = new Padding(4);
            input17.Name = "input17";
            input17.ReadOnly = false;
            input17.RightToLeft = RightToLeft.Yes;
            input17.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input17.SelectedKeyValueItem")));
            input17.ShowToolTipIcon = false;
            input17.Size = new Size(390, 30);
            input17.TabIndex = 32;
            input17.TextLength = 20;
            input17.ToolTipText = null;
            input17.Value = "";
            input17.WaterMarkText = "";
            // 
            // input18
            // 
            input18.BackColor = System.Drawing.Color.Transparent;
            input18.BorderVisible = true;
            input18.Caption = "שם חייב";
            input18.CaptionLength = 13;
            input18.DataField = null;
            input18.FilePathFilter = null;
            input18.FilePathMultiselect = false;
            input18.FilePathTitle = null;
            input18.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input18.InputType = Input.InputTypes.TextBox;
            input18.Location = new Point(509, 57);
            input18.Margin = new Padding(4);
            input18.Name = "input18";
            input18.ReadOnly = false;
            input18.RightToLeft = RightToLeft.Yes;
            input18.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input18.SelectedKeyValueItem")));
            input18.ShowToolTipIcon = false;
            input18.Size = new Size(390, 30);
            input18.TabIndex = 31;
            input18.TextLength = 20;
            input18.ToolTipText = null;
            input18.Value = "";
            input18.WaterMarkText = "";
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add((Control)checkBox4);
            tabPage6.Controls.Add((Control)checkBox3);
            tabPage6.Controls.Add((Control)checkBox2);
            tabPage6.Controls.Add((Control)checkBox1);
            tabPage6.Controls.Add((Control)input19);
            tabPage6.Location = new Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new Padding(3);
            tabPage6.Size = new Size(984, 667);
            tabPage6.TabIndex = 7;
            tabPage6.Text = "מידע נוסף לבקשה";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            checkBox4.Location = new Point(528, 168);
            checkBox4.Name = "checkBox4";
            checkBox4.RightToLeft = RightToLeft.Yes;
            checkBox4.Size = new Size(263, 23);
            checkBox4.TabIndex = 48;
            checkBox4.Text = "לפתוח את התיק אם החייב מוגבל";
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            checkBox3.Location = new Point(668, 110);
            checkBox3.Name = "checkBox3";
            checkBox3.RightToLeft = RightToLeft.Yes;
            checkBox3.Size = new Size(123, 23);
            checkBox3.TabIndex = 47;
            checkBox3.Text = "מסירה אישית";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            checkBox2.Location = new Point(667, 81);
            checkBox2.Name = "checkBox2";
            checkBox2.RightToLeft = RightToLeft.Yes;
            checkBox2.Size = new Size(124, 23);
            checkBox2.TabIndex = 46;
            checkBox2.Text = "מסלול מקוצר";
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            checkBox1.Location = new Point(614, 139);
            checkBox1.Name = "checkBox1";
            checkBox1.RightToLeft = RightToLeft.Yes;
            checkBox1.Size = new Size(177, 23);
            checkBox1.TabIndex = 45;
            checkBox1.Text = "פטור מאגרה עפ\"י דין";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // input19
            // 
            input19.BackColor = System.Drawing.Color.Transparent;
            input19.BorderVisible = true;
            input19.Caption = "תאריך בקשה";
            input19.CaptionLength = 12;
            input19.DataField = null;
            input19.FilePathFilter = null;
            input19.FilePathMultiselect = false;
            input19.FilePathTitle = null;
            input19.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input19.InputType = Input.InputTypes.TextBox;
            input19.Location = new Point(74, 74);
            input19.Margin = new Padding(4);
            input19.Name = "input19";
            input19.ReadOnly = false;
            input19.RightToLeft = RightToLeft.Yes;
            input19.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input19.SelectedKeyValueItem")));
            input19.ShowToolTipIcon = false;
            input19.Size = new Size(331, 30);
            input19.TabIndex = 8;
            input19.TextLength = 15;
            input19.ToolTipText = null;
            input19.Value = "";
            input19.WaterMarkText = "";
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add((Control)label10);
            tabPage7.Controls.Add((Control)input39);
            tabPage7.Controls.Add((Control)listView1);
            tabPage7.Controls.Add((Control)label8);
            tabPage7.Controls.Add((Control)panel1);
            tabPage7.Controls.Add((Control)button4);
            tabPage7.Controls.Add((Control)input30);
            tabPage7.Controls.Add((Control)input28);
            tabPage7.Controls.Add((Control)input26);
            tabPage7.Location = new Point(4, 22);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new Padding(3);
            tabPage7.Size = new Size(984, 667);
            tabPage7.TabIndex = 8;
            tabPage7.Text = "קרנות ";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            label10.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            label10.ForeColor = Color.Brown;
            label10.Location = new Point(66, 320);
            label10.Name = "label10";
            label10.RightToLeft = RightToLeft.Yes;
            label10.Size = new Size(413, 151);
            label10.TabIndex = 65;
            // 
            // input39
            // 
            input39.BackColor = System.Drawing.Color.Transparent;
            input39.BorderVisible = true;
            input39.Caption = "סוג קרן";
            input39.CaptionLength = 13;
            input39.DataField = null;
            input39.FilePathFilter = null;
            input39.FilePathMultiselect = false;
            input39.FilePathTitle = null;
            input39.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input39.InputType = Input.InputTypes.TextBox;
            input39.Location = new Point(525, 31);
            input39.Margin = new Padding(4);
            input39.Name = "input39";
            input39.ReadOnly = false;
            input39.RightToLeft = RightToLeft.Yes;
            input39.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input39.SelectedKeyValueItem")));
            input39.ShowToolTipIcon = false;
            input39.Size = new Size(371, 30);
            input39.TabIndex = 64;
            input39.TextLength = 18;
            input39.ToolTipText = null;
            input39.Value = "";
            input39.WaterMarkText = "";
            // 
            // listView1
            // 
            listView1.Location = new Point(65, 217);
            listView1.Name = "listView1";
            listView1.RightToLeftLayout = true;
            listView1.Size = new Size(831, 100);
            listView1.TabIndex = 63;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.Visible = false;
            // 
            // label8
            // 
            label8.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            label8.ForeColor = Color.Brown;
            label8.Location = new Point(501, 320);
            label8.Name = "label8";
            label8.RightToLeft = RightToLeft.Yes;
            label8.Size = new Size(399, 151);
            label8.TabIndex = 62;
            // 
            // panel1
            // 
            panel1.Controls.Add((Control)input34);
            panel1.Controls.Add((Control)input35);
            panel1.Controls.Add((Control)input36);
            panel1.Controls.Add((Control)input31);
            panel1.Location = new Point(65, 19);
            panel1.Name = "panel1";
            panel1.Size = new Size(403, 156);
            panel1.TabIndex = 59;
            panel1.Visible = false;
            // 
            // input34
            // 
            input34.BackColor = System.Drawing.Color.Transparent;
            input34.BorderVisible = true;
            input34.Caption = "% ריבית";
            input34.CaptionLength = 14;
            input34.DataField = null;
            input34.FilePathFilter = null;
            input34.FilePathMultiselect = false;
            input34.FilePathTitle = null;
            input34.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input34.InputType = Input.InputTypes.TextBox;
            input34.Location = new Point(1, 10);
            input34.Margin = new Padding(4);
            input34.Name = "input34";
            input34.ReadOnly = false;
            input34.RightToLeft = RightToLeft.Yes;
            input34.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input34.SelectedKeyValueItem")));
            input34.ShowToolTipIcon = false;
            input34.Size = new Size(400, 30);
            input34.TabIndex = 26;
            input34.TextLength = 20;
            input34.ToolTipText = null;
            input34.Value = "";
            input34.WaterMarkText = "";
            // 
            // input35
            // 
            input35.BackColor = System.Drawing.Color.Transparent;
            input35.BorderVisible = true;
            input35.Caption = "או טבלה";
            input35.CaptionLength = 14;
            input35.DataField = null;
            input35.FilePathFilter = null;
            input35.FilePathMultiselect = false;
            input35.FilePathTitle = null;
            input35.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input35.InputType = Input.InputTypes.TextBox;
            input35.Location = new Point(1, 49);
            input35.Margin = new Padding(4);
            input35.Name = "input35";
            input35.ReadOnly = false;
            input35.RightToLeft = RightToLeft.Yes;
            input35.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input35.SelectedKeyValueItem")));
            input35.ShowToolTipIcon = false;
            input35.Size = new Size(400, 30);
            input35.TabIndex = 27;
            input35.TextLength = 20;
            input35.ToolTipText = null;
            input35.Value = "";
            input35.WaterMarkText = "";
            // 
            // input36
            // 
            input36.BackColor = System.Drawing.Color.Transparent;
            input36.BorderVisible = true;
            input36.Caption = "מידי כמה חודשים";
            input36.CaptionLength = 14;
            input36.DataField = null;
            input36.FilePathFilter = null;
            input36.FilePathMultiselect = false;
            input36.FilePathTitle = null;
            input36.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input36.InputType = Input.InputTypes.TextBox;
            input36.Location = new Point(1, 86);
            input36.Margin = new Padding(4);
            input36.Name = "input36";
            input36.ReadOnly = false;
            input36.RightToLeft = RightToLeft.Yes;
            input36.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input36.SelectedKeyValueItem")));
            input36.ShowToolTipIcon = false;
            input36.Size = new Size(400, 30);
            input36.TabIndex = 28;
            input36.TextLength = 20;
            input36.ToolTipText = null;
            input36.Value = "";
            input36.Visible = false;
            input36.WaterMarkText = "";
            // 
            // input31
            // 
            input31.BackColor = System.Drawing.Color.Transparent;
            input31.BorderVisible = true;
            input31.Caption = "צמוד למדד ";
            input31.CaptionLength = 14;
            input31.DataField = null;
            input31.FilePathFilter = null;
            input31.FilePathMultiselect = false;
            input31.FilePathTitle = null;
            input31.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input31.InputType = Input.InputTypes.TextBox;
            input31.Location = new Point(1, 124);
            input31.Margin = new Padding(4);
            input31.Name = "input31";
            input31.ReadOnly = false;
            input31.RightToLeft = RightToLeft.Yes;
            input31.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input31.SelectedKeyValueItem")));
            input31.ShowToolTipIcon = false;
            input31.Size = new Size(400, 30);
            input31.TabIndex = 23;
            input31.TextLength = 20;
            input31.ToolTipText = null;
            input31.Value = "";
            input31.WaterMarkText = "";
            // 
            // button4
            // 
            button4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            button4.Location = new Point(66, 181);
            button4.Name = "button4";
            button4.Size = new Size(248, 30);
            button4.TabIndex = 57;
            button4.Text = "הוסף חוב נוסף";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new System.EventHandler(this.Add_DebtFund);
            // 
            // input30
            // 
            input30.BackColor = System.Drawing.Color.Transparent;
            input30.BorderVisible = true;
            input30.Caption = "כלל חישוב";
            input30.CaptionLength = 13;
            input30.DataField = null;
            input30.FilePathFilter = null;
            input30.FilePathMultiselect = false;
            input30.FilePathTitle = null;
            input30.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input30.InputType = Input.InputTypes.TextBox;
            input30.Location = new Point(525, 145);
            input30.Margin = new Padding(4);
            input30.Name = "input30";
            input30.ReadOnly = false;
            input30.RightToLeft = RightToLeft.Yes;
            input30.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input30.SelectedKeyValueItem")));
            input30.ShowToolTipIcon = false;
            input30.Size = new Size(371, 30);
            input30.TabIndex = 54;
            input30.TextLength = 18;
            input30.ToolTipText = null;
            input30.Value = "";
            input30.WaterMarkText = "";
            input30.EventListChange += new Input.InputListChangeEventHandler(this.input30_EventListChange);
            // 
            // input28
            // 
            input28.BackColor = System.Drawing.Color.Transparent;
            input28.BorderVisible = true;
            input28.Caption = "סכום";
            input28.CaptionLength = 13;
            input28.DataField = null;
            input28.FilePathFilter = null;
            input28.FilePathMultiselect = false;
            input28.FilePathTitle = null;
            input28.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input28.InputType = Input.InputTypes.TextBox;
            input28.Location = new Point(525, 69);
            input28.Margin = new Padding(4);
            input28.Name = "input28";
            input28.ReadOnly = false;
            input28.RightToLeft = RightToLeft.Yes;
            input28.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input28.SelectedKeyValueItem")));
            input28.ShowToolTipIcon = false;
            input28.Size = new Size(371, 30);
            input28.TabIndex = 52;
            input28.TextLength = 18;
            input28.ToolTipText = null;
            input28.Value = "";
            input28.WaterMarkText = "";
            // 
            // input26
            // 
            input26.BackColor = System.Drawing.Color.Transparent;
            input26.BorderVisible = true;
            input26.Caption = "מתאריך";
            input26.CaptionLength = 13;
            input26.DataField = null;
            input26.FilePathFilter = null;
            input26.FilePathMultiselect = false;
            input26.FilePathTitle = null;
            input26.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input26.InputType = Input.InputTypes.TextBox;
            input26.Location = new Point(525, 107);
            input26.Margin = new Padding(4);
            input26.Name = "input26";
            input26.ReadOnly = false;
            input26.RightToLeft = RightToLeft.Yes;
            input26.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input26.SelectedKeyValueItem")));
            input26.ShowToolTipIcon = false;
            input26.Size = new Size(371, 30);
            input26.TabIndex = 50;
            input26.TextLength = 18;
            input26.ToolTipText = null;
            input26.Value = "";
            input26.WaterMarkText = "";
            // 
            // tabPage9
            // 
            tabPage9.Location = new Point(4, 22);
            tabPage9.Name = "tabPage9";
            tabPage9.Padding = new Padding(3);
            tabPage9.Size = new Size(984, 667);
            tabPage9.TabIndex = 10;
            tabPage9.Text = "מסמכים";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            tabPage10.Controls.Add((Control)checkBox7);
            tabPage10.Controls.Add((Control)checkBox6);
            tabPage10.Controls.Add((Control)checkBox5);
            tabPage10.Controls.Add((Control)label2);
            tabPage10.Controls.Add((Control)input42);
            tabPage10.Controls.Add((Control)input33);
            tabPage10.Controls.Add((Control)input32);
            tabPage10.Controls.Add((Control)input27);
            tabPage10.Controls.Add((Control)input22);
            tabPage10.Controls.Add((Control)input29);
            tabPage10.Location = new Point(4, 22);
            tabPage10.Name = "tabPage10";
            tabPage10.Padding = new Padding(3);
            tabPage10.Size = new Size(984, 667);
            tabPage10.TabIndex = 11;
            tabPage10.Text = "פרטי העילה לביצוע";
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            checkBox7.AutoSize = true;
            checkBox7.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            checkBox7.Location = new Point(690, 191);
            checkBox7.Name = "checkBox7";
            checkBox7.RightToLeft = RightToLeft.Yes;
            checkBox7.Size = new Size(200, 23);
            checkBox7.TabIndex = 68;
            checkBox7.Text = "ניתן עיקול זמני בביהמ\"ש";
            checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            checkBox6.AutoSize = true;
            checkBox6.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            checkBox6.Location = new Point(627, 162);
            checkBox6.Name = "checkBox6";
            checkBox6.RightToLeft = RightToLeft.Yes;
            checkBox6.Size = new Size(263, 23);
            checkBox6.TabIndex = 67;
            checkBox6.Text = "מאושר מועד מוקדם לביצוע בס\"ד";
            checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            checkBox5.AutoSize = true;
            checkBox5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            checkBox5.Location = new Point(682, 133);
            checkBox5.Name = "checkBox5";
            checkBox5.RightToLeft = RightToLeft.Yes;
            checkBox5.Size = new Size(208, 23);
            checkBox5.TabIndex = 66;
            checkBox5.Text = "ניתן פטור מאגרה בבימ\"ש";
            checkBox5.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            label2.ForeColor = Color.Brown;
            label2.Location = new Point(460, 217);
            label2.Name = "label2";
            label2.RightToLeft = RightToLeft.Yes;
            label2.Size = new Size(434, 190);
            label2.TabIndex = 65;
            // 
            // input42
            // 
            input42.BackColor = System.Drawing.Color.Transparent;
            input42.BorderVisible = true;
            input42.Caption = "מועד המצאה לחייב";
            input42.CaptionLength = 16;
            input42.DataField = null;
            input42.FilePathFilter = null;
            input42.FilePathMultiselect = false;
            input42.FilePathTitle = null;
            input42.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input42.InputType = Input.InputTypes.TextBox;
            input42.Location = new Point(492, 88);
            input42.Margin = new Padding(4);
            input42.Name = "input42";
            input42.ReadOnly = false;
            input42.RightToLeft = RightToLeft.Yes;
            input42.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input42.SelectedKeyValueItem")));
            input42.ShowToolTipIcon = false;
            input42.Size = new Size(411, 30);
            input42.TabIndex = 64;
            input42.TextLength = 19;
            input42.ToolTipText = null;
            input42.Value = "";
            input42.WaterMarkText = "";
            // 
            // input33
            // 
            input33.BackColor = System.Drawing.Color.Transparent;
            input33.BorderVisible = true;
            input33.Caption = "תאריך פס\"ד/החלטה";
            input33.CaptionLength = 16;
            input33.DataField = "";
            input33.FilePathFilter = null;
            input33.FilePathMultiselect = false;
            input33.FilePathTitle = null;
            input33.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input33.InputType = Input.InputTypes.TextBox;
            input33.Location = new Point(492, 50);
            input33.Margin = new Padding(4);
            input33.Name = "input33";
            input33.ReadOnly = false;
            input33.RightToLeft = RightToLeft.Yes;
            input33.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input33.SelectedKeyValueItem")));
            input33.ShowToolTipIcon = false;
            input33.Size = new Size(411, 30);
            input33.TabIndex = 60;
            input33.TextLength = 19;
            input33.ToolTipText = null;
            input33.Value = "";
            input33.WaterMarkText = "";
            // 
            // input32
            // 
            input32.BackColor = System.Drawing.Color.Transparent;
            input32.BorderVisible = true;
            input32.Caption = "סוג תיק";
            input32.CaptionLength = 16;
            input32.DataField = null;
            input32.FilePathFilter = null;
            input32.FilePathMultiselect = false;
            input32.FilePathTitle = null;
            input32.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input32.InputType = Input.InputTypes.TextBox;
            input32.Location = new Point(63, 126);
            input32.Margin = new Padding(4);
            input32.Name = "input32";
            input32.ReadOnly = false;
            input32.RightToLeft = RightToLeft.Yes;
            input32.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input32.SelectedKeyValueItem")));
            input32.ShowToolTipIcon = false;
            input32.Size = new Size(411, 30);
            input32.TabIndex = 59;
            input32.TextLength = 19;
            input32.ToolTipText = null;
            input32.Value = "";
            input32.Visible = false;
            input32.WaterMarkText = "";
            // 
            // input27
            // 
            input27.BackColor = System.Drawing.Color.Transparent;
            input27.BorderVisible = true;
            input27.Caption = "מספר תיק";
            input27.CaptionLength = 16;
            input27.DataField = null;
            input27.FilePathFilter = null;
            input27.FilePathMultiselect = false;
            input27.FilePathTitle = null;
            input27.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input27.InputType = Input.InputTypes.TextBox;
            input27.Location = new Point(63, 164);
            input27.Margin = new Padding(4);
            input27.Name = "input27";
            input27.ReadOnly = false;
            input27.RightToLeft = RightToLeft.Yes;
            input27.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input27.SelectedKeyValueItem")));
            input27.ShowToolTipIcon = false;
            input27.Size = new Size(411, 30);
            input27.TabIndex = 58;
            input27.TextLength = 19;
            input27.ToolTipText = null;
            input27.Value = "";
            input27.Visible = false;
            input27.WaterMarkText = "";
            // 
            // input22
            // 
            input22.BackColor = System.Drawing.Color.Transparent;
            input22.BorderVisible = true;
            input22.Caption = "בית משפט";
            input22.CaptionLength = 16;
            input22.DataField = null;
            input22.FilePathFilter = null;
            input22.FilePathMultiselect = false;
            input22.FilePathTitle = null;
            input22.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input22.InputType = Input.InputTypes.TextBox;
            input22.Location = new Point(63, 88);
            input22.Margin = new Padding(4);
            input22.Name = "input22";
            input22.ReadOnly = false;
            input22.RightToLeft = RightToLeft.Yes;
            input22.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input22.SelectedKeyValueItem")));
            input22.ShowToolTipIcon = false;
            input22.Size = new Size(411, 30);
            input22.TabIndex = 57;
            input22.TextLength = 19;
            input22.ToolTipText = null;
            input22.Value = "";
            input22.Visible = false;
            input22.WaterMarkText = "";
            // 
            // input29
            // 
            input29.BackColor = System.Drawing.Color.Transparent;
            input29.BorderVisible = true;
            input29.Caption = "סוג תיק";
            input29.CaptionLength = 16;
            input29.DataField = null;
            input29.FilePathFilter = null;
            input29.FilePathMultiselect = false;
            input29.FilePathTitle = null;
            input29.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            input29.InputType = Input.InputTypes.TextBox;
            input29.Location = new Point(63, 50);
            input29.Margin = new Padding(4);
            input29.Name = "input29";
            input29.ReadOnly = false;
            input29.RightToLeft = RightToLeft.Yes;
            input29.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input29.SelectedKeyValueItem")));
            input29.ShowToolTipIcon = false;
            input29.Size = new Size(411, 30);
            input29.TabIndex = 56;
            input29.TextLength = 19;
            input29.ToolTipText = null;
            input29.Value = "";
            input29.WaterMarkText = "";
            input29.EventListChange += new Input.InputListChangeEventHandler(this.input29_EventListChange);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add((Control)flowLayoutPanel2);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(984, 667);
            tabPage1.TabIndex = 12;
            tabPage1.Text = "מסך בחירה";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add((Control)btnSendPdf);
            flowLayoutPanel2.Controls.Add((Control)btnPrintPdf);
            flowLayoutPanel2.Controls.Add((Control)btnOpenEdit);
            flowLayoutPanel2.Controls.Add((Control)panel4);
            flowLayoutPanel2.Controls.Add((Control)button8);
            flowLayoutPanel2.Dock = DockStyle.Fill;
            flowLayoutPanel2.Location = new Point(3, 3);
            flowLayoutPanel2.Margin = new Padding(4);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(978, 661);
            flowLayoutPanel2.TabIndex = 3;
            // 
            // btnSendPdf
            // 
            btnSendPdf.BackColor = Color.WhiteSmoke;
            btnSendPdf.BackgroundImage = global::NetHozlapCommon.Properties.Resources.imgMotionSend;
            btnSendPdf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnSendPdf.FlatStyle = FlatStyle.Flat;
            btnSendPdf.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            btnSendPdf.ImageAlign = ContentAlignment.TopCenter;
            btnSendPdf.ImageKey = "(none)";
            btnSendPdf.Location = new Point(4, 4);
            btnSendPdf.Margin = new Padding(4);
            btnSendPdf.Name = "btnSendPdf";
            btnSendPdf.RightToLeft = RightToLeft.Yes;
            btnSendPdf.Size = new Size(316, 194);
            btnSendPdf.TabIndex = 1;
            btnSendPdf.Text = "שלח בתקשורת כלים שלובים";
            btnSendPdf.TextAlign = ContentAlignment.BottomCenter;
            btnSendPdf.UseVisualStyleBackColor = false;
            btnSendPdf.Click += new System.EventHandler(this.btnSendPdf_Click);
            // 
            // btnPrintPdf
            // 
            btnPrintPdf.BackColor = System.Drawing.Color.WhiteSmoke;
            btnPrintPdf.BackgroundImage = global::NetHozlapCommon.Properties.Resources.imgMotionSendAndPrint;
            btnPrintPdf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnPrintPdf.FlatStyle = FlatStyle.Flat;
            btnPrintPdf.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            btnPrintPdf.ImageAlign = ContentAlignment.TopCenter;
            btnPrintPdf.ImageKey = "(none)";
            btnPrintPdf.Location = new Point(328, 4);
            btnPrintPdf.Margin = new Padding(4);
            btnPrintPdf.Name = "btnPrintPdf";
            btnPrintPdf.RightToLeft = RightToLeft.Yes;
            btnPrintPdf.Size = new Size(316, 194);
            btnPrintPdf.TabIndex = 3;
            btnPrintPdf.Text = "שלח בתקשורת והדפס העתק";
            btnPrintPdf.TextAlign = ContentAlignment.BottomCenter;
            btnPrintPdf.UseVisualStyleBackColor = false;
            btnPrintPdf.Click += new System.EventHandler(this.btnSendAndPrintPdf_Click);
            // 
            // btnOpenEdit
            // 
            btnOpenEdit.BackgroundImage = global::NetHozlapCommon.Properties.Resources.imgMotionOpenView;
            btnOpenEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnOpenEdit.FlatStyle = FlatStyle.Flat;
            btnOpenEdit.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            btnOpenEdit.ImageAlign = ContentAlignment.TopCenter;
            btnOpenEdit.ImageKey = "(none)";
            btnOpenEdit.Location = new System.Drawing.Point(652, 4);
            btnOpenEdit.Margin = new Padding(4);
            btnOpenEdit.Name = "btnOpenEdit";
            btnOpenEdit.RightToLeft = RightToLeft.Yes;
            btnOpenEdit.Size = new Size(316, 194);
            btnOpenEdit.TabIndex = 2;
            btnOpenEdit.Text = "פתח טופס להגשה ידנית";
            btnOpenEdit.TextAlign = ContentAlignment.BottomCenter;
            btnOpenEdit.UseVisualStyleBackColor = true;
            btnOpenEdit.Click += new System.EventHandler(this.btnOpenEdit_Click);
            // 
            // panel4
            // 
            panel4.Controls.Add((Control)label7);
            panel4.Location = new Point(3, 205);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(969, 217);
            panel4.TabIndex = 14;
            // 
            // label7
            // 
            label7.Font = new Font("Arial", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            label7.ForeColor = Color.Brown;
            label7.Location = new Point(35, 20);
            label7.Name = "label7";
            label7.RightToLeft = RightToLeft.Yes;
            label7.Size = new Size(894, 169);
            label7.TabIndex = 13;
            label7.TextAlign = ContentAlignment.MiddleLeft;
            label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // button8
            // 
            button8.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            button8.Location = new Point(3, 428);
            button8.Name = "button8";
            button8.RightToLeft = RightToLeft.Yes;
            button8.Size = new Size(216, 30);
            button8.TabIndex = 15;
            button8.Text = "שמור";
            button8.TextAlign = ContentAlignment.BottomCenter;
            button8.UseVisualStyleBackColor = true;
            button8.Visible = false;
            // 
            // Form206
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(992, 693);
            Controls.Add((Control)tabControl1);
            Name = "Form206";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Form1";
            tabControl1.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            tabPage7.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tabPage10.ResumeLayout(false);
            tabPage10.PerformLayout();
            tabPage1.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
