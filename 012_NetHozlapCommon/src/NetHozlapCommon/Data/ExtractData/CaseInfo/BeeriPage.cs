/*
 * Builds a right-to-left HTML fragment that lists a case's events in two tables, filtered by case
 * number and license number. GetBeeriPage renders the given case first. It then asks UnitedCase
 * for a united case number, and when one comes back, a heading and the same two tables for that
 * case follow. Both tables come from one query in GetAllEventsDescriptions, split by whether the
 * event row joined an entity of the Beeri type. Each row links to its event by RowID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class BeeriPage
    {
        /// <summary>
        /// Header row shared by both tables; its three columns match the three cells
        /// GetHtmlStringByObject writes per row.
        /// </summary>
        private string GetStringHeaderForTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr style=\"border:1px solid gray;padding-bottom:5px;background-color:#07c;color:white;vertical-align: top\">");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px\">תאריך</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px\">סוג הודעה</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;\">הערות</th>");  
            sb.Append("</tr>");

            return sb.ToString();
        }

        /// <summary>
        /// The result is the case's own tables followed by the united case section, which is empty
        /// when no united case number is found.
        /// </summary>
        public string GetBeeriPage(string hozlapCaseNum, string licId)
        {

            string html = string.Empty + CreateHtmlByCaseNumber(hozlapCaseNum, licId);
            
            return html + CreateHtmlUnitedCase(hozlapCaseNum,licId);
            
        }
        
        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            StringBuilder sb = new StringBuilder();
            // One query serves both tables, so rows keep the SQL's EventDate descending order, and
            // the Where filters below preserve that order.
            List<PreviewGetDictionary.Events> events = GetAllEventsDescriptions(hozlapCaseNum, licId);
            sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em\">");
            sb.Append("<div style=\"width:100%; font-size:1.4em\"><b>");
            sb.Append("הודעות");
            sb.Append("</b></div>");
            sb.Append("<table style=\"border-collapse:collapse;border:1px solid gray;width:100%\">");
            sb.Append(GetStringHeaderForTable());
            // Events whose joined dbID is nonzero, meaning they matched a Beeri entity, fill this
            // first table; the rest fill the second table below.
            sb.Append(GetHtmlStringByObject(events.Where(m => m.EntityCount != 0).ToList()));
            sb.Append("</table>");
            sb.Append("<br/>");
            sb.Append("<div style=\"width:100%; font-size:1.4em\"><b>");
            sb.Append("אירועים");
            sb.Append("</b></div>");
            sb.Append("<table style=\"border-collapse:collapse;border:1px solid gray;width:100%\">");
            sb.Append(GetStringHeaderForTable());
            sb.Append(GetHtmlStringByObject(events.Where(m => m.EntityCount == 0).ToList()));
            sb.Append("</table>");
            sb.Append("</div>");
            return sb.ToString();
        }

        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId) {
            string html = string.Empty;
            // The united case is rendered with the same licId; a null or empty number leaves the
            // section out.
            string unitedCaseNum = new UnitedCase().GetUnitedCase(hozlapCaseNum, licId);
            if (!string.IsNullOrEmpty(unitedCaseNum))
            {
                html = $"<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {unitedCaseNum}</h2></div>";
                html += CreateHtmlByCaseNumber(unitedCaseNum, licId);
            }
            return html;
        }
        public List<PreviewGetDictionary.Events> GetAllEventsDescriptions(string hozlapCaseNum, string licId)
        {
            using (DataAccess da = new DataAccess())
            {
                var events = new List<PreviewGetDictionary.Events>();
                // The left join keeps events that have no Beeri entity, and an event joined to two
                // such entities comes back twice. Quotes are doubled so that a quote inside the
                // case or license number stays within its SQL literal.
                var reader = da.ExecuteReader(@"SELECT RowID,EventDate,Description,dbID
                                            FROM Events evn 
                                            Left Join EntityDB entity ON entity.EventRowID = evn.RowID
                                            AND entity.EntityType='NetHozlapCommon.Model.Events.Entity.Beeri'
                                            WHERE evn.CaseNumber = '" + (hozlapCaseNum ?? "").Replace("'", "''") + "' AND evn.LicenseNumber ='" + (licId ?? "").Replace("'", "''") + "' ORDER BY EventDate DESC");
                while (reader.Read())
                {
                    // EntityCount receives the joined dbID rather than a count; splitting into the
                    // two tables relies on an unmatched event reading as 0.
                    events.Add(new PreviewGetDictionary.Events()
                    {
                        RowID = (int)reader["RowID"].nzInt(),
                        Description = reader["Description"].nzStr(),
                        DateDownloaded = reader["EventDate"].nzDateTime(),
                        EntityCount = (int)reader["dbID"].nzInt(),                        
                    });
                }
                return events;
            }
        }
        private string GetHtmlStringByObject(List<PreviewGetDictionary.Events> models)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in models)
            {
                sb.Append("<tr style=\"border:1px solid gray;padding-bottom:5px;vertical-align: top\">");
                sb.Append($"<td>{item.DateDownloaded.ToString("dd/MM/yyyy")}</td>");
                // Links use a kl_preview_event scheme that carries the event's RowID. The
                // description is HTML-encoded, and the date is written as dd/MM/yyyy.
                string link = "kl_preview_event:" + item.RowID;
                sb.Append($"<td><a href=\"{link}\">{WebUtility.HtmlEncode(item.Description)}</a></td>");
                sb.Append($"<td></td>");
                sb.Append("</tr>");
            }
            return sb.ToString();
        }
    }
}
