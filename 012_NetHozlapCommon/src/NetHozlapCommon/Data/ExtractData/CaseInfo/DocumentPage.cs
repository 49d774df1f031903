/*
 * Builds an HTML page that lists the stored documents of a case, and of its united case if one
 * exists. GetDocumentsPage joins the table for the given case with an optional heading and a
 * second table for the united case. Table rows come from EntityDB rows flagged IsDocInStorage=1
 * for the case and license number. Types in entityNamesWithDocs give one row from EntityDB.DocUrl,
 * while types in entityNamesWithDocsList expand into one row per EntityDocs URL for that event.
 * Rendering queries Events once per row to fill the date column, so each row costs its own
 * database read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using NetHozlapCommon.Shared;
using data=NetHozlapCommon.Data;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class DocumentPage
    {
        /// <summary>
        /// The united-case part is an empty string when no united case number comes back, and then
        /// the page holds only the first table.
        /// </summary>
        public string GetDocumentsPage(string hozlapCaseNum, string licId)
        {
            string html = string.Empty + CreateHtmlByCaseNumber(hozlapCaseNum, licId) + CreateHtmlUnitedCase(hozlapCaseNum, licId);
            return html;
        }

        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            string html = CreateTablePreview(GetDocumentsPreviewData(hozlapCaseNum, licId));

            return html;
        }

        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId)
        {
            // Stays empty unless GetUnitedCase returns a non-empty number, so callers can append
            // the result without checking it.
            string html = string.Empty;
            UnitedCase unitedCase = new UnitedCase();
            string unitedCaseNum = unitedCase.GetUnitedCase(hozlapCaseNum, licId);
            if (!string.IsNullOrEmpty(unitedCaseNum))
            {
                // The united case number is HTML-encoded before it goes into the heading, which is
                // right-aligned to sit above the right-to-left table.
                html = $"<div style=\"width: 70%;margin-right:2%;font-family: Arial;margin-top:3%;margin:0px auto\">" +
                    $"<h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {System.Net.WebUtility.HtmlEncode(unitedCaseNum)}</h2></div>";
                // Only one level is followed: this calls CreateHtmlByCaseNumber rather than
                // CreateHtmlUnitedCase, so a united case of the united case is not shown.
                html = html + CreateHtmlByCaseNumber(unitedCaseNum, licId);
            }

            return html;
        }
        /// <summary>
        /// Maps full entity type names to the Hebrew labels used as link text; for these types the
        /// document URL is read directly from EntityDB.DocUrl.
        /// </summary>
        Dictionary<string, string> entityNamesWithDocs = new Dictionary<string, string>()
            {
            { "NetHozlapCommon.Model.Events.Entity.Decision","החלטה"},
            { "NetHozlapCommon.Model.Events.Entity.Motion","בקשה"},
            { "NetHozlapCommon.Model.Events.Entity.Sitting","דיון"},
            { "NetHozlapCommon.Model.Events.Entity.ReceiverReportData","דו\"ח שהוגש ע\"י כונס"},
            { "NetHozlapCommon.Model.Events.Entity.SittingProtocol","דיון ופרוטוקול"},
            { "NetHozlapCommon.Model.Events.Entity.Beeri","אירוע – הודעות"},
            { "NetHozlapCommon.Model.Events.Entity.Warning","אזהרות"},
            { "NetHozlapCommon.Model.Events.Entity.ExecutionProceeding","הליך ביצוע"},
            {"NetHozlapCommon.Model.Events.Entity.TrusteeDecisionInDebtClaim","הכרעה בתביעת חוב"}
            };
        /// <summary>
        /// Entity types whose documents are listed in EntityDocs under the event's EventRowID. This
        /// map is checked only when the type is missing from entityNamesWithDocs, so a key found in
        /// both uses the first map.
        /// </summary>
        Dictionary<string, string> entityNamesWithDocsList = new Dictionary<string, string>()
            {
            { "NetHozlapCommon.Model.Events.Entity.SubmissionTaskData","פעילות לצדדים"},
             { "NetHozlapCommon.Model.Events.Entity.DocumentsFromECA","מסמכים מרשות האכיפה והגבייה"}
            };

        public List<PreviewGetDictionary.EntityDB> GetDocumentsPreviewData(string hozlapCaseNum, string licId)
        {
            using (var da = new data::ExtractData.DataAccess())
            {

                List<PreviewGetDictionary.EntityDB> sharePointRelatedDocuments = new List<PreviewGetDictionary.EntityDB>();
                // Single quotes are doubled because the values are placed inside SQL string
                // literals. A null argument interpolates as an empty string, which gives
                // CaseNumber=''.
                string safeCaseNum = hozlapCaseNum?.Replace("'", "''");
                string safeLicId = licId?.Replace("'", "''");
                var spRelatedDocs = da.ExecuteReader($"SElECT DocUrl,EntityType,EventRowID From EntityDB WHERE IsDocInStorage=1 AND CaseNumber='{safeCaseNum}' AND LicenseNumber='{safeLicId}'");

                while (spRelatedDocs.Read())
                {
                    // FirstOrDefault on a dictionary returns a default KeyValuePair whose Key is
                    // null when nothing matches, which is what the Key != null test detects.
                    var en = entityNamesWithDocs.FirstOrDefault(m => m.Key == Helper.nzStr(spRelatedDocs["EntityType"]));
                    if (en.Key != null)
                    {
                        // The conditional repeats the lookup for the same key, and since en.Key is
                        // non-null in this branch it yields en.Value.
                        sharePointRelatedDocuments.Add(new PreviewGetDictionary.EntityDB { DocUrl = Helper.nzStr(spRelatedDocs["DocUrl"]), EntityType = entityNamesWithDocs.FirstOrDefault(m => m.Key == Helper.nzStr(spRelatedDocs["EntityType"])).Key == null ? string.Empty : entityNamesWithDocs.FirstOrDefault(m => m.Key == Helper.nzStr(spRelatedDocs["EntityType"])).Value, EventRowID = Helper.nzInt(spRelatedDocs["EventRowID"]) });
                    }
                    else
                    {
                        var enList = entityNamesWithDocsList.FirstOrDefault(m => m.Key == Helper.nzStr(spRelatedDocs["EntityType"]));
                        if (enList.Key != null)
                        {
                            // One EntityDB row can become several rows: an event with three
                            // EntityDocs URLs adds three entries sharing its EventRowID and label,
                            // while an event with none adds nothing.
                            var docs = GetAzureAbsoluteUrl(Helper.nzInt(spRelatedDocs["EventRowID"]));
                            if (docs.Count > 0)
                            {
                                foreach (var doc in docs)
                                {
                                    sharePointRelatedDocuments.Add(new PreviewGetDictionary.EntityDB { DocUrl = doc, EntityType = entityNamesWithDocsList.FirstOrDefault(m => m.Key == Helper.nzStr(spRelatedDocs["EntityType"])).Key == null ? string.Empty : entityNamesWithDocsList.FirstOrDefault(m => m.Key == Helper.nzStr(spRelatedDocs["EntityType"])).Value, EventRowID = Helper.nzInt(spRelatedDocs["EventRowID"]) });

                                }
                            }
                        }
                    }
                }
                // Rows stay in the order the reader returned them; the query has no ORDER BY.
                return sharePointRelatedDocuments;
            }
        }

        List<string> GetAzureAbsoluteUrl(int eventRowID)
        {
            using (var da = new NetHozlapCommon.Data.ExtractData.DataAccess())
            {
                List<string> docList = new List<string>();

                // eventRowID is an int, so only a number is interpolated into the SQL text.
                var azureUrl = da.ExecuteReader($"SELECT DocUrl FROM EntityDocs WHERE EventRowID ={eventRowID} ");

                while (azureUrl.Read())
                {
                    docList.Add(Helper.nzStr(azureUrl["DocUrl"]));
                }
                return docList;
            }
        }
        DateTime GetEventDateByRowID(int eventRowID)
        {
            using (var da = new data::ExtractData.DataAccess())
            {
                string sql = $"SElECT EventDate From Events WHERE RowID={eventRowID}";
                var RelatedDocs = da.ExecuteReader(sql);
                // Only the first row is read, and the returned date comes from that row.
                RelatedDocs.Read();
                return Helper.nzDateTime(RelatedDocs["EventDate"]);
            }
        }
        /// <summary>
        /// Wraps the header and body in a centered right-to-left div 70% wide; an empty list yields
        /// a table with just the header row.
        /// </summary>
        string CreateTablePreview(List<PreviewGetDictionary.EntityDB> items)
        {
            System.Text.StringBuilder strBld = new System.Text.StringBuilder();
            strBld.Append("<div dir=\"rtl\" style=\"font-family:Arial;font-size:1em;margin-bottom:20px;width:70%;margin:0px auto\">");
            strBld.Append("<table style=\"border-collapse: collapse; border: 1px solid gray;width:100%\">");

            strBld.Append(CreateHeaderHtmlTable());
            strBld.Append(CreateBodyHtmlTable(items));

            strBld.Append("</table>");
            strBld.Append("</div>");
            return strBld.ToString();
        }

        /// <summary>
        /// Header columns are the creation date and the event label, in the same order
        /// CreateBodyHtmlTable writes its cells.
        /// </summary>
        private string CreateHeaderHtmlTable()
        {
            System.Text.StringBuilder strBld = new System.Text.StringBuilder();

            strBld.AppendLine("<tr style=\"background-color:#07c;color:white;border: 1px solid;vertical-align:top\">");

            strBld.AppendLine($"<th style=\"text-align:right;padding-bottom:5px;width:10%;border: 1px solid gray\">{"תאריך יצירה"}</th>");

            strBld.AppendLine($"<th style=\"text-align:right;padding-bottom:5px;border: 1px solid gray\">{"אירוע"}</th>");
            strBld.AppendLine("</tr>");

            return strBld.ToString();
        }

        /// <summary>
        /// Each item triggers one Events query through GetEventDateByRowID, formatted as two-digit
        /// day and month with a four-digit year.
        /// </summary>
        private string CreateBodyHtmlTable(List<PreviewGetDictionary.EntityDB> items)
        {
            System.Text.StringBuilder strBld = new System.Text.StringBuilder();


            foreach (PreviewGetDictionary.EntityDB item in items)
            {

                strBld.Append($"<tr style=\"border:1px solid;padding-bottom:5px;vertical-align:top;border: 1px solid gray\">");
                strBld.Append($"<td >{GetEventDateByRowID(item.EventRowID).ToString("dd/MM/yyyy")}</td>");
                // Both the URL and the label are HTML-encoded before going into the href attribute
                // and the link text.
                strBld.Append("<td><a href=\"" + System.Net.WebUtility.HtmlEncode(item.DocUrl) + "\">" + System.Net.WebUtility.HtmlEncode(item.EntityType) + "</a></td>");

                strBld.Append("</tr>");
            }
            return strBld.ToString();
        }
    }
}
