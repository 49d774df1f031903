/*
 * Handles the Outlook ribbon's save buttons and files selected mail items or their attachments
 * into a case through a late-bound COM object. Both click handlers delegate to ButtonHelper and
 * turn any exception into a message box holding the message and stack trace. SaveFile32BIT and
 * SaveEmail32BIT each create their own COM object, call INIT on it, and throw if that returns
 * false. They then ask it for a target case, write data from Outlook to disk or into that case,
 * and register the result. The single-file menu's items are hidden at load except two.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace LegalOutlook
{
    public partial class RibbonMain
    {
        /// <summary>
        /// Any exception that reaches this handler is shown to the user instead of propagating to
        /// Outlook.
        /// </summary>
        private void btnSaveEmail_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            try
            {
                ButtonHelper.SaveEmail();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("תוסף ליגל - שגיאת סרגל" + Constants.vbCrLf + Constants.vbCrLf + ex.Message + Constants.vbCrLf + Constants.vbCrLf + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same error handling as the email button, but for the attachment-saving path.
        /// </summary>
        private void btnSaveFile_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            try
            {
                ButtonHelper.SaveFile();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("תוסף ליגל - שגיאת סרגל" + Constants.vbCrLf + Constants.vbCrLf + ex.Message + Constants.vbCrLf + Constants.vbCrLf + ex.StackTrace);
            }
        }

        /// <summary>
        /// For each selected mail item with attachments, the user picks attachments in a form, and
        /// each pick is saved either as a new version of an existing document or as a new document
        /// in the case chosen once up front.
        /// </summary>
        public void SaveFile32BIT()
        {
            // iRefID stays 0 and is passed by reference to AddMailOUT for every new document.
            int iRefID = 0;
            int iDocID = 0;

            // Multiple files (single or multiple items)
            Outlook.Explorer app_explorer = (Outlook.Explorer)PubVars.oApp.ActiveExplorer();
            if (app_explorer != null)
            {
                Outlook.Selection selection = app_explorer.Selection;
                // Late-bound COM object; every member used below resolves at run time, and results
                // go through Conversions to get typed values.
                dynamic oBase = Interaction.CreateObject("MasTelveraJumper.TelveraJumper");
                if (!Conversions.ToBoolean(oBase.INIT(true)))
                {
                    oBase = null;
                    throw new Exception("שרת הנתונים של ליגל מנותק. נסה שנית מאוחר יותר");
                }

                string sCurrentUser = Conversions.ToString(oBase.bSettings.CurrentUser);
                // A zero return means no case was chosen, and then nothing is saved.
                int iSelCase = Conversions.ToInteger(oBase.bCase.SelectCase);

                if (iSelCase != 0) //Case selected
                {
                    string sTempFolderName = Conversions.ToString(oBase.bFiles.GetTempFolderName);
                    //Foreach mailitem
                    foreach (Outlook.MailItem oSelItem in selection.OfType<Outlook.MailItem>())
                    {
                        Outlook.Attachments oAttachments = oSelItem.Attachments;

                        // Mail items without attachments are skipped, and no form is shown for
                        // them.
                        if (oAttachments.Count > 0)
                        {
                            string sCheckedFiles = "", sFileNames = "";
                            bool bSaveAsVersion = false;
                            frmSelAtt fSelectAttachments = new frmSelAtt();
                            fSelectAttachments.Clear();

                            int counter = oAttachments.Count;
                            // Outlook's Attachments collection is 1-based, so the loop runs from 1
                            // to Count inclusive.
                            for (int i = 1; i <= counter; i++)
                            {
                                string sFileToCheck = Path.GetFileNameWithoutExtension(oAttachments[i].DisplayName);
                                fSelectAttachments.AddFile(sFileToCheck);
                            }
                            // ShowList returns the checked entries joined by "@$@", and
                            // FileNameList holds matching names in the same separated form.
                            sCheckedFiles = fSelectAttachments.ShowList();
                            sFileNames = fSelectAttachments.FileNameList;
                            bSaveAsVersion = fSelectAttachments.SaveAsVersion;
                            fSelectAttachments = null;

                            // An empty result ends the whole method, not just this mail item, so
                            // later selected items are not processed.
                            if (sCheckedFiles.Length == 0)
                            {
                                return;
                            }

                            // For "3@$@5", arrCopyAttachments becomes ["3","5"], and each entry is
                            // later used directly as an index into oAttachments.
                            string[] arrCopyAttachments = Strings.Split(sCheckedFiles, "@$@");
                            string[] arrFilesName = Strings.Split(sFileNames, "@$@");

                            // The version path stores only the first checked attachment and then
                            // returns, so any further checked attachments and later mail items are
                            // not saved.
                            if (bSaveAsVersion) //Save as a new version of existing file
                            {
                                // An empty FileOpenAs means no existing document was chosen, so
                                // the method exits without saving.
                                if (Strings.Len(Conversions.ToString(oBase.bDocs.FileOpenAs)) == 0) //No file selected for save as version
                                {
                                    return;
                                }
                                int iFromActID = Conversions.ToInteger(oBase.bDocs.FileOpenAs_FromActID);
                                int iVersionDocID = Conversions.ToInteger(oBase.bDocs.AddDocNewVersion(ref iFromActID));
                                // A zero id means the new version could not be created, so the
                                // user is warned and nothing is written.
                                if (iVersionDocID == 0)
                                {
                                    Interaction.MsgBox("הפעולה נכשלה. לא ניתן לשמור את הצרופה בתוכנת ליגל", Constants.vbExclamation, null);
                                    return;
                                }

                                int attId = Convert.ToInt32(arrCopyAttachments[0]);
                                Outlook.Attachment oAttachment = oAttachments[attId];

                                string sFileName = oAttachment.DisplayName;
                                sFileName = Conversions.ToString(oBase.bFiles.GetFileName(ref sFileName));

                                string sDisplayName = oAttachment.DisplayName;
                                // sDisplayName is passed by reference, and whatever the call
                                // leaves in it is written back to the attachment's display name.
                                string sFileType = Conversions.ToString(oBase.bFiles.GetFileType(ref sDisplayName));
                                oAttachment.DisplayName = sDisplayName;
                                string sTargetFile = Conversions.ToString(oBase.bDocs.GetNewFileName(Conversions.ToString(iVersionDocID), ref sFileName, ref sFileType));

                                // An empty target path ends the method before any folder is
                                // created or file written.
                                if (Strings.Len(sTargetFile) == 0)
                                {
                                    return;
                                }
                                string sFilePath = Conversions.ToString(oBase.bFiles.GetFolderName(ref sTargetFile));

                                // The folder is created and the path registered before SaveAsFile
                                // writes the attachment there.
                                oBase.bFiles.FolderCreate(ref sFilePath);
                                oBase.bDocs.FileUpdateToAct(ref sTargetFile, ref iVersionDocID);

                                // Marks the source document as having versions once the new
                                // version's path is registered.
                                oBase.bDocs.FileUpdateHasVersions(ref iFromActID);

                                oAttachments[attId].SaveAsFile(sTargetFile);
                                return;
                            }

                            //Save as new document
                            int attCounter = Information.UBound(arrCopyAttachments);
                            // UBound gives the last index, so for two checked entries the loop
                            // runs i = 0 and 1; arrFilesName must hold at least as many entries as
                            // arrCopyAttachments.
                            for (int i = 0; i <= attCounter; i++)
                            {
                                string sNewFileName = Conversions.ToString(arrFilesName[i]);
                                int attId = Convert.ToInt32(arrCopyAttachments[i]);
                                Outlook.Attachment oAttachment = oAttachments[attId];

                                string sFileName = oAttachment.DisplayName;
                                sFileName = sNewFileName;

                                sFileName = Conversions.ToString(oBase.bFiles.GetFileName(ref sFileName));

                                // The date text uses the "dd/MM/yyyy" pattern, where '/' is
                                // replaced by the current culture's date separator.
                                iDocID = Conversions.ToInteger(oBase.bDocs.AddMailOUT(ref iSelCase, 0, ref sFileName, "", DateTime.Now.ToString("dd/MM/yyyy"), ref iRefID, ref sCurrentUser, "", 2));

                                string sDisplayName = oAttachment.DisplayName;
                                string sFileType = Conversions.ToString(oBase.bFiles.GetFileType(ref sDisplayName));
                                oAttachment.DisplayName = sDisplayName;
                                string sTargetFile = Conversions.ToString(oBase.bDocs.GetNewFileName(Conversions.ToString(iDocID), ref sFileName, ref sFileType));

                                // An empty target path returns from the method, leaving the
                                // document just added by AddMailOUT without a saved file.
                                if (Strings.Len(sTargetFile) == 0)
                                {
                                    return;
                                }

                                string sFilePath = Conversions.ToString(oBase.bFiles.GetFolderName(ref sTargetFile));

                                oBase.bFiles.FolderCreate(ref sFilePath);
                                oBase.bDocs.FileUpdateToAct(ref sTargetFile, ref iDocID);

                                oAttachments[attId].SaveAsFile(sTargetFile);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves each selected mail item as a temporary .msg file, imports it into a case, and
        /// deletes the temporary file.
        /// </summary>
        public void SaveEmail32BIT()
        {
            dynamic oBase;
            int iSelCase;
            string sFileSubject = "";

            // Without the Outlook application object there is no explorer to read a selection
            // from, so the user is warned and nothing else runs.
            if (Information.IsNothing(PubVars.oApp)) //Error - Outlook application undefined
            {
                Interaction.MsgBox("ארעה שגיאה. לא ניתן לשמור את המייל בתוכנת ליגל", MsgBoxStyle.Exclamation, null);
                return;
            }

            // Multiple files (single or multiple items)
            Outlook.Explorer app_explorer = (Outlook.Explorer)PubVars.oApp.ActiveExplorer();
            if (app_explorer != null)
            {
                Outlook.Selection selection = app_explorer.Selection;

                //Connect to the actiondata
                oBase = Interaction.CreateObject("MasTelveraJumper.TelveraJumper");
                if (!Conversions.ToBoolean(oBase.INIT(true)))
                {
                    oBase = null;
                    throw new Exception("שרת הנתונים של ליגל מנותק. נסה שנית מאוחר יותר");
                }

                // With exactly one item, FileSaveAs supplies the case and document name; with
                // several, the user only picks a case, and each mail keeps its own subject.
                if (selection.Count == 1)
                {
                    // Outlook selections are 1-based, so index 1 is the only selected item.
                    dynamic oFirstItem = selection[1];
                    string sSubject = Conversions.ToString(oFirstItem.Subject);
                    // The subject is passed by reference and written back to the item afterwards,
                    // so any change the call makes to it reaches the mail item.
                    string sFile = Conversions.ToString(oBase.bDocs.FileSaveAs(ref sSubject, false));
                    oFirstItem.Subject = sSubject;

                    // An empty path means the save dialog produced no target, so nothing is
                    // imported.
                    if (Strings.Len(sFile) == 0)
                    {
                        oBase = null;
                        return;
                    }
                    iSelCase = Conversions.ToInteger(oBase.bDocs.FileSaveAs_ToCaseID);
                    sFileSubject = Conversions.ToString(oBase.bDocs.FileSaveAs_DocName);
                    int iDocCatalogId = Conversions.ToInteger(oBase.bDocs.FileSaveAs_DocCatalogID);
                }
                else
                {
                    iSelCase = Conversions.ToInteger(oBase.bCase.SelectCase);
                    // Zero means no case was chosen, so the method exits before touching any item.
                    if (iSelCase == 0)
                    {
                        oBase = null;
                        return;
                    }
                }

                foreach (dynamic oItem in selection)
                {
                    // Only mail items are imported; other item classes in the selection are
                    // skipped, including a single selected non-mail item.
                    if (Operators.ConditionalCompareObjectEqual(oItem.Class, Outlook.OlObjectClass.olMail, false))
                    {
                        // Only the single-item path fills sFileSubject beforehand; otherwise each
                        // mail's own subject is used.
                        if (Strings.Len(sFileSubject) == 0)
                        {
                            sFileSubject = Conversions.ToString(oItem.Subject);
                        }
                        string sFile = Conversions.ToString(oBase.bFiles.GetTempFileName2("msg"));
                        oItem.SaveAs(sFile, Outlook.OlSaveAsType.olMSG);
                        oBase.ImportDoc(ref sFile, ref iSelCase, 0, false, ref sFileSubject);
                        // The temporary file is deleted only after ImportDoc returns.
                        oBase.bFiles.FileDelete(ref sFile);
                        // Clearing the subject makes the next mail fall back to its own subject
                        // instead of reusing this one.
                        sFileSubject = "";
                    }
                }
            }

            //Disconnect
            oBase = null;
        }

        /// <summary>
        /// Wired up in the constructor together with Disposed, Load and LoadImage; all four
        /// handlers have empty bodies.
        /// </summary>
        private void RibbonMain_Close(object sender, EventArgs e)
        {

        }

        private void RibbonMain_Disposed(object sender, EventArgs e)
        {

        }

        private void RibbonMain_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {

        }

        private void RibbonMain_LoadImage(object sender, Microsoft.Office.Tools.Ribbon.RibbonLoadImageEventArgs e)
        {

        }

        /// <summary>
        /// The menu is created hidden in InitializeComponent; when its items load, every button is
        /// hidden and then two are shown again.
        /// </summary>
        private void MenuSaveFileSingle_ItemsLoading(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            foreach (var button in MenuSaveFileSingle.Items)
            {
                button.Visible = false;
            }

            // Items is zero-based, so indexes 1 and 2 are Button2 and Button3 in the order they
            // were added.
            MenuSaveFileSingle.Items[1].Visible = true;
            MenuSaveFileSingle.Items[2].Visible = true;
        }
    }
}
