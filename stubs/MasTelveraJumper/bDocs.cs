// Stand-in for the host COM object's bDocs: the case documents (acts.json: ID, CaseID, Teur, DocPath, ...), their files
// under DirSharedDoc, and the host's file dialogs. FileOpenAs / FileSaveAs answer from FileOpenAs.answers.txt
// (a path, or paths joined by ';') and FileSaveAs.answers.txt (a line "caseId|docName|docCatalogId"); none = cancelled.
using System;
using System.IO;
using System.Linq;

namespace MasTelveraJumper
{
    public class bDocs : JumperObject
    {
        static string DocDir => new bSettings().DirSharedDoc;

        /// <summary>Where the file of a document goes: DirSharedDoc\&lt;case&gt;\&lt;docId&gt;_&lt;name&gt;&lt;type&gt;; "" when there is no such document.</summary>
        public string GetNewFileName(string docId, ref string name, ref string type)
        {
            var act = Store.Find("acts", "ID", docId);
            if (act == null) return "";
            string ext = type.StartsWith(".") || type == "" ? type : "." + type;
            return Path.Combine(DocDir, Store.Get(act, "CaseID"), docId + "_" + Path.GetFileNameWithoutExtension(bFiles.NameOf(name)) + ext);
        }

        /// <summary>The same for an act of a case; act "0" or unknown makes a new act of the case named actTeur.</summary>
        public string GetNewFileName(string actId, string actTeur, string fileType, string getPath, int caseId, bool ask)
        {
            if (Store.Find("acts", "ID", actId) == null) actId = Store.Insert("acts", "CaseID", caseId, "Teur", actTeur, "Date", DateTime.Now).ToString();
            return GetNewFileName(actId, ref actTeur, ref fileType);
        }

        public int GetActIDFromDocPath(string path, int caseId) => Store.Int(Store.Get(ByPath(path), "ID"));
        public string GetActTeurFromActID(ref int actId) => Store.Get(Store.Find("acts", "ID", actId), "Teur");
        public int GetCaseIDFromActID(ref int actId) => Store.Int(Store.Get(Store.Find("acts", "ID", actId), "CaseID"));
        public void UpdateActDocPath(ref int actId, ref string path) => Store.Update("acts", "ID", actId, "DocPath", path);

        /// <summary>The description of the document at path, else the file name.</summary>
        public string GetActTeurFromDocPath(ref string path) { var a = ByPath(path); return a != null ? Store.Get(a, "Teur") : bFiles.NameOf(path); }

        static System.Collections.Generic.Dictionary<string, string> ByPath(string path) =>
            Store.Rows("acts").FirstOrDefault(r => string.Equals(Norm(Store.Get(r, "DocPath")), Norm(path), StringComparison.OrdinalIgnoreCase));

        static string Norm(string p) => (p ?? "").Replace('\\', '/');

        public int FileOpenAs_FromActID { get; private set; }

        /// <summary>The host's "open document" dialog: the chosen path(s); the act of the (first) one is kept in FileOpenAs_FromActID.</summary>
        public string FileOpenAs(string caseId = "", bool multiSelect = false, int docKind = 0)
        {
            string chosen = Store.Answer("FileOpenAs");
            FileOpenAs_FromActID = Store.Int(Store.Get(ByPath(chosen.Split(';')[0]), "ID"));
            return chosen;
        }

        /// <summary>A new version of a document: a copy of its act row with Version + 1; 0 when there is no such act.</summary>
        public int AddDocNewVersion(ref int fromActId)
        {
            var a = Store.Find("acts", "ID", fromActId);
            if (a == null) return 0;
            return Store.Insert("acts", "CaseID", Store.Get(a, "CaseID"), "Teur", Store.Get(a, "Teur"), "FromActID", fromActId,
                "Version", Store.Int(Store.Get(a, "Version")) + 1, "Date", DateTime.Now);
        }

        public void FileUpdateToAct(ref string file, ref int docId) => Store.Update("acts", "ID", docId, "DocPath", file, "Updated", DateTime.Now);
        public void FileUpdateHasVersions(ref int docId) => Store.Update("acts", "ID", docId, "HasVersions", true);

        /// <summary>Adds an outgoing mail document to a case; returns its act ID.</summary>
        public int AddMailOUT(ref int caseId, int actKindId, ref string fileName, string to, string date, ref int refId, ref string user, string remark, int direction) =>
            Store.Insert("acts", "CaseID", caseId, "Teur", fileName, "ActKindID", actKindId, "To", to, "Date", date, "RefID", refId,
                "User", user, "Remark", remark, "Direction", direction, "Kind", "MailOUT");

        public int FileSaveAs_ToCaseID { get; private set; }
        public string FileSaveAs_DocName { get; private set; } = "";
        public int FileSaveAs_DocCatalogID { get; private set; }

        /// <summary>The host's "save to case" dialog: returns the target path ("" = cancelled) and keeps the case, name and catalog chosen.</summary>
        public string FileSaveAs(ref string subject, bool ask)
        {
            string[] a = (Store.Answer("FileSaveAs") + "||").Split('|');
            FileSaveAs_ToCaseID = Store.Int(a[0]);
            if (FileSaveAs_ToCaseID == 0) return "";
            FileSaveAs_DocName = a[1] != "" ? a[1] : subject;
            FileSaveAs_DocCatalogID = Store.Int(a[2]);
            return Path.Combine(DocDir, a[0], FileSaveAs_DocName);
        }

        public int AddLegalSenderFileEntry(int cloudId, string caseNum, string fileName, string desc, string date) =>
            Store.Insert("legalsender_files", "CloudID", cloudId, "CaseNum", caseNum, "FileName", fileName, "Desc", desc, "Date", date);
    }
}
