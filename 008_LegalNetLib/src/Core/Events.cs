/*
 * Manages case events (tblCaseAct rows) and their document files. It looks up a case or file by
 * act ID, creates a new version of an act's document, imports an outside file as a new event, and
 * maps a stored path onto the local shared folder. The row-creating methods follow one order:
 * persist the row to get an ID, build the file name from that ID, then save the path, or delete
 * the row if no name or copy results.
 */
using LegalNetLib.Data;
using LegalNetLib.Helpers;
using LegalNetLib.Models;
using LegalNetLib.Shared;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace LegalNetLib.Core
{
    public class Events : IDisposable
    {
        /// <summary>
        /// Owned connection, set by the bool constructor or on first use in ImportFileAsEventDoc,
        /// and closed by Dispose. AddDocNewVersion uses its db argument instead of this field.
        /// </summary>
        private DataAccess db;
        public Events()
        { }
        public Events(bool OpenInstanceWithDB)
        {
            if (OpenInstanceWithDB)
            {
                db = new DataAccess();
            }
        }

        public static string GetCaseIDbyActID(int actID)
        {
            using (DataAccess db = new DataAccess())
            {
                return Helper.nzStr(db.ExecuteScalar(string.Format("SELECT CaseID FROM tblCaseAct WHERE ActID={0}", actID)));
            }
        }
        public static string GetFileAttachedbyActID(int actID)
        {
            using (DataAccess db = new DataAccess())
            {
                return Helper.nzStr(db.ExecuteScalar(string.Format("SELECT DocPath FROM tblCaseAct WHERE ActID={0}", actID)));
            }
        }

        /// <summary>
        /// Strips up to three leading digits-and-underscore prefixes from the name without
        /// extension. For example, 5_17_Notice becomes 17_Notice and then Notice; the third pass
        /// finds no prefix, and the result is trimmed.
        /// </summary>
        public static string GetFileNameWithoutExtAndActID(string filePath)
        {
            //C:\TELVERA\Dataout\36979-6615_301620168_39.doc
            return Regex.Replace(Regex.Replace(Regex.Replace(Path.GetFileNameWithoutExtension(filePath), @"^\d+_", string.Empty), @"^\d+_", string.Empty), @"^\d+_", string.Empty).Trim();
        }

        /// <summary>
        /// Finds the act whose document path matches the file and returns null when the lookup
        /// gives ID 0.
        /// </summary>
        public ActDocument AddDocNewVersionSelf(string sourceFilePath, DataAccess db)
        {
            int sourceActID = ActDocument.GetDocumentIdByDocPath(sourceFilePath);
            if (sourceActID == 0) { return null; }
            return AddDocNewVersion(sourceActID, db);
        }

        /// <summary>
        /// Copies the source act's case, kind, subject and parties into a new act by the current
        /// user, dated now, with a new .docx name. Returns null if the source is missing, the
        /// insert gives no ID, or no file name is produced.
        /// </summary>
        public ActDocument AddDocNewVersion(int sourceActID, DataAccess db)
        {
            ActDocument sourceAct = ActDocument.GetDocument(sourceActID);
            if (sourceAct.ID == 0) { return null; }

            ActDocument targetAct = new ActDocument();
            targetAct.CaseID = sourceAct.CaseID;
            targetAct.ActKindID = sourceAct.ActKindID;
            targetAct.Subject = sourceAct.Subject;
            targetAct.FromName = sourceAct.FromName;
            targetAct.ToName = sourceAct.ToName;
            targetAct.UserCreated = RegData.CurrentUserName;
            targetAct.DateCreated = DateTime.Today;
            targetAct.TimeStart = DateTime.Now.ToString("HH:mm");

            // The row is saved first because the file name below is built from the new act's ID.
            targetAct.PersistToDB(db);
            if (targetAct.ID == 0) { return null; }

            EventsFileHelper eventsFileHelper = new EventsFileHelper();
            targetAct.Attachment = eventsFileHelper.GetDocFileName(targetAct.ID, targetAct.Subject, targetAct.Subject, ".docx");
            if (string.IsNullOrEmpty(targetAct.Attachment))
            {
                // Without a file name the new row is deleted, so no act is left without a
                // document.
                targetAct.DeleteFromDB(db);
                return null;
            }
            targetAct.UpdateDocPath(db);
            // Runs after UpdateDocPath, so the version log gets the final Attachment.
            LogDocNewVersion(sourceAct, targetAct, db);
            return targetAct;
        }

        /// <summary>
        /// Sets the source act's kind to 54 and writes a tblCaseActVer row linking source to child;
        /// each optional column is added only when it holds a value.
        /// </summary>
        private void LogDocNewVersion(ActDocument sourceAct, ActDocument targetAct, DataAccess db)
        {
            sourceAct.ActKindID = 54;
            sourceAct.UpdateDocActKindID(db);
            
            InsertCommand cmd = new InsertCommand("tblCaseActVer");
            cmd.Items.Add(new InsertItem("ActID", sourceAct.ID.ToString(), BaseCommandItem.enmDataTypes.dtNumeric));
            cmd.Items.Add(new InsertItem("ActIDChild", targetAct.ID.ToString(), BaseCommandItem.enmDataTypes.dtNumeric));
            if (!string.IsNullOrEmpty(targetAct.Attachment))
            {
                // On SQL Server the path is sent as a string, otherwise as a memo.
                cmd.Items.Add(new InsertItem("DocPathVer", targetAct.Attachment.Trim(), Settings.IsSQLDB() ? BaseCommandItem.enmDataTypes.dtString : BaseCommandItem.enmDataTypes.dtMemo));
            }
            if (!string.IsNullOrEmpty(targetAct.UserCreated))
            {
                cmd.Items.Add(new InsertItem("DocCreator", targetAct.UserCreated, Settings.IsSQLDB() ? BaseCommandItem.enmDataTypes.dtString : BaseCommandItem.enmDataTypes.dtMemo));
            }
            // Both default date values count as no date, so DocVerDate is left out.
            if (targetAct.DateCreated != DateTime.MinValue && targetAct.DateCreated != new DateTime(1900, 1, 1))
            {
                cmd.Items.Add(new InsertItem("DocVerDate", targetAct.DateCreated.ToString("yyyyMMdd"), BaseCommandItem.enmDataTypes.dtDate));
            }
            string sql = cmd.ToString();
            db.Insert(sql, cmd.Values());
        }
        
        /// <summary>
        /// Moves a file into a case by creating an act, copying the file to a name built from the
        /// act ID, saving the path and then deleting the source. Returns the act ID, or -1 after
        /// deleting the act if the copy fails.
        /// </summary>
        public int ImportFileAsEventDoc(string sourceFilePath, int targetCaseId, string description, bool useModifiedAsNowForFile, int actKindID = 2)
        {
            // A lone underscore stands for an empty description.
            if (description == "_")
            {
                description = string.Empty;
            }
            if (db == null) { db = new DataAccess(); }
            // With useModifiedAsNowForFile the event is dated now; otherwise date and time come
            // from the file's last write time.
            ActDocument doc = new Models.ActDocument()
            {
                ActKindID = actKindID,
                CaseID = targetCaseId,
                Subject = description,
                ToName = RegData.CurrentUserName,
                DateCreated = DateTime.Today,
                DateStart = useModifiedAsNowForFile ? DateTime.Today : File.GetLastWriteTime(sourceFilePath),
                TimeStart = useModifiedAsNowForFile ? DateTime.Now.ToString("HH:mm") : File.GetLastWriteTime(sourceFilePath).ToString("HH:mm")
            };
            doc.PersistToDB(db);
            string ext = Path.GetExtension(sourceFilePath);
            EventsFileHelper helper = new EventsFileHelper();
            doc.Attachment = helper.GetDocFileName(doc.ID, doc.Subject, doc.Subject, ext);
            if (FileIO.CopyFileSafe(sourceFilePath, doc.Attachment))
            {
                doc.PersistToDB(db);
                // The source is deleted only after a successful copy, so it survives a failed one.
                FileIO.DeleteFileSafe(sourceFilePath);
            }
            else
            {
                doc.DeleteFromDB(db);
                return -1;
            }
            return doc.ID;
        }

        /// <summary>
        /// Returns the path unchanged if it exists. Otherwise it joins the shared folder to the
        /// tail of the path from the found index, and throws FileNotFoundException when no index is
        /// found or the rebuilt path is missing.
        /// </summary>
        public static string GetFixedPathForLocalComputer(string docPath)
        {
            if (File.Exists(docPath)) { return docPath; }

            EventsFileHelper efh = new EventsFileHelper();
            string shareHelperfilesPath = efh.GetSharedPath();

            // The index is searched in a lower-cased copy, so the match ignores case, and is then
            // applied to the original path.
            int indexToSubstitute = efh.GetFixedPathForLocalComputer_FindIndexForSubtitution(docPath.ToLower());
            if (indexToSubstitute == -1) { throw new FileNotFoundException("הקובץ לא קיים במחשב במקומי " + docPath); }
            string restOfDocPath = docPath.Substring(indexToSubstitute, docPath.Length - indexToSubstitute);
            string fixedDocPath = shareHelperfilesPath + restOfDocPath;
            if (!File.Exists(fixedDocPath)) { throw new FileNotFoundException("הקובץ (לאחר המרה מקומית) לא קיים במחשב במקומי\n" + fixedDocPath); }
            return fixedDocPath;
        }

        public void Dispose()
        {
            if (db != null) { db.CloseConnection(); db = null; }
        }
    }
}
