/*
 * Reads the setup events of one case under one licence and renders them as a right-to-left HTML
 * page with a header and a two-column table. The public method first runs the query method, which
 * returns description and creation-date pairs, and then passes that list, with the licence and
 * case number, to the renderer. The renderer writes the document head, a header naming the licence
 * and case, and then one table row per pair under the headings built by the header helper. Text is
 * HTML-encoded before it is written to the page, and query values pass through the quote-doubling
 * helper before they go into the SQL string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.SysTable;
using System.Data.SqlClient;
using NetHozlapCommon.Model.WebApi;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    /// <summary>
    /// Builds a standalone HTML page listing a case's setup events for one licence.
    /// </summary>
    public class InformationStatusAssemblyByCaseNumber
    {
        public string GetStatusAssemblyEventByCaseNumberForLicence(string licId, string caseNumber)
        {
            var listOrder = GetStatusAssemblyCase(licId, caseNumber);
            return GetHtmlStringByObject(licId, listOrder, caseNumber);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; a null value
        /// is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        private List<KeyValuePair<string, DateTime>> GetStatusAssemblyCase(string licId, string caseNumber)
        {
            // Each pair holds an event description as its key and that event's creation date as
            // its value.
            List<KeyValuePair<string, DateTime>> modelList = new List<KeyValuePair<string, DateTime>>();
            using (DataAccess da = new DataAccess())
            {
                // The reader is disposed explicitly before returning, so it is closed before the
                // using block disposes the DataAccess.
                System.Data.IDataReader reader = null;
                // GROUP BY on all three columns collapses rows that are exact duplicates;
                // EventType is selected but never read.
                string sql = string.Format(@"SELECT EventType,Description,DateCreated
                                                       FROM Events
                                                       WHERE LicenseNumber='{0}' and EventType in(2360,2570,2370,9999) and CaseNumber='{1}' 
                                                       GROUP BY EventType,Description,DateCreated", SqlText(licId), SqlText(caseNumber));
                reader = da.ExecuteReader(sql);
                // Rows are added in the order the reader yields them, since the query has no ORDER
                // BY.
                while (reader.Read())
                {
                    modelList.Add(new KeyValuePair<string,DateTime>(Helper.nzStr(reader["Description"]), Helper.nzDateTime(reader["DateCreated"])));
                }
                reader.Dispose();
                reader = null;
                return modelList;
            }
        }

        private string GetHtmlStringByObject(string licId,List<KeyValuePair<string,DateTime>> models, string caseNumber)
        {
            StringBuilder stringBuilderHtml = new StringBuilder();
            // Everything is appended without line breaks, so the page comes out as one continuous
            // string.
            stringBuilderHtml.Append (@"<!DOCTYPE html>");
            stringBuilderHtml.Append(@"<html>");
            stringBuilderHtml.Append(@"<head>");
            stringBuilderHtml.Append(@"<meta charset=""utf-8"">");
           
            stringBuilderHtml.Append(@"</head>");
            stringBuilderHtml.Append(@"<body>");

            #region header


            // Licence and case number are HTML-encoded, so characters such as < or & in them
            // appear as text and not as markup.
            stringBuilderHtml.Append(@"<div dir=""rtl"" style=""width:98%;  font-family:Arial;font-size:1em;margin-bottom:10px"">");
            stringBuilderHtml.Append(String.Format(@"<h3>רשיון {0}</h3>", WebUtility.HtmlEncode(licId)));
            stringBuilderHtml.Append(String.Format(@"<h5>מספר תיק {0}</h5>", WebUtility.HtmlEncode(caseNumber)));
            stringBuilderHtml.Append(@"</div>");
            #endregion



            // With no events the page stops after the header, so body and html are never closed.
            if (models.Count == 0)
            {
                return stringBuilderHtml.ToString();
            }
            // The outer div sets right-to-left direction, and the inner div holds the table at 80%
            // width, floated right.
            stringBuilderHtml.Append(@"<div dir=""rtl"" style=""width:98%;font-family:Arial;font-size:1em;margin-bottom:20px;float:right"">");
            stringBuilderHtml.Append(@"<div style=""width:80%;float:right;margin-right:2%"">");
            stringBuilderHtml.Append(@"<table style=""border: 1px solid gray; border-collapse: collapse; width: 100%;"">");
            stringBuilderHtml.Append(GetStringHeaderForTable());
            foreach (var item in models)
            {
               
                stringBuilderHtml.Append(@"<tr>");

                // The description is encoded too, because it comes from stored event text.
                stringBuilderHtml.Append(String.Format(@"<td style=""border: 1px solid gray; "">{0}</td>", WebUtility.HtmlEncode(item.Key)));
                // Formatted as dd/MM/yyyy; the time part is dropped.
                stringBuilderHtml.Append(String.Format(@"<td style=""border: 1px solid gray; "">{0}</td>", item.Value.ToString("dd/MM/yyyy")));
                
                
                stringBuilderHtml.Append(@"</tr>");
            }
              stringBuilderHtml.Append(@"</table>");
            stringBuilderHtml.Append(@"</div>");
            stringBuilderHtml.Append(@"</div>");
            stringBuilderHtml.Append(@"</body>");
            stringBuilderHtml.Append(@"</html>");
         
            return stringBuilderHtml.ToString();

        }

 

      

        private string GetStringHeaderForTable()
        {
            StringBuilder stringBuilderHtml = new StringBuilder();
            // Two heading cells, each 33% wide, line up with the two cells written for each row:
            // description first, then date.
            stringBuilderHtml.Append(@"<tr style=""background-color:#07c;color:white;vertical-align: top"">");
            stringBuilderHtml.Append(@"<th style=""border:1px solid gray;text-align:right;padding-bottom:5px;width:33%"">סוג הקמה</th>");
            stringBuilderHtml.Append(@"<th style=""border:1px solid gray;text-align:right;padding-bottom:5px;width:33%"">תאריך</th>");           
            stringBuilderHtml.Append(@"</tr>");
            return stringBuilderHtml.ToString();
        }
        
    }
}
