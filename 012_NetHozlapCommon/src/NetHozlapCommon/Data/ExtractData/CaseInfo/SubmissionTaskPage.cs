/*
 * Loads the SubmissionTaskData entities stored in EntityDB for one case and license. It either
 * returns them as raw rows for an API caller or renders them as a right-to-left HTML section. Both
 * public methods go through GetEntity and catch every exception, returning an empty list or an
 * empty string instead. In the HTML path each stored JSON entity is deserialized into a task row,
 * followed by a nested table of its documents. Document names and storage links are resolved
 * through a single PreviewGetDictionary, disposed after all rows are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.Events.Entity;
using System.Text;
using System.Data.SqlClient;
using System.Net;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class SubmissionTaskPage
    {
        /// <summary>
        /// Holds one EntityDB row as read: the row id, the entity JSON left undeserialized, and the
        /// process id column.
        /// </summary>
        public class SubTaskModel
        {
            public Int32 dbID { get; set; }
            public String Entity { get; set; }
            public string ProcessID { get; set; }
        }
        /// <summary>
        /// Returns an empty list both when nothing matches and when the query fails, so callers
        /// cannot tell the two cases apart.
        /// </summary>
        public List<SubTaskModel> GetSubmissionTaskApiModel(string hozlapCaseNum, string licId)
        {
            try
            {
                return GetEntity(hozlapCaseNum, licId);
            }
            catch (Exception)
            {
                return new List<SubTaskModel>();
            }
        }
        /// <summary>
        /// An empty string means failure. A case with no tasks still produces the title and header
        /// with no rows.
        /// </summary>
        public string GetSubmissionTaskPage(string hozlapCaseNum, string licId)
        {
            try
            {
                var list = GetEntity(hozlapCaseNum, licId);
                return CreateHtml(hozlapCaseNum, list);
            }
            catch (Exception)
            {
                return string.Empty;

            }
        }
        private string CreateHtml(string hozlapCase, List<SubTaskModel> list)
        {
            StringBuilder str = new StringBuilder();
            str.Append(@"<div dir=""rtl"" style=""width:98%;  font-family:Arial;font-size:1em"">");
            str.Append(@"<div style=""width:100%; font-size:1.4em""><b>");
            str.Append("פעילות לצדדים");
            str.Append("</b></div>");
            str.Append(@"<table style=""border-collapse:collapse;border:1px solid gray;width:100%"">");
            str.Append(GetStringHeaderForTable());
            str.Append(GetHtmlStringByObject(hozlapCase, list));
            str.Append("</table>");
            str.Append("</div>");
            return str.ToString();

        }
        /// <summary>
        /// Each task adds two table rows: a summary row with six cells, and a row holding a nested
        /// table of the task's documents. The summary cells must stay in step with the six headers
        /// from GetStringHeaderForTable.
        /// </summary>
        private string GetHtmlStringByObject(string hozlapCase, List<SubTaskModel> list)
        {
            string returnStr = string.Empty;
            PreviewGetDictionary prevobj = new PreviewGetDictionary();
            StringBuilder strBranch = new StringBuilder();
            foreach (var sub in list)
            {
                // The cast on the next line throws if the JSON does not yield a
                // SubmissionTaskData. The outer catch then turns the whole page into an empty
                // string.
                object obj = sub.Entity.DesrializeJson(typeof(SubmissionTaskData));
                propertyBag = prevobj.GetPropertyBag(obj, false, false, false, false);
                SubmissionTaskData task = (SubmissionTaskData)obj;
                strBranch = new StringBuilder();
                strBranch.Append(@"<tr style=""border:1px solid gray;padding-bottom:5px;vertical-align: top;background-color:beige"">");
                strBranch.Append(string.Format("<td>{0}</td>", task.SubmissionTaskCreateDate.ToString("dd/MM/yyyy")));
                strBranch.Append(string.Format("<td>{0}</td>", task.SubmissionTaskTargetDate.ToString("dd/MM/yyyy")));
                strBranch.Append(string.Format("<td>{0}</td>", HtmlText(task.SubmissionTaskDesc)));
                strBranch.Append(string.Format("<td>{0}</td>", HtmlText(task.SubmissionTaskDocumentID)));
                strBranch.Append(string.Format("<td>{0}</td>", HtmlText(task.SubmissionDocumentTypeId)));
                // Example: case 123 with ProcessID column 9 gives "kl:123&9&". The link uses the
                // ProcessID column from the row, while the link text shows the ProcessID inside
                // the deserialized task.
                string url = "kl:" + hozlapCase + "&" + sub.ProcessID + "&" + "" ?? "";
                strBranch.Append(string.Format(@"<td><a href=""{0}"" target=""_blank"">{1}</a></td>", HtmlText(url), HtmlText(task.ProcessID)));
                strBranch.Append("</tr>");
                strBranch.Append("<tr>");
                // Spans all six summary columns so the document table lines up under the whole
                // task row.
                strBranch.Append("<td colspan=\"6\">");
                strBranch.Append(@"<table style=""width:100%"">");
                foreach (var doc in task.DocumentsList)
                {
                    propertyBag = prevobj.GetPropertyBag(doc, false, false, false, false);
                    strBranch.Append(@"<tr style=""border:1px solid gray;padding-bottom:5px;vertical-align: top"">");
                    // FirstOrDefault on a list of KeyValuePair returns a pair with a null key when
                    // no entry has that name. In that case the cell falls back to the document's
                    // DocumentType.
                    strBranch.Append(string.Format("<td style=\"width:15%\">{0}</td>", HtmlText((!string.IsNullOrEmpty(propertyBag.FirstOrDefault(m => m.Key == "שם מסמך").Key)) ? propertyBag.FirstOrDefault(m => m.Key == "שם מסמך").Value : doc.DocumentType.ToString())));
                    // The link is built from the document id and the EntityDB row id. It is
                    // HTML-encoded because it goes inside an attribute.
                    strBranch.Append(string.Format("<td style=\"width:10%\"><a href =\"{0}\" target=\"_blank\">הצג מסמך</a></td>", HtmlText(prevobj.GetAzureStoregePath(doc.DocumentId, sub.dbID))));
                    strBranch.Append(string.Format("<td>{0}</td>", HtmlText(doc.DocumentDescription)));
                    strBranch.Append("</tr>");

                }
                strBranch.Append("</table>");
                strBranch.Append("</td>");
                strBranch.Append("</tr>");
                // Appends to a string once per task, so memory copying grows with the number of
                // tasks.
                returnStr += strBranch.ToString();
            }
            // Disposed only after the loop, because every row reuses the same instance.
            prevobj.Dispose();
            return returnStr;
        }
        /// <summary>
        /// Instance field rewritten for every task and document, so one instance should not render
        /// two pages at once.
        /// </summary>
        private List<System.Collections.Generic.KeyValuePair<string, string>> propertyBag;

        /// <summary>
        /// Null becomes an empty cell. Anything else goes through ToString and then HTML encoding,
        /// so dates, numbers and strings can all be passed in.
        /// </summary>
        private static string HtmlText(object value)
        {
            return value == null ? string.Empty : WebUtility.HtmlEncode(value.ToString());
        }

        /// <summary>
        /// Six columns: creation date, target date, description, activity id, submission document
        /// type code, and process number.
        /// </summary>
        private string GetStringHeaderForTable()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<tr style=\"border:1px solid gray;padding-bottom:5px;background-color:#07c;color:white;vertical-align: top\">");
            str.Append(@"<th style=""text-align:right;padding-bottom:5px;width:10%"">" + "תאריך יצירה" + "</th>");
            str.Append(@"<th style=""text-align:right;padding-bottom:5px;width:10%"">" + "תאריך יעד לפעילות לצדדים" + "</th>");
            str.Append(@"<th style=""text-align:right;padding-bottom:5px;width:14%"">" + "תאור" + "</th>");
            str.Append(@"<th style=""text-align:right;padding-bottom:5px;width:14%"">" + "מזהה פעילות" + "</th>");
            str.Append(@"<th style=""text-align:right;padding-bottom:5px;width:10%"">" + "קוד סוג מסמך להגשה" + "</th>");
            str.Append(@"<th style=""text-align:right;padding-bottom:5px;width:10%"">" + "מספר תהליך" + "</th>");
            str.Append("</tr>");
            return str.ToString();
        }
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Filters on case, license and the full type name of SubmissionTaskData. There is no ORDER
        /// BY, so rows come back in whatever order the database returns.
        /// </summary>
        private List<SubTaskModel> GetEntity(string hozlapCaseNum, string licId)
        {
            using (DataAccess db = new DataAccess())
            {
                List<SubTaskModel> subTaskDicList = new List<SubTaskModel>();
                SqlDataReader reader = db.ExecuteReader(string.Format(@"SELECT dbID,Entity,ProcessID
                                                        FROM EntityDB 
                                                        WHERE CaseNumber = '{0}' AND LicenseNumber = '{1}' AND EntityType ='{2}'",
                                                            EscapeSql(hozlapCaseNum), EscapeSql(licId), typeof(SubmissionTaskData).ToString()), DataAccess.HOZLAPI_CTR);
                while (reader.Read())
                {
                    // Read helpers convert each column, so one list entry is added per row.
                    subTaskDicList.Add(new SubTaskModel() {dbID = reader["dbID"].nzInt(), Entity = reader["Entity"].nzStr(), ProcessID = reader["ProcessID"].nzStr() });
                }

                return subTaskDicList;
            }
        }
    }
}
