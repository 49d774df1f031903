/*
 * Adds two Outlook ribbons: one on the mail compose window that attaches documents picked through
 * a dialog to the message being written, and one on the mail read window whose two buttons hand
 * work to ButtonHelper. Each ribbon builds its tab, group and buttons in InitializeComponent.
 * Assigning a button there goes through its property setter, which hooks that button's Click
 * handler, so that assignment is what connects a click to its code. Every click handler catches
 * any exception and shows its message in a message box, so the exception does not reach Outlook.
 */
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using LegalNetLib;
using Microsoft.Office.Core;
using LegalNetLib.Core;
using LegalNetLib.Models;
using LegalNetLib.Shared;

namespace LegalOutlook
{
    public partial class RibbonCompose : RibbonBase
    {
        /// <summary>
        /// Adds the ribbon to the supplied container, so disposing the container also disposes the
        /// ribbon; a null container is skipped and the ribbon is left unowned.
        /// </summary>
        [DebuggerNonUserCode]
        public RibbonCompose(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// Gets the ribbon factory from Globals and subscribes the lifecycle events before
        /// InitializeComponent creates the tab, group and button.
        /// </summary>
        [DebuggerNonUserCode]
        public RibbonCompose() : base(Globals.Factory.GetRibbonFactory())
        {
            this.Close += this.RibbonCompose_Close;
            this.Disposed += this.RibbonCompose_Disposed;
            this.Load += this.RibbonCompose_Load;
            this.LoadImage += this.RibbonCompose_LoadImage;
            this.InitializeComponent();
        }

        /// <summary>
        /// Components are disposed only when disposing is true; base.Dispose sits in finally so it
        /// runs even if component disposal throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Ribbon controls must come from this.Factory, not from constructors. RibbonType
        /// "Microsoft.Outlook.Mail.Compose" shows this ribbon only in compose inspectors, which is
        /// why AttachFileFromLegal can treat the control context as an Inspector holding a
        /// MailItem.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.Tab1 = this.Factory.CreateRibbonTab();
            this.Group1 = this.Factory.CreateRibbonGroup();
            this.btnAddFromLegal = this.Factory.CreateRibbonButton();
            this.Tab1.SuspendLayout();
            this.Group1.SuspendLayout();
            base.SuspendLayout();
            this.Tab1.ControlId.ControlIdType = RibbonControlIdType.Office;
            this.Tab1.Groups.Add(this.Group1);
            this.Tab1.Label = "ליגל";
            this.Tab1.Name = "Tab1";
            this.Group1.Items.Add(this.btnAddFromLegal);
            this.Group1.Label = "בחירה  מליגל";
            this.Group1.Name = "Group1";
            this.btnAddFromLegal.Image = My.Resources.Resources.page_link;
            this.btnAddFromLegal.Label = "צרף קובץ מתוכנת ליגל";
            this.btnAddFromLegal.Name = "btnAddFromLegal";
            this.btnAddFromLegal.ShowImage = true;
            this.Name = "RibbonCompose";
            this.RibbonType = "Microsoft.Outlook.Mail.Compose";
            this.Tabs.Add(this.Tab1);
            this.Tab1.ResumeLayout(false);
            this.Tab1.PerformLayout();
            this.Group1.ResumeLayout(false);
            this.Group1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The Synchronized setter locks on the ribbon instance while storing the tab; the getter
        /// takes no lock.
        /// </summary>
        internal virtual RibbonTab Tab1
        {
            get
            {
                return this._Tab1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Tab1 = value;
            }
        }

        internal virtual RibbonGroup Group1
        {
            get
            {
                return this._Group1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Group1 = value;
            }
        }

        internal virtual RibbonButton btnAddFromLegal
        {
            get
            {
                return this._btnAddFromLegal;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate to the same method and target compares equal, so the -= below
                // removes the subscription made by an earlier assignment. Replacing the button
                // therefore moves the click handler to the new button instead of leaving it on
                // both, and assigning null only unhooks it.
                RibbonControlEventHandler handler = new RibbonControlEventHandler(this.btnAddFromLegal_Click);
                RibbonButton button = this._btnAddFromLegal;
                if (button != null)
                {
                    button.Click -= handler;
                }
                this._btnAddFromLegal = value;
                button = this._btnAddFromLegal;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        /// <summary>
        /// ProjectData.SetProjectError and ClearProjectError keep the Visual Basic Err object in
        /// step with the caught exception around the message box.
        /// </summary>
        private void btnAddFromLegal_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                this.AttachFileFromLegal(e.Control);
            }
            catch (Exception E)
            {
                ProjectData.SetProjectError(E);
                Interaction.MsgBox("תוסף ליגל - שגיאת סרגל\r\n\r\n" + E.Message, MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// OpenDiaolgFiles returns the chosen documents; a null or empty list ends the method
        /// without touching the mail. The ShowSubjectToEmail setting is read once before the loop
        /// and decides for every file whether a display name is passed.
        /// </summary>
        private void AttachFileFromLegal(IRibbonControl ctl)
        {
            string filePath;
            bool flag;
            string fixedPathForLocalComputer;
            string displayName;

            List<ActDocument> files = new LegalNetLib.WorkFlow.DocWorkFlow().OpenDiaolgFiles();
            if ((!Information.IsNothing(files)) && (files.Count != 0))
            {
                flag = Helper.nzBool(LegalNetLib.Data.RegData.GetValue("ShowSubjectToEmail", ""));
                // The inspector's current item is cast to MailItem; if it is some other item the
                // cast throws, and the click handler reports the exception in a message box.
                Microsoft.Office.Interop.Outlook.MailItem currentItem = (Microsoft.Office.Interop.Outlook.MailItem)((Microsoft.Office.Interop.Outlook.Inspector)ctl.Context).CurrentItem;
                foreach (ActDocument doc in files)
                {
                    // Each document's Attachment path is cast through ActModel and mapped with
                    // GetFixedPathForLocalComputer. The mapped path is what Outlook reads, while
                    // the display name comes from the unmapped path: for "Contract.v2.pdf" it is
                    // "Contract.v2", since only the last extension is dropped.
                    filePath = ((ActModel)doc).Attachment;
                    fixedPathForLocalComputer = LegalNetLib.Core.Events.GetFixedPathForLocalComputer(filePath);
                    if (flag)
                    {
                        displayName = Path.GetFileNameWithoutExtension(filePath);
                        // Attachments.Add takes source, type, position and display name;
                        // Missing.Value leaves type and position at Outlook's defaults.
                        currentItem.Attachments.Add(fixedPathForLocalComputer, RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), displayName);
                    }
                    else
                    {
                        currentItem.Attachments.Add(fixedPathForLocalComputer, RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Late-bound path that creates the COM object registered as MasTelveraJumper.TelveraJumper
        /// and calls it by member name. INIT(true) must return true, otherwise the method throws
        /// before any file is chosen.
        /// </summary>
        private void AttachFileFromLegal32BIT(IRibbonControl ctl)
        {
            int index;
            bool flag;
            string displayName;
            object jumper = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
            if (!Conversions.ToBoolean(NewLateBinding.LateGet(jumper, null, "INIT", new object[] { true }, null, null, null)))
            {
                jumper = null;
                throw new Exception("שרת הנתונים של ליגל מנותק. נסה שנית מאוחר יותר");
            }
            // FileOpenAs on the bDocs member returns the chosen paths joined by semicolons; an
            // empty string ends the method with nothing attached.
            string path = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(jumper, null, "bDocs", new object[0], null, null, null), null, "FileOpenAs", new object[] { "", true }, null, null, null));
            // Here ShowSubjectToEmail is read through the object's bSettings.RegDBGet and
            // converted with PubVars.nzBool.
            flag = PubVars.nzBool(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(jumper, null, "bSettings", new object[0], null, null, null), null, "RegDBGet", new object[] { "ShowSubjectToEmail", true }, null, null, null)));
            if (Strings.Len(path) == 0)
            {
                jumper = null;
            }
            else
            {
                // Split turns "a.doc;b.pdf" into two entries; UBound then gives 1, so the loop
                // visits indexes 0 and 1.
                object paths = Strings.Split(path, ";", -1, CompareMethod.Binary);
                Microsoft.Office.Interop.Outlook.MailItem item = (Microsoft.Office.Interop.Outlook.MailItem)((Microsoft.Office.Interop.Outlook.Inspector)ctl.Context).CurrentItem;
                int lastIndex = Information.UBound((Array)paths, 1);
                for (index = 0; index <= lastIndex; index++)
                {
                    path = Conversions.ToString(NewLateBinding.LateIndexGet(paths, new object[] { index }, null));
                    string fixedPathForLocalComputer = LegalNetLib.Core.Events.GetFixedPathForLocalComputer(path);
                    if (flag)
                    {
                        // When the setting is on, the display name comes from
                        // GetActTeurFromDocPath rather than from the file name. The call passes
                        // path by reference: copyBack starts true, and if the late binder leaves
                        // it true, the value the call wrote back replaces path.
                        object docs = NewLateBinding.LateGet(jumper, null, "bDocs", new object[0], null, null, null);
                        string memberName = "GetActTeurFromDocPath";
                        object[] arguments = new object[] { path };
                        object[] argumentsRef = arguments;
                        bool[] copyBack = new bool[] { true };
                        bool[] copyBackRef = copyBack;
                        object description = NewLateBinding.LateGet(docs, null, memberName, arguments, null, null, copyBack);
                        if (copyBackRef[0])
                        {
                            path = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(argumentsRef[0]), typeof(string));
                        }
                        displayName = Conversions.ToString(description);
                        item.Attachments.Add(fixedPathForLocalComputer, RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), displayName);
                    }
                    else
                    {
                        item.Attachments.Add(fixedPathForLocalComputer, RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value));
                    }
                }
                // Dropping the reference lets the COM object be released once the loop has
                // attached every path.
                jumper = null;
            }
        }

        private void RibbonCompose_Close(object sender, EventArgs e)
        {
        }

        private void RibbonCompose_Disposed(object sender, EventArgs e)
        {
        }

        private void RibbonCompose_Load(object sender, RibbonUIEventArgs e)
        {
        }

        private void RibbonCompose_LoadImage(object sender, RibbonLoadImageEventArgs e)
        {
        }
    }

    public partial class RibbonMailItem : RibbonBase
    {
        /// <summary>
        /// Same container registration as RibbonCompose: the container disposes the ribbon, and a
        /// null container is skipped.
        /// </summary>
        [DebuggerNonUserCode]
        public RibbonMailItem(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// Gets the ribbon factory from Globals and builds the controls; this ribbon subscribes no
        /// lifecycle events.
        /// </summary>
        [DebuggerNonUserCode]
        public RibbonMailItem() : base(Globals.Factory.GetRibbonFactory())
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// As in RibbonCompose, base.Dispose runs in finally whether or not component disposal
        /// throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// RibbonType "Microsoft.Outlook.Mail.Read" shows this ribbon only when a received mail is
        /// open. The separator sits between the two buttons in the one group.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            Tab1 = Factory.CreateRibbonTab();
            Group1 = Factory.CreateRibbonGroup();
            btnSaveEmail = Factory.CreateRibbonButton();
            Separator1 = Factory.CreateRibbonSeparator();
            btnSaveFile = Factory.CreateRibbonButton();
            Tab1.SuspendLayout();
            Group1.SuspendLayout();
            SuspendLayout();
            Tab1.ControlId.ControlIdType = RibbonControlIdType.Office;
            Tab1.Groups.Add(Group1);
            Tab1.Label = "ליגל";
            Tab1.Name = "Tab1";
            Group1.Items.Add(btnSaveEmail);
            Group1.Items.Add(Separator1);
            Group1.Items.Add(btnSaveFile);
            Group1.Label = "תיוק";
            Group1.Name = "Group1";
            btnSaveEmail.Image = My.Resources.Resources.email_add;
            btnSaveEmail.Label = "תיוק מייל לתיק לקוח";
            btnSaveEmail.Name = "btnSaveEmail";
            btnSaveEmail.ScreenTip = "תיוק המייל לתוכנת ליגל";
            btnSaveEmail.ShowImage = true;
            btnSaveEmail.SuperTip = "לחיצה על לחצן זה תאפשר שמירה של המייל הנבחר ישירות לתיק לקוח בתוכנת ליגל";
            Separator1.Name = "Separator1";
            btnSaveFile.Image = My.Resources.Resources.layout_add;
            btnSaveFile.Label = "תיוק קובץ לתיק לקוח";
            btnSaveFile.Name = "btnSaveFile";
            btnSaveFile.ScreenTip = "תיוק קובץ מתוך מייל";
            btnSaveFile.ShowImage = true;
            btnSaveFile.SuperTip = "תיוק קובץ אחד או יותר מתוך הצרופות למייל ישירות לתוך תיק לקוח בתוכנת ליגל";
            Name = "RibbonMailItem";
            RibbonType = "Microsoft.Outlook.Mail.Read";
            Tabs.Add(Tab1);
            Tab1.ResumeLayout(false);
            Tab1.PerformLayout();
            Group1.ResumeLayout(false);
            Group1.PerformLayout();
            ResumeLayout(false);

        }

        internal virtual RibbonTab Tab1
        {
            get
            {
                return this._Tab1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Tab1 = value;
            }
        }

        internal virtual RibbonGroup Group1
        {
            get
            {
                return this._Group1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Group1 = value;
            }
        }

        internal virtual RibbonButton btnSaveEmail
        {
            get
            {
                return this._btnSaveEmail;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same subscription move as btnAddFromLegal: the handler is removed from the
                // previous button and added to the new one.
                RibbonControlEventHandler handler = new RibbonControlEventHandler(this.btnSaveEmail_Click);
                RibbonButton button = this._btnSaveEmail;
                if (button != null)
                {
                    button.Click -= handler;
                }
                this._btnSaveEmail = value;
                button = this._btnSaveEmail;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        internal virtual RibbonSeparator Separator1
        {
            get
            {
                return this._Separator1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Separator1 = value;
            }
        }

        internal virtual RibbonButton btnSaveFile
        {
            get
            {
                return this._btnSaveFile;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Hooks btnSaveFile_Click with the same remove-then-add order, so a replaced
                // button never keeps the handler.
                RibbonControlEventHandler handler = new RibbonControlEventHandler(this.btnSaveFile_Click);
                RibbonButton button = this._btnSaveFile;
                if (button != null)
                {
                    button.Click -= handler;
                }
                this._btnSaveFile = value;
                button = this._btnSaveFile;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        /// <summary>
        /// ButtonHelper.SaveEmail receives nothing from the ribbon, not even the clicked control,
        /// so which mail it files is decided inside ButtonHelper.
        /// </summary>
        private void btnSaveEmail_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                ButtonHelper.SaveEmail();
            }
            catch (Exception E)
            {
                ProjectData.SetProjectError(E);
                Interaction.MsgBox("תוסף ליגל - שגיאת סרגל\r\n\r\n" + E.Message, MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Like SaveEmail, SaveFile receives no context from the ribbon; any exception it throws is
        /// shown with the same message box text.
        /// </summary>
        private void btnSaveFile_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                ButtonHelper.SaveFile();
            }
            catch (Exception E)
            {
                ProjectData.SetProjectError(E);
                Interaction.MsgBox("תוסף ליגל - שגיאת סרגל\r\n\r\n" + E.Message, MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
        }
    }
}
