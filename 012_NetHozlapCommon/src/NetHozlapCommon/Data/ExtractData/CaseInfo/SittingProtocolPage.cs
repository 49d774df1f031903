/*
 * Builds an HTML page of sitting protocols for one case and license. It reads the EntityDB rows
 * whose type is one of the two protocol entity types, deserializes each stored JSON entity to the
 * type named in its row, and renders that entity's property bag as a right-to-left table. If the
 * case has a united case id, a heading and the same rendering for that id are added after the main
 * case's tables. Each query also writes its row count into the static CaseInfoIndex.counterStatus,
 * so the last query run sets its value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using NetHozlapCommon.Data;
using NetHozlapCommon.Shared;


namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class SittingProtocolPage
    {
        private const String MODEL_ASSEMBLY = ", NetHozlapCommon.Model";
        private const String ENTITY_TYPE_SITTING_PROTOCOL = @"NetHozlapCommon.Model.Events.Entity.SittingProtocol";
        private const String ENTITY_TYPE_SITTING_PROTOCOL_OLD = @"NetHozlapCommon.Model.Events.Entity.SittingProtocolOld";

        /// <summary>
        /// The left operand runs first, so when a united case exists the counter ends up holding
        /// the united case's protocol count, not this case's.
        /// </summary>
        public string GetSittingProtocolPage(string hozlapCaseNum, string licId)
        {
            return CreateHtmlByCaseNumber(hozlapCaseNum, licId)+ CreateHtmlUnitedCase(hozlapCaseNum, licId);
        }

        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            StringBuilder html = new StringBuilder();
            html.AppendLine(ExtractProtocol(hozlapCaseNum, licId));
            return html.ToString();
        }

        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId)
        {
            string unitedCaseHtml = string.Empty;
            // A null or empty id means there is no united case, and in that case nothing is
            // appended.
            string unitedCaseId = new UnitedCase().GetUnitedCase(hozlapCaseNum, licId);
            if (!string.IsNullOrEmpty(unitedCaseId))
            {
                // The id is HTML-encoded before it goes into the heading, and the united case's
                // tables follow directly after the heading.
                unitedCaseHtml = string.Format("<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {0}</h2></div>", WebUtility.HtmlEncode(unitedCaseId));
                unitedCaseHtml += CreateHtmlByCaseNumber(unitedCaseId, licId);
            }
            return unitedCaseHtml;
        }

        /// <summary>
        /// Extract protocol
        /// </summary>
        private string ExtractProtocol(string hozlapCaseNum, string licId)
        {
            using (var db = new NetHozlapCommon.Data.DataAccess())
            {
                StringBuilder htmlString = new StringBuilder();

                // The case number and license are put into the SQL text after their quotes are
                // doubled; the trailing 0 is passed to the data layer as given.
                System.Data.IDataReader rdr = db.ExecuteReader("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE CaseNumber = '" + EscapeSql(hozlapCaseNum) + "' AND EntityType IN('" + ENTITY_TYPE_SITTING_PROTOCOL + "','" + ENTITY_TYPE_SITTING_PROTOCOL_OLD + "') AND LicenseNumber ='" + EscapeSql(licId) + "'", 0);
                List<PreviewGetDictionary.EntityDB> listResult = new List<PreviewGetDictionary.EntityDB>();
                PreviewGetDictionary previewGetDictionary = new PreviewGetDictionary();

                // All rows are read into a list before the reader is disposed, so sorting and
                // deserialization happen after the reader is closed.
                while (rdr.Read())
                {
                    listResult.Add(previewGetDictionary.ReaderToEntityObject(rdr, false));
                }
                rdr.Dispose();
                rdr = null;

                CaseInfoIndex.counterStatus = listResult.Count();

                // Protocols are ordered by DateChange, newest first.
                foreach (PreviewGetDictionary.EntityDB item in listResult.OrderByDescending(m => m.DateChange).ToList())
                {
                    // The type name stored in the row is resolved with throwOnError set to true,
                    // so a name that can't be resolved throws instead of giving null.
                    Object obj = NetHozlapCommon.Shared.Helper.DesrializeJson(item.Entity, Type.GetType(item.EntityType, true));
                    htmlString.AppendLine(GetHtmlStringByDictionary(item.DocUrl, licId, obj));
                }

                previewGetDictionary.Dispose();
                return htmlString.ToString();
            }
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil; a null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private string GetHtmlStringByDictionary(string DocUrl, string licId, Object obj)
        {
            StringBuilder htmlString = new StringBuilder();
            PreviewGetDictionary previewGetDictionary = new PreviewGetDictionary();
            // Each key/value pair from the entity becomes one table row below the document row.
            List<KeyValuePair<string, string>> propertyBagList = previewGetDictionary.GetPropertyBag(obj, false, false, false, false);

            htmlString.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:10px;border-bottom:2px solid;border-color:black\">");

            htmlString.Append("<table style=\"width:100%\">");

            htmlString.Append("<tr style=\"background-color: #FBF9EC\">");
            htmlString.Append("<td align=\"right\" dir=\"ltr\" style=\"vertical-align: top;width:15%  \"><b>מסמך הדיון</b></td>");
            // When there is no document URL, a fixed text cell appears in place of the link.
            if (!string.IsNullOrEmpty(DocUrl))
            {
                htmlString.Append(string.Format("<td align=\"right\" dir=\"ltr\" style=\"padding-right:15px;vertical-align: top;\"><a target=\"_blank\" href=\"{0}\">.לחץ כאן לצפיה במסמך הדיון </a></div></td></tr>", WebUtility.HtmlEncode(DocUrl)));
            }
            else
            {
                htmlString.Append("<td align=\"right\" dir=\"ltr\" style=\"padding-right:15px;vertical-align: top;\">.לא קיים פרוטוקל </div></td></tr>");
            }

            // Keys and values are HTML-encoded, and every property row uses the same background
            // color.
            var result = from m in propertyBagList
                         select string.Format("<tr style=\"background-color: {2}\"><td align=\"right\" dir=\"ltr\" style=\"vertical-align: top;width:15%  \"><b>{0}</b></td><td align=\"right\" dir=\"ltr\" style=\"padding-right:15px;vertical-align: top;\">{1}</td></tr>", WebUtility.HtmlEncode(m.Key), WebUtility.HtmlEncode(m.Value), "#FAF8E9");

            htmlString.Append(String.Concat(result));

            htmlString.Append("</table>");
            htmlString.Append("</div>");
            previewGetDictionary.Dispose();
            return htmlString.ToString();
        }
    }

}
