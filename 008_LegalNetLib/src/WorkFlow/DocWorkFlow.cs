/*
 * Runs the open and save dialogs for legal documents and turns the user's choice into document
 * records or file paths. The open methods show frmOpenDoc, filtered by extension where given, and
 * return the chosen ActDocument or list, or null on cancel. The save methods pick one of two save
 * dialogs by a setting. Inside one DataAccess scope they create a document row, build a .docx
 * attachment path from its new ID, and store that path. The version methods hand the work to
 * Events. On the cancel and success paths each form is disposed only after its Datamodel has been
 * read.
 */
namespace LegalNetLib.WorkFlow
{
    using LegalNetLib.Core;
    using LegalNetLib.Data;
    using LegalNetLib.Helpers;
    using LegalNetLib.Models;
    using LegalNetLib.UIControls;
    using LegalNetLib.UIForms;
    using LegalNetLib.UIModels;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class DocWorkFlow
    {
        /// <summary>
        /// Outcome of the last dialog, but only from the methods that assign it. The Excel and
        /// multi-file open dialogs and SaveAsDocXVersionSelf leave it unchanged, so it can be
        /// stale.
        /// </summary>
        public DialogResult Result 
        {
            get; set ; 
        }

        public void TEST() 
        {
        }

        #region open dialogs

        /// <summary>
        /// Shows the open dialog limited to .xls and .xlsx. Returns the selected document, or null
        /// if the user cancels.
        /// </summary>
        public ActDocument OpenDiaolgXlsInExcelApp()
        {
            try {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmOpenDoc d = new frmOpenDoc(new string[] { ".xls", ".xlsx" });
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    d.Dispose();
                    d = null;
                    return null;
                }
                // Read before Dispose, because the result lives on the form's data model.
                var ret = d.Datamodel.Document;
                d.Dispose();
                d = null;
                return ret;
            } catch (Exception ex) {
                // The cursor goes back to the arrow only when an exception is rethrown. On a
                // normal return it stays as it was set above.
                System.Windows.Forms.Cursor.Current = Cursors.Arrow;
                throw ex;
            }
        }

        /// <summary>
        /// Same flow as the Excel variant for .doc and .docx, but it also records the dialog
        /// outcome in Result.
        /// </summary>
        public ActDocument OpenDiaolgDocXInWordApp()
        {
            try {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmOpenDoc d = new frmOpenDoc(new string[] { ".doc", ".docx" });
                this.Result = d.ShowDialog();
                if (this.Result == DialogResult.Cancel)
                {
                    d.Dispose();
                    d = null;
                    return null;
                }
                var ret = d.Datamodel.Document;
                d.Dispose();
                d = null;
                return ret;
            } catch (Exception ex) {
                System.Windows.Forms.Cursor.Current = Cursors.Arrow;
                throw ex;
            }
        }

        public string SaveAsDocXInLegalDB(string defaultfilePath = "מסמך")
        {
            // Prefills the dialog with the default path, minus its extension and act ID.
            string defaultName = Events.GetFileNameWithoutExtAndActID(defaultfilePath);
            UIMetroForm d = null;
            // Both dialogs derive from UIMetroForm, so the rest of the method reads Datamodel the
            // same way whichever one is shown.
            if (Settings.UseSaveWithListDialog())
            {
                d = new frmSaveDocWithList(defaultName);
            }
            else
            {
                d = new frmSaveDoc(defaultName);
            }
            this.Result = d.ShowDialog();
            // Cancel yields an empty string, not null, so callers should test for empty.
            if (this.Result == DialogResult.Cancel)
            {
                d.Dispose();
                return string.Empty;
            }
            SaveDialogData dm = d.Datamodel;
            d.Dispose();

            using(DataAccess da = new DataAccess())
            {
                // The new row is tied to the chosen matter. The file name becomes its subject and
                // the current user its sender.
                ActDocument act = new ActDocument() { CaseID = dm.Matter.ID, Subject = dm.FileName, FromName = RegData.CurrentUserName };
                act.PersistToDB(da);
                // An ID of 0 after persisting means no row ID was generated. The attachment path
                // below depends on that ID.
                if (act.ID == 0)
                    throw new NullReferenceException("שמירת שורה בליגל נכשלה. לא נוצר קוד שורה ACTID");
                EventsFileHelper ef = new EventsFileHelper();
                act.Attachment = ef.GetDocFileName(act.ID, dm.FileName, dm.FileName, ".docx");
                if (String.IsNullOrEmpty(act.Attachment))
                    throw new NullReferenceException("שמירת שורה בליגל נכשלה. ליגל לא הצליח לייצר שם מטרה למסמך המיועד");
                   
                // A second write stores the path on the row just created. The same path is
                // returned so the caller can save the .docx there.
                act.UpdateDocPath(da);
                return act.Attachment;
            }
        }

        /// <summary>
        /// The dialog picks an existing .doc or .docx. A new version is created from that
        /// document's ID, and the new version's attachment path is returned, or an empty string on
        /// cancel.
        /// </summary>
        public string SaveAsDocXVersion(string defaultfilePath = "מסמך") 
        {
            frmSaveDocVersion d = null;
            d = new frmSaveDocVersion(new string[] { ".doc", ".docx" });

            this.Result = d.ShowDialog();
            if (this.Result == DialogResult.Cancel)
            {
                d.Dispose();
                return string.Empty;
            }
            SaveDialogData dm = d.Datamodel;
            d.Dispose();

            using (var da = new DataAccess())
            {
                Events evn = new Events();
                ActDocument act = evn.AddDocNewVersion(dm.Document.ID, da);
                if (act == null)
                    throw new NullReferenceException("יצירת גירסה חדשה של המסמך נכשלה. לא נוצרה גירסה חדשה. נסה שנית");
                return act.Attachment;
            }
        }

        /// <summary>
        /// Shows no dialog: it passes the given path straight to Events to create the new version.
        /// </summary>
        public string SaveAsDocXVersionSelf(string defaultfilePath = "מסמך")
        {
            using (var da = new DataAccess())
            {
                Events evn = new Events();
                ActDocument act = evn.AddDocNewVersionSelf(defaultfilePath, da);
                if (act == null)
                    throw new NullReferenceException("יצירת גירסה חדשה של המסמך נכשלה. לא נוצרה גירסה חדשה. נסה שנית");
                return act.Attachment;
            }
        }

        #endregion

        /// <summary>
        /// Uses the same dialog choice as SaveAsDocXInLegalDB but writes nothing to the database.
        /// Returns the dialog data, or null on cancel.
        /// </summary>
        public SaveDialogData SaveAsDialog(string defaultFileName = "")
        {
            UIMetroForm d = null;
            if (Settings.UseSaveWithListDialog())
            {
                d = new frmSaveDocWithList(defaultFileName);
            }
            else
            {
                d = new frmSaveDoc(defaultFileName);
            }
            this.Result = d.ShowDialog();
            if (this.Result == DialogResult.Cancel)
            {
                d.Dispose();
                return null;
            }
            SaveDialogData dm = d.Datamodel;
            d.Dispose();
            return dm;
        }

        #region open files Dialog

        public List<ActDocument> OpenDiaolgFiles()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // No extension filter is passed here. The result is the list of selected
                // documents, not a single document.
                frmOpenDoc d = new frmOpenDoc();
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    d.Dispose();
                    d = null;
                    return null;
                }
                var ret = d.Datamodel.SelectedDocuments;
                d.Dispose();
                d = null;
                return ret;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Arrow;
                throw ex;
            }
        }

        #endregion

    }

}
