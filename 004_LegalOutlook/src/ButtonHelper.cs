using System;
using System.IO;
using System.Linq;
using LegalNetLib.Core;
using LegalNetLib.UIModels;
using LegalNetLib.WorkFlow;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace LegalOutlook
{
    /// <summary>
    /// The ribbons' filing buttons: the flow of RibbonMain.SaveEmail32BIT / SaveFile32BIT, done with LegalNetLib
    /// (its dialogs and Events) instead of the host's COM object.
    /// </summary>
    internal static class ButtonHelper
    {
        /// <summary>Files the selected mail(s), each as a .msg document, into a case.</summary>
        public static void SaveEmail()
        {
            int iSelCase;
            string sFileSubject = "";

            if (Information.IsNothing(PubVars.oApp)) //Error - Outlook application undefined
            {
                Interaction.MsgBox("ארעה שגיאה. לא ניתן לשמור את המייל בתוכנת ליגל", MsgBoxStyle.Exclamation, null);
                return;
            }

            Outlook.Explorer app_explorer = PubVars.oApp.ActiveExplorer();
            if (app_explorer == null) return;
            Outlook.Selection selection = app_explorer.Selection;

            // One mail: the save dialog gives the case and the document name; several: only the case.
            if (selection.Count == 1)
            {
                dynamic oFirstItem = selection[1];
                SaveDialogData dm = new DocWorkFlow().SaveAsDialog(Conversions.ToString(oFirstItem.Subject));
                if (dm == null) return;
                iSelCase = dm.Matter.ID;
                sFileSubject = dm.FileName;
            }
            else
            {
                iSelCase = SelectCase();
                if (iSelCase == 0) return;
            }

            using (Events events = new Events(true))
            {
                foreach (dynamic oItem in selection)
                {
                    if (Operators.ConditionalCompareObjectEqual(oItem.Class, Outlook.OlObjectClass.olMail, false))
                    {
                        if (Strings.Len(sFileSubject) == 0)
                        {
                            sFileSubject = Conversions.ToString(oItem.Subject);
                        }
                        // The mail goes to a temporary .msg file that the import moves into the case.
                        string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".msg");
                        oItem.SaveAs(sFile, Outlook.OlSaveAsType.olMSG);
                        events.ImportFileAsEventDoc(sFile, iSelCase, sFileSubject, false);
                        sFileSubject = "";
                    }
                }
            }
        }

        /// <summary>Files chosen attachments of the selected mail(s) into a case, as new documents or as a new version.</summary>
        public static void SaveFile()
        {
            Outlook.Explorer app_explorer = PubVars.oApp.ActiveExplorer();
            if (app_explorer == null) return;
            Outlook.Selection selection = app_explorer.Selection;

            int iSelCase = SelectCase();
            if (iSelCase == 0) return;

            foreach (Outlook.MailItem oSelItem in selection.OfType<Outlook.MailItem>())
            {
                Outlook.Attachments oAttachments = oSelItem.Attachments;
                if (oAttachments.Count == 0) continue;

                frmSelAtt fSelectAttachments = new frmSelAtt();
                fSelectAttachments.Clear();
                for (int i = 1; i <= oAttachments.Count; i++)
                {
                    fSelectAttachments.AddFile(Path.GetFileNameWithoutExtension(oAttachments[i].DisplayName));
                }
                string sCheckedFiles = fSelectAttachments.ShowList();
                string sFileNames = fSelectAttachments.FileNameList;
                bool bSaveAsVersion = fSelectAttachments.SaveAsVersion;
                fSelectAttachments.Dispose();

                if (sCheckedFiles.Length == 0) return;

                string[] arrCopyAttachments = Strings.Split(sCheckedFiles, "@$@");
                string[] arrFilesName = Strings.Split(sFileNames, "@$@");

                // LegalNetLib's versions are Word documents (SaveAsDocXVersion gives a .docx path), so another type is filed as a new document
                if (bSaveAsVersion && Path.GetExtension(oAttachments[Convert.ToInt32(arrCopyAttachments[0])].FileName).Equals(".docx", StringComparison.OrdinalIgnoreCase)) //Save the first checked file as a new version of an existing document
                {
                    string sTargetFile = new DocWorkFlow().SaveAsDocXVersion();
                    if (Strings.Len(sTargetFile) == 0) return;
                    oAttachments[Convert.ToInt32(arrCopyAttachments[0])].SaveAsFile(sTargetFile);
                    return;
                }

                //Save as new documents
                using (Events events = new Events(true))
                {
                    for (int i = 0; i <= Information.UBound(arrCopyAttachments); i++)
                    {
                        Outlook.Attachment oAttachment = oAttachments[Convert.ToInt32(arrCopyAttachments[i])];
                        string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(oAttachment.FileName));
                        oAttachment.SaveAsFile(sFile);
                        if (events.ImportFileAsEventDoc(sFile, iSelCase, arrFilesName[i], true) == -1)
                        {
                            Interaction.MsgBox("הפעולה נכשלה. לא ניתן לשמור את הצרופה בתוכנת ליגל", MsgBoxStyle.Exclamation, null);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>The case picked in LegalNetLib's save dialog; 0 when cancelled.</summary>
        static int SelectCase()
        {
            SaveDialogData dm = new DocWorkFlow().SaveAsDialog("");
            return dm == null ? 0 : dm.Matter.ID;
        }
    }
}
