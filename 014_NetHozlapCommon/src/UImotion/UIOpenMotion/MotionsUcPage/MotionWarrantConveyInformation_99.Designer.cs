namespace  NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    partial class MotionWarrantConveyInformation_99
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionWarrantConveyInformation));
            this.inputCodeGorem = new NetHozlapCommon.Input();
            this.btnDelete = new System.Windows.Forms.Button();
            this.linkLabelAddAgent = new System.Windows.Forms.LinkLabel();
            this.listBoxCodeAgent = new System.Windows.Forms.ListBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTotal = new DataUI.InputData.TextBoxEX();
            this.SuspendLayout();
            // 
            // inputCodeGorem
            // 
            this.inputCodeGorem.BackColor = System.Drawing.Color.Transparent;
            this.inputCodeGorem.BorderVisible = true;
            this.inputCodeGorem.Caption = "בחר גורם ";
            this.inputCodeGorem.CaptionLength = 14;
            this.inputCodeGorem.DataField = null;
            this.inputCodeGorem.FilePathFilter = null;
            this.inputCodeGorem.FilePathMultiselect = false;
            this.inputCodeGorem.FilePathTitle = "";
            this.inputCodeGorem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputCodeGorem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputCodeGorem.InputType = NetHozlapCommon.Input.InputTypes.TYPE_TEXTBOX;
            this.inputCodeGorem.Location = new System.Drawing.Point(195, 43);
            this.inputCodeGorem.Margin = new System.Windows.Forms.Padding(4);
            this.inputCodeGorem.Name = "inputCodeGorem";
            this.inputCodeGorem.ReadOnly = false;
            this.inputCodeGorem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputCodeGorem.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputCodeGorem.SelectedKeyValueItem")));
            this.inputCodeGorem.ShowToolTipIcon = false;
            this.inputCodeGorem.Size = new System.Drawing.Size(578, 30);
            this.inputCodeGorem.TabIndex = 0;
            this.inputCodeGorem.TextLength = 38;
            this.inputCodeGorem.ToolTipText = null;
            this.inputCodeGorem.Value = "";
            this.inputCodeGorem.WaterMarkText = "";
            this.inputCodeGorem.EventKeyPress += new NetHozlapCommon.Input.InputKeyPressEventHandler(this.inputCodeGorem_EventKeyPress);
            this.inputCodeGorem.Load += new System.EventHandler(this.inputCodeGorem_Load);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnDelete.Location = new System.Drawing.Point(644, 279);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "הסר גורם ";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // linkLabelAddAgent
            // 
            this.linkLabelAddAgent.AutoSize = true;
            this.linkLabelAddAgent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabelAddAgent.Location = new System.Drawing.Point(48, 57);
            this.linkLabelAddAgent.Name = "linkLabelAddAgent";
            this.linkLabelAddAgent.Size = new System.Drawing.Size(103, 16);
            this.linkLabelAddAgent.TabIndex = 1;
            this.linkLabelAddAgent.TabStop = true;
            this.linkLabelAddAgent.Text = "הוסף גורם נוסף";
            this.linkLabelAddAgent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdd_LinkClicked);
            // 
            // listBoxCodeAgent
            // 
            this.listBoxCodeAgent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxCodeAgent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listBoxCodeAgent.FormattingEnabled = true;
            this.listBoxCodeAgent.ItemHeight = 19;
            this.listBoxCodeAgent.Location = new System.Drawing.Point(51, 80);
            this.listBoxCodeAgent.Name = "listBoxCodeAgent";
            this.listBoxCodeAgent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.listBoxCodeAgent.ScrollAlwaysVisible = true;
            this.listBoxCodeAgent.Size = new System.Drawing.Size(713, 194);
            this.listBoxCodeAgent.TabIndex = 11;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnAddGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnAddGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnAddGroup.Location = new System.Drawing.Point(456, 279);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(182, 30);
            this.btnAddGroup.TabIndex = 3;
            this.btnAddGroup.Text = "הוסף קבוצת גורמים";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.button1.Location = new System.Drawing.Point(51, 315);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.TabIndex = 12;
            this.button1.Text = "הסר הכל";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(134, 286);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(150, 19);
            this.label4.TabIndex = 17;
            this.label4.Text = "סכום אגרת תשלום:";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtTotal.Location = new System.Drawing.Point(51, 285);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(77, 20);
            this.txtTotal.TabIndex = 16;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTotal.WaterMarkText = "";
            // 
            // MotionWarrantConveyInformation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnAddGroup);
            this.Controls.Add(this.inputCodeGorem);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.linkLabelAddAgent);
            this.Controls.Add(this.listBoxCodeAgent);
            this.Name = "MotionWarrantConveyInformation";
            this.Size = new System.Drawing.Size(830, 380);
            this.Tag = "MotionThirdPartySeizure_ExistEntity";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetHozlapCommon.Input inputCodeGorem;


        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.LinkLabel linkLabelAddAgent;
        private System.Windows.Forms.ListBox listBoxCodeAgent;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private DataUI.InputData.TextBoxEX txtTotal;

    }
}
