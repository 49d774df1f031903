namespace LegalOutlook {
    partial class RibbonMain : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.Office.Tools.Ribbon.RibbonTab _TabAddinMain;
        private Microsoft.Office.Tools.Ribbon.RibbonGroup _grpSave;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _btnSaveEmail;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _btnSaveFile;
        private Microsoft.Office.Tools.Ribbon.RibbonSeparator _Separator1;
        private Microsoft.Office.Tools.Ribbon.RibbonMenu _MenuSaveFileSingle;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button1;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button2;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button3;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button4;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button5;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button6;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button7;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button8;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _Button9;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public RibbonMain(global::System.ComponentModel.IContainer container) : 
                this()
        {
            if ((container != null))
            {
                container.Add(this);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public RibbonMain() : 
                base(Globals.Factory.GetRibbonFactory())
        {
            this.Close += new System.EventHandler(this.RibbonMain_Close);
            this.Disposed += new System.EventHandler(this.RibbonMain_Disposed);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.RibbonMain_Load);
            this.LoadImage += new Microsoft.Office.Tools.Ribbon.RibbonLoadImageEventHandler(this.RibbonMain_LoadImage);
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try {
                if ((disposing && (components != null))) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.TabAddinMain = this.Factory.CreateRibbonTab();
            this.grpSave = this.Factory.CreateRibbonGroup();
            this.btnSaveEmail = this.Factory.CreateRibbonButton();
            this.Separator1 = this.Factory.CreateRibbonSeparator();
            this.btnSaveFile = this.Factory.CreateRibbonButton();
            this.MenuSaveFileSingle = this.Factory.CreateRibbonMenu();
            this.Button1 = this.Factory.CreateRibbonButton();
            this.Button2 = this.Factory.CreateRibbonButton();
            this.Button3 = this.Factory.CreateRibbonButton();
            this.Button4 = this.Factory.CreateRibbonButton();
            this.Button5 = this.Factory.CreateRibbonButton();
            this.Button6 = this.Factory.CreateRibbonButton();
            this.Button7 = this.Factory.CreateRibbonButton();
            this.Button8 = this.Factory.CreateRibbonButton();
            this.Button9 = this.Factory.CreateRibbonButton();
            this.TabAddinMain.SuspendLayout();
            this.grpSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabAddinMain
            // 
            this.TabAddinMain.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.TabAddinMain.Groups.Add(this.grpSave);
            this.TabAddinMain.Label = "ליגל";
            this.TabAddinMain.Name = "TabAddinMain";
            // 
            // grpSave
            // 
            this.grpSave.Items.Add(this.btnSaveEmail);
            this.grpSave.Items.Add(this.Separator1);
            this.grpSave.Items.Add(this.btnSaveFile);
            this.grpSave.Items.Add(this.MenuSaveFileSingle);
            this.grpSave.Label = "תיוק";
            this.grpSave.Name = "grpSave";
            // 
            // btnSaveEmail
            // 
            this.btnSaveEmail.Image = global::LegalOutlook.My.Resources.Resources.email_add;
            this.btnSaveEmail.Label = "תיוק מייל לתיק לקוח";
            this.btnSaveEmail.Name = "btnSaveEmail";
            this.btnSaveEmail.ScreenTip = "תיוק המייל לתוכנת ליגל";
            this.btnSaveEmail.ShowImage = true;
            this.btnSaveEmail.SuperTip = "לחיצה על לחצן זה תאפשר שמירה של המייל הנבחר ישירות לתיק לקוח בתוכנת ליגל";
            this.btnSaveEmail.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSaveEmail_Click);
            // 
            // Separator1
            // 
            this.Separator1.Name = "Separator1";
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Image = global::LegalOutlook.My.Resources.Resources.layout_add;
            this.btnSaveFile.Label = "תיוק קובץ לתיק לקוח";
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.ScreenTip = "תיוק קובץ מתוך מייל";
            this.btnSaveFile.ShowImage = true;
            this.btnSaveFile.SuperTip = "תיוק קובץ אחד או יותר מתוך הצרופות למייל ישירות לתוך תיק לקוח בתוכנת ליגל";
            this.btnSaveFile.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSaveFile_Click);
            // 
            // MenuSaveFileSingle
            // 
            this.MenuSaveFileSingle.Items.Add(this.Button1);
            this.MenuSaveFileSingle.Items.Add(this.Button2);
            this.MenuSaveFileSingle.Items.Add(this.Button3);
            this.MenuSaveFileSingle.Items.Add(this.Button4);
            this.MenuSaveFileSingle.Items.Add(this.Button5);
            this.MenuSaveFileSingle.Items.Add(this.Button6);
            this.MenuSaveFileSingle.Items.Add(this.Button7);
            this.MenuSaveFileSingle.Items.Add(this.Button8);
            this.MenuSaveFileSingle.Items.Add(this.Button9);
            this.MenuSaveFileSingle.Label = "תיוק קובץ בודד לתיק";
            this.MenuSaveFileSingle.Name = "MenuSaveFileSingle";
            this.MenuSaveFileSingle.ShowImage = true;
            this.MenuSaveFileSingle.Visible = false;
            this.MenuSaveFileSingle.ItemsLoading += MenuSaveFileSingle_ItemsLoading;
            // 
            // Button1
            // 
            this.Button1.Label = "Button1";
            this.Button1.Name = "Button1";
            this.Button1.ShowImage = true;
            // 
            // Button2
            // 
            this.Button2.Label = "Button1";
            this.Button2.Name = "Button2";
            this.Button2.ShowImage = true;
            // 
            // Button3
            // 
            this.Button3.Label = "Button1";
            this.Button3.Name = "Button3";
            this.Button3.ShowImage = true;
            // 
            // Button4
            // 
            this.Button4.Label = "Button1";
            this.Button4.Name = "Button4";
            this.Button4.ShowImage = true;
            // 
            // Button5
            // 
            this.Button5.Label = "Button1";
            this.Button5.Name = "Button5";
            this.Button5.ShowImage = true;
            // 
            // Button6
            // 
            this.Button6.Label = "Button1";
            this.Button6.Name = "Button6";
            this.Button6.ShowImage = true;
            // 
            // Button7
            // 
            this.Button7.Label = "Button1";
            this.Button7.Name = "Button7";
            this.Button7.ShowImage = true;
            // 
            // Button8
            // 
            this.Button8.Label = "Button1";
            this.Button8.Name = "Button8";
            this.Button8.ShowImage = true;
            // 
            // Button9
            // 
            this.Button9.Label = "Button1";
            this.Button9.Name = "Button9";
            this.Button9.ShowImage = true;
            // 
            // RibbonMain
            // 
            this.Name = "RibbonMain";
            this.RibbonType = "Microsoft.Outlook.Explorer";
            this.Tabs.Add(this.TabAddinMain);
            this.TabAddinMain.ResumeLayout(false);
            this.TabAddinMain.PerformLayout();
            this.grpSave.ResumeLayout(false);
            this.grpSave.PerformLayout();
            this.ResumeLayout(false);
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonTab TabAddinMain
        {
            get
            {
                return this._TabAddinMain;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TabAddinMain = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpSave
        {
            get
            {
                return this._grpSave;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._grpSave = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSaveEmail
        {
            get
            {
                return this._btnSaveEmail;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._btnSaveEmail = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSaveFile
        {
            get
            {
                return this._btnSaveFile;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._btnSaveFile = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator Separator1
        {
            get
            {
                return this._Separator1;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Separator1 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu MenuSaveFileSingle
        {
            get
            {
                return this._MenuSaveFileSingle;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._MenuSaveFileSingle = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button1
        {
            get
            {
                return this._Button1;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button1 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button2
        {
            get
            {
                return this._Button2;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button2 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button3
        {
            get
            {
                return this._Button3;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button3 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button4
        {
            get
            {
                return this._Button4;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button4 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button5
        {
            get
            {
                return this._Button5;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button5 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button6
        {
            get
            {
                return this._Button6;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button6 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button7
        {
            get
            {
                return this._Button7;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button7 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button8
        {
            get
            {
                return this._Button8;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button8 = value;
            }
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Button9
        {
            get
            {
                return this._Button9;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Button9 = value;
            }
        }
    }
}
