using LegalNetLib.Data;
using LegalNetLib.Shared;
using System;
using System.Collections.Generic;
using System.Data;

namespace LegalNetLib.Models
{
    /// <summary>
    /// One act (event) of a case with its document, a row of tblCaseAct.
    /// </summary>
    public class ActDocument : ActModel
    {
        public int ID { get; set; }
        public int CaseID { get; set; }
        public int ActKindID { get; set; }
        public string Subject { get; set; }
        public string FromName { get; set; }
        public string ToName { get; set; }
        public string UserCreated { get; set; }
        public string TimeStart { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateStart { get; set; }

        const string Fields = "CaseID, ActKindID, ActDate, ActTime, ActTeur, FromName, ToName, InputUser, InputDate, DocPath";

        public ActDocument()
        {
            ActKindID = 2;
            UserCreated = RegData.CurrentUserName;
            DateCreated = DateTime.Today;
            DateStart = DateTime.Today;
            TimeStart = DateTime.Now.ToString("HH:mm");
        }

        object[] Values()
        {
            return new object[] { CaseID, ActKindID, DbDate(DateStart), TimeStart, Subject, FromName, ToName, UserCreated, DbDate(DateCreated), Attachment, ID };
        }

        static object DbDate(DateTime d)
        {
            return d.Year < 1900 ? (object)DBNull.Value : d;
        }

        static ActDocument Read(IDataRecord r)
        {
            return new ActDocument()
            {
                ID = Helper.nzInt(r["ActID"]),
                CaseID = Helper.nzInt(r["CaseID"]),
                ActKindID = Helper.nzInt(r["ActKindID"]),
                DateStart = r["ActDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["ActDate"]),
                TimeStart = Helper.nzStr(r["ActTime"]),
                Subject = Helper.nzStr(r["ActTeur"]),
                FromName = Helper.nzStr(r["FromName"]),
                ToName = Helper.nzStr(r["ToName"]),
                UserCreated = Helper.nzStr(r["InputUser"]),
                DateCreated = r["InputDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["InputDate"]),
                Attachment = Helper.nzStr(r["DocPath"]),
            };
        }

        static List<ActDocument> Query(string where, params object[] values)
        {
            List<ActDocument> list = new List<ActDocument>();
            using (DataAccess db = new DataAccess())
            using (IDataReader r = db.QueryReader("SELECT ActID, " + Fields + " FROM tblCaseAct WHERE " + where, values))
            {
                while (r.Read())
                {
                    list.Add(Read(r));
                }
            }
            return list;
        }

        /// <summary>The act with this ID, or an empty document (ID 0) when there is none.</summary>
        public static ActDocument GetDocument(int actID)
        {
            List<ActDocument> list = Query("ActID=@p0", actID);
            return list.Count == 0 ? new ActDocument() : list[0];
        }

        /// <summary>The case's acts that have a document, newest first.</summary>
        public static List<ActDocument> GetCaseDocuments(int caseID)
        {
            return Query("CaseID=@p0 AND DocPath IS NOT NULL AND DocPath<>'' ORDER BY ActDate DESC, ActID DESC", caseID);
        }

        public static int GetDocumentIdByDocPath(string docPath)
        {
            using (DataAccess db = new DataAccess())
            {
                return Helper.nzInt(db.QueryScalar("SELECT ActID FROM tblCaseAct WHERE DocPath=@p0", docPath));
            }
        }

        /// <summary>Inserts the act (setting ID) or, when it has an ID, updates it.</summary>
        public void PersistToDB(DataAccess db)
        {
            if (ID == 0)
            {
                object[] values = Values();
                Array.Resize(ref values, 10);
                ID = db.Insert("INSERT INTO tblCaseAct (" + Fields + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", values);
            }
            else
            {
                db.Execute("UPDATE tblCaseAct SET CaseID=@p0, ActKindID=@p1, ActDate=@p2, ActTime=@p3, ActTeur=@p4, FromName=@p5, ToName=@p6, InputUser=@p7, InputDate=@p8, DocPath=@p9 WHERE ActID=@p10", Values());
            }
        }

        public void DeleteFromDB(DataAccess db)
        {
            db.Execute("DELETE FROM tblCaseAct WHERE ActID=@p0", ID);
        }

        public void UpdateDocPath(DataAccess db)
        {
            db.Execute("UPDATE tblCaseAct SET DocPath=@p0 WHERE ActID=@p1", Attachment, ID);
        }

        public void UpdateDocActKindID(DataAccess db)
        {
            db.Execute("UPDATE tblCaseAct SET ActKindID=@p0 WHERE ActID=@p1", ActKindID, ID);
        }

        public override string ToString()
        {
            return Subject;
        }
    }
}
