/*
 * Builds an HTML status report for one license number, with one row per case number found in the
 * Events table. For each case it shows whether EntityDB holds a Case entity and what sync state
 * ItemsCase records for it. Three separate queries, each with its own DataAccess, collect case
 * lists, which CreateTablePreview then turns into a right-to-left HTML page. Any exception along
 * the way is replaced by a fixed Hebrew error fragment instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using System.Text;
using System.Data;
using System.Linq;
using System.Net;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class InformationEntryEvent
    {
        /// <summary>
        /// Runs all three queries before rendering anything, so a failure in any of them yields
        /// only the error fragment and never a partial table.
        /// </summary>
        public string GetInformationEntryEventByLicId(string licId)
        {
            try
            {
                var groupCases = GetGroupByCases(licId);
                var existEntityCases = GetAllCaseWithEntityCase(licId);
                var itemCases = GetItemCases(licId);
                return CreateTablePreview(groupCases, existEntityCases, itemCases);
            }
            catch (Exception)
            {
                // This fragment is not a full HTML document, unlike the normal result.
                return
                    "<div dir=\"rtl\" style=\"font-family:Arial;font-size:1.4em\">שגיע.</div>";

            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private List<string> GetGroupByCases(string licId)
        {
            using (DataAccess db = new DataAccess())
            {
                List<string> eventList = new List<string>();
                // GROUP BY on the single column returns each case number once. Case number '0' is
                // excluded, so it never gets a row.
                IDataReader reader = db.ExecuteReader(String.Format("SElECT CaseNumber From Events WHERE LicenseNumber='{0}' AND CaseNumber<>'0' GROUP BY CaseNumber",
                    EscapeSql(licId)), DataAccess.HOZLAPI_CTR);
                while (reader.Read())
                {
                    eventList.Add(reader["CaseNumber"].nzStr());
                }
                return eventList;
            }
        }
        private List<string> GetAllCaseWithEntityCase(string licId)
        {
            using (DataAccess db = new DataAccess())
            {
                List<string> eventList = new List<string>();
                // Matches EntityType against the full type name of the Case entity class. Renaming
                // that class or moving it to another namespace changes the value the query
                // searches for.
                IDataReader reader = db.ExecuteReader(String.Format("SElECT CaseNumber From EntityDB WHERE LicenseNumber='{0}' AND EntityType='{1}' GROUP BY CaseNumber",
                   EscapeSql(licId), typeof(NetHozlapCommon.Model.Events.Entity.Case).ToString()), DataAccess.HOZLAPI_CTR);
                while (reader.Read())
                {
                    eventList.Add(reader["CaseNumber"].nzStr());
                }
                return eventList;
            }
        }
        private Dictionary<string ,int > GetItemCases(string licId)
        {
            using (DataAccess db = new DataAccess())
            {
                Dictionary<string, int> eventList = new Dictionary<string, int>();
                // Grouping by both columns returns a case once per IsNew value. A case with two
                // IsNew values keeps one entry, and a value other than 1 takes precedence.
                IDataReader reader = db.ExecuteReader(String.Format("SElECT CaseNumber,IsNew From ItemsCase WHERE LicenseNumber='{0}' GROUP BY CaseNumber,IsNew",
                   EscapeSql(licId), typeof(NetHozlapCommon.Model.Events.Entity.Case).ToString()), DataAccess.HOZLAPI_CTR);
                while (reader.Read())
                {
                    string caseNumber = reader["CaseNumber"].nzStr();
                    int isNew = reader["IsNew"].nzInt();
                    // Example: rows (A,1) and (A,0) leave A mapped to 0 whichever row comes first;
                    // rows (B,1) alone leave B mapped to 1.
                    if (!eventList.ContainsKey(caseNumber) || isNew != 1)
                        eventList[caseNumber] = isNew;
                }
                return eventList;
            }
        }
        /// <summary>
        /// Wraps the header and body rows in a page-width table inside a right-to-left div. The
        /// page declares UTF-8 so the Hebrew text renders.
        /// </summary>
        private string CreateTablePreview(List<string> eventsCases, List<string> existEntityCases, Dictionary<string,int> itemCases)
        {
           
            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html>");
            html.Append("<html>");
            html.Append("<head>");
            html.Append("<meta charset=\"utf-8\">");
            html.Append("</head>");
            html.Append("<body>");
            html.Append(@"<div dir=""rtl"" style=""font-family:Arial;font-size:1em;margin-bottom:20px;width:70%;margin:0px auto"">");
            html.Append(@"<table style=""border-collapse: collapse; border: 1px solid gray;width:100%"">");
            html.Append(CreateHeaderHtmlTable());
            html.Append(CreateBodyHtmlTable(eventsCases, existEntityCases, itemCases));
            html.Append("</table>");
            html.Append("</div>");
            html.Append(@"</body>");
            html.Append(@"</html>");
            return html.ToString();
        }
        /// <summary>
        /// Emits three header cells, in the same order as the three cells each body row writes.
        /// </summary>
        private string CreateHeaderHtmlTable()
        {

            StringBuilder str = new StringBuilder();
            str.AppendLine("<tr style=\"background-color:#07c;color:white;border: 1px solid;vertical-align:top;text-aligh:center\">");
            str.AppendLine("<th style=\"text-align:right;padding-bottom:5px;border: 1px solid gray\">" + "מספר תיק" + "</th>");
            str.AppendLine("<th style=\"text-align:right;padding-bottom:5px;border: 1px solid gray\">" + "קיימת הקמה של התיק" + "</th>");
            str.AppendLine("<th style=\"text-align:right;padding-bottom:5px;border: 1px solid gray\">" + "סטטוס סנכרון תיק לליגל" + "</th>");
            str.AppendLine("</tr>");
            return str.ToString();
        }
        private string CreateBodyHtmlTable(List<string> eventsCases, List<string> existEntityCases, Dictionary<string, int> itemCases)
        {
            StringBuilder str = new StringBuilder();

            // Rows follow eventsCases only. A case that appears in EntityDB or ItemsCase but not
            // in Events is not shown.
            foreach (var caseNum in eventsCases)
            {
                str.Append(@"<tr style=""border:1px solid;padding-bottom:5px;vertical-align:top;border: 1px solid gray"">");
                // The case number is HTML-encoded because it comes from the database. The yes/no
                // and status cells are fixed literals.
                str.Append(string.Format(@"<td >{0}</td>", WebUtility.HtmlEncode(caseNum)));
                // A linear search of the list for each row, so the cost grows with rows times
                // entity cases.
                str.Append(string.Format(@"<td >{0}</td>", (existEntityCases.FirstOrDefault(m => m == caseNum) != null) ? "כן" : "לא"));
                // Three outcomes: a case absent from ItemsCase gets the not-in-sync-table label,
                // IsNew equal to 1 gets the synced label, and any other IsNew value gets the
                // not-synced label.
                str.Append(string.Format(@"<td >{0}</td>", (itemCases.ContainsKey(caseNum)) ? itemCases[caseNum] == 1 ? "בוצע הורדה לליגל" : "לא בוצע הורדה לליגל" : "לא הורד לטבלת סנכרון"));
                str.Append("</tr>");
            }

            return str.ToString();
        }
    }
}
