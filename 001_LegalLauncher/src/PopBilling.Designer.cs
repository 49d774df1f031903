using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Legal.Launcher
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class PopBilling : Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PopBilling));
            txtBill = new TextBox();
            btnBill = new Button();
            LinkLabel1 = new LinkLabel();
            Clock1 = new Clock();
            SuspendLayout();
            // 
            // txtBill
            // 
            txtBill.Location = new Point(12, 155);
            txtBill.Name = "txtBill";
            txtBill.Size = new Size(150, 20);
            txtBill.TabIndex = 1;
            // 
            // btnBill
            // 
            btnBill.BackColor = SystemColors.ButtonFace;
            btnBill.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 177);
            btnBill.Location = new Point(12, 181);
            btnBill.Name = "btnBill";
            btnBill.Size = new Size(83, 27);
            btnBill.TabIndex = 2;
            btnBill.Text = "רישום חיוב";
            btnBill.UseVisualStyleBackColor = false;
            // 
            // LinkLabel1
            // 
            LinkLabel1.LinkColor = Color.White;
            LinkLabel1.Location = new Point(101, 189);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new Size(61, 19);
            LinkLabel1.TabIndex = 4;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "בחר/י תיק";
            // 
            // Clock1
            // 
            Clock1.BackColor = Color.Transparent;
            Clock1.IsStopwatch = false;
            Clock1.LinkInt = 0;
            Clock1.LinkText = "";
            Clock1.Location = new Point(12, 5);
            Clock1.Name = "Clock1";
            Clock1.SecondSpring = true;
            Clock1.ShowSecond = true;
            Clock1.Size = new Size(150, 150);
            Clock1.Style = Clock.VistaClockStyle.Silver;
            Clock1.TabIndex = 3;
            // 
            // PopBilling
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(169, 223);
            Controls.Add(LinkLabel1);
            Controls.Add(Clock1);
            Controls.Add(btnBill);
            Controls.Add(txtBill);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "PopBilling";
            RightToLeft = RightToLeft.Yes;
            Text = "ליגל טיימר";
            ResumeLayout(false);
            PerformLayout();
        }

        private TextBox _txtBill;

        internal virtual TextBox txtBill
        {
            get
            {
                return _txtBill;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = txtBill_TextChanged;
                EventHandler eventHandler1 = txtBill_GotFocus;
                if (_txtBill != null)
                {
                    _txtBill.TextChanged -= eventHandler;
                    _txtBill.GotFocus -= eventHandler1;
                }

                _txtBill = value;
                if (_txtBill != null)
                {
                    _txtBill.TextChanged += eventHandler;
                    _txtBill.GotFocus += eventHandler1;
                }
            }
        }

        private Button _btnBill;

        internal virtual Button btnBill
        {
            get
            {
                return _btnBill;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnBill_Click;
                if (_btnBill != null)
                {
                    _btnBill.Click -= eventHandler;
                }

                _btnBill = value;
                if (_btnBill != null)
                {
                    _btnBill.Click += eventHandler;
                }
            }
        }

        private Clock _Clock1;

        internal virtual Clock Clock1
        {
            get
            {
                return _Clock1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Clock1 = value;
            }
        }

        private LinkLabel _LinkLabel1;

        internal virtual LinkLabel LinkLabel1
        {
            get
            {
                return _LinkLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler linkLabelLinkClickedEventHandler = LinkLabel1_LinkClicked;
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked -= linkLabelLinkClickedEventHandler;
                }

                _LinkLabel1 = value;
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked += linkLabelLinkClickedEventHandler;
                }
            }
        }
    }
}
