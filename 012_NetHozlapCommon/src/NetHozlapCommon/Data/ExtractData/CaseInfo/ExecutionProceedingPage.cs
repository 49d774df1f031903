/*
 * Builds right-to-left HTML fragments that describe a case's execution proceedings, reading JSON
 * entities from the EntityDB table and deserializing them with Helper.DesrializeJson.
 * GetListExecutionProceedingPage renders a summary table with one row per proceeding sequence
 * number for the case. When UnitedCase returns a linked case number, it appends a heading and the
 * same table for that case. GetExecutionProceedingPage renders one proceeding in detail: its
 * properties, its status history, its reporting rows and its related sub-entities. Each
 * proceeding's JSON is tried first as ExecutionProceeding and, if that throws, as
 * ExecutionProceedingOLD, and the two shapes go through parallel rendering paths. Lookup ids
 * become display text through static key/value collections, and SQL text is assembled from strings
 * whose quotes EscapeSql doubles.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Model.ViewHelpers;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    /// <summary>
    /// Holds no instance state apart from the constant below. Every data method opens and disposes
    /// its own DataAccess, so instances can be created per request and used in any order.
    /// </summary>
    public class ExecutionProceedingPage
    {
        /// <summary>
        /// The EntityType column stores bare type names, and this suffix turns them into
        /// assembly-qualified names that Type.GetType can resolve. For example,
        /// "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting" becomes
        /// "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting,
        /// NetHozlapCommon.Model", which is also the exact form the literal comparisons in
        /// GetHtmlStringTest expect.
        /// </summary>
        private const string MODEL_ASSEMBLY = ", NetHozlapCommon.Model";

        #region general Methods
        /// <summary>
        /// create list Execution Proceeding Page
        /// </summary>
        /// <param name="hozlapCaseNum"></param>
        /// <param name="licId"></param>
        /// <returns></returns>
        public string GetListExecutionProceedingPage(string hozlapCaseNum, string licId)
        {
            // The case's own table always comes first and the united-case section second. When
            // there is no united case the second part is an empty string, so the result is just
            // the first table.
            return string.Empty + CreateHtmlByCaseNumber(hozlapCaseNum, licId) + CreateHtmlUnitedCase(hozlapCaseNum, licId);
        }

        /// <summary>
        /// create html string by Casenumber
        /// </summary>
        /// <param name="hozlapCaseNum"></param>
        /// <param name="licId"></param>
        /// <returns></returns>
        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            // Returns one entry per ExecutionProceeding row of the case. Each entry carries the
            // newest reporting entity and the newest manual report entity for the same sequence
            // number, fetched by correlated subqueries.
            var executionProceedingPreviewData = GetExecutionProceedingPreviewData(hozlapCaseNum, licId);
            return CreateHtmlTable2(executionProceedingPreviewData, hozlapCaseNum, licId);
        }
        #region united case
        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId)
        {
            string result = string.Empty;
            UnitedCase unitedCase = new UnitedCase();
            // A null or empty result means there is no linked case, and the method then returns an
            // empty string.
            string unitedCaseNumber = unitedCase.GetUnitedCase(hozlapCaseNum, licId);
            if (!string.IsNullOrEmpty(unitedCaseNumber))
            {
                // The united case number is inserted into the heading as returned, without HTML
                // encoding.
                result = string.Format("<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {0}</h2></div>", unitedCaseNumber);
                // This calls CreateHtmlByCaseNumber rather than CreateHtmlUnitedCase. Only one
                // level of linking is followed, so the united case's own united case is not
                // rendered.
                result += CreateHtmlByCaseNumber(unitedCaseNumber, licId);
            }
            return result;
        }
        #endregion
        #endregion
        #region  methods for get data by sourceCaseSequenceNum
        public string GetExecutionProceedingPage(string hozlapCaseNum, string ProcessID, string sourceCaseSequenceNum, string licId)
        {
            // The sequence number and process id are passed through unchanged.
            // GetExecutionProceedings later treats the value "0" as "no filter".
            return GetHtmlStringTest(hozlapCaseNum, ProcessID, sourceCaseSequenceNum, licId);
        }

        /// <summary>
        /// The output order is: the first record's property table, then the status-history table
        /// over all matching records, then a reporting table, then one property table per other
        /// sub-entity, each followed by its reporting items when there are any.
        /// </summary>
        private string GetHtmlStringTest(string hozlapCaseNum, string ProcessID, string sourceCaseSequenceNum, string licId)
        {
            StringBuilder sb = new StringBuilder();
            // Returns every ExecutionProceeding row matching the case, license and optional
            // filters. An empty list, which also results from any query error, makes the method
            // return an empty string before anything else is fetched.
            List<ExeProceedingWithDoc> caseCurrent = GetExecutionProceedings(hozlapCaseNum, ProcessID, sourceCaseSequenceNum, licId);
            var entityList = new List<object>();
            if (caseCurrent.Count == 0)
            {
                return sb.ToString();
            }
            object entityCurrent;

            try
            {
                // Only the first returned row feeds the property section. Type.GetType is called
                // with throwOnError true, and the catch covers a failure to read the row as the
                // newer shape. If the ExecutionProceedingOLD attempt also throws, the exception
                // leaves this method.
                entityCurrent = Helper.DesrializeJson(caseCurrent.First().obj, Type.GetType("NetHozlapCommon.Model.Events.Entity.ExecutionProceeding, NetHozlapCommon.Model", true));
            }
            catch (Exception)
            {
                entityCurrent = Helper.DesrializeJson(caseCurrent.First().obj, Type.GetType("NetHozlapCommon.Model.Events.Entity.ExecutionProceedingOLD, NetHozlapCommon.Model", true));
            }
            entityList.Add(entityCurrent);
            // CreateHtmlString gets a one-element list together with the DocUrl of that same first
            // row, so the attached-document link belongs to the first record only.
            sb.Append(CreateHtmlString(entityList.Cast<object>().ToList(), caseCurrent.First().DocUrl));
            // The history table repeats the first record as one of its rows, alongside the others,
            // in the order the query returned them.
            sb.Append(CreateHtmlTable(caseCurrent));
            // Sub-entities come back newest first, followed by the reporting items fetched for
            // each manual report. Both the reporting loop and the per-entity loop below rely on
            // this order.
            var entityCaseCurrent = GetEntitySubExecutionProceedingTest(hozlapCaseNum, sourceCaseSequenceNum,
                licId);
            PreviewGetDictionary previewForDisplay = new PreviewGetDictionary();
            // create execution procceding report
            var first = true;
            // Reporting rows are filtered by the assembly-qualified type name, which matches
            // because GetEntitySubExecutionProceedingTest appends MODEL_ASSEMBLY to every
            // EntityType.
            foreach (var item in entityCaseCurrent.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting, NetHozlapCommon.Model"))
            {
                //build table html header
                if (first)
                    sb.Append(InsertHtmlTableHeaderExecutionReporting());
                //build string
                sb.Append(InsertHtmlStringExecutionReporting(new KeyValuePair<string, string>(item.EntityType, item.Entity)));
                first = false;
            }
            //close table html
            if (!first)
            {
                sb.Append("</table>");
                sb.Append("</div>");
            }
            // return list Preview page access
            foreach (var item in entityCaseCurrent.Where(m => m.EntityType != "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting, NetHozlapCommon.Model" && m.EntityType != "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReportingItem, NetHozlapCommon.Model"))
            {
                // The type comes from the stored EntityType plus MODEL_ASSEMBLY. Type.GetType
                // throws if the type does not resolve.
                object temObject = Helper.DesrializeJson(item.Entity, Type.GetType(item.EntityType, true));
                // GetPropertyBag turns the object into label/value pairs. Those values are written
                // into the cells as returned, without further encoding here.
                List<KeyValuePair<string, string>> previewItem = previewForDisplay.GetPropertyBag(temObject, false, false, false);
                sb.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;border-bottom:2px gray solid;border-top:2px gray solid\">");
                sb.Append("<table style=\"width:100%\">");
                sb.Append(
                    string.Concat(
                        from m in previewItem
                        select string.Format("<tr style=\"background-color:#F8F8F8;vertical-align:top\"><td style=\"width:27%;\"><b>{0}</b></td><td style=\"padding-right:15px;\">{1}</td><tr>",
                            m.Key,
                            m.Value)));
                sb.Append("</table>");
                sb.Append("</div>");

                if (item.EntityType == "NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData, NetHozlapCommon.Model")
                {
                    first = true;
                }
                //insert data for execution reporting items
                var reportingItem = new List<ExecutionProceedingReportingItem>();
                // Reporting items are tied to their parent by EventRowID. For most parents nothing
                // matches, because items are fetched only for
                // ReportManuallyOnExecutionProceedingData rows.
                foreach (var item2 in entityCaseCurrent.Where(m => m.EventRowID == item.EventRowID && m.EntityType == "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReportingItem, NetHozlapCommon.Model"))
                {
                    // The direct cast requires the stored type to be
                    // ExecutionProceedingReportingItem, which the EntityType filter in the
                    // condition above ensures.
                    reportingItem.Add((ExecutionProceedingReportingItem)Helper.DesrializeJson(item2.Entity, Type.GetType(item2.EntityType, true)));
                }
                // Parents without items produce no empty item table.
                if (reportingItem.Count > 0)
                {
                    sb.Append(InsertHtmlStringExecutionReportingItem(reportingItem));
                }
            }
            previewForDisplay.Dispose();
            return sb.ToString();
        }

        /// <summary>
        /// Writes the opening div and table and the blue header row for the reporting section. The
        /// caller closes the table and div after the last reporting row.
        /// </summary>
        private string InsertHtmlTableHeaderExecutionReporting()
        {
            var sb = new StringBuilder();
            sb.Append("<div dir=\"rtl\" style=\"font-family:Arial;font-size:1em;margin-bottom:20px;width:98%;\">");
            sb.Append("<table style=\"border-collapse: collapse; border: 1px solid gray;width:100%\">");
            sb.Append(string.Format("<tr style=\"background-color:#07c;color:white;vertical-align:top;border: 1px solid gray\">"
                ));
            // The four headers follow the cell order produced by
            // InsertHtmlStringExecutionReporting: execution date, state, comment, failure reason.
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:10%;\">{0}</th>",
                "מועד ביצוע"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:10%;\">{0}</th>",
               "דיווח"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:10%;\">{0}</th>",
               "הערה"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:10%;\">{0}</th>",
               "סיבת אי ביצוע"));
            return sb.ToString();
        }
        /// <summary>
        /// The pair's Key is the assembly-qualified type name and its Value is the entity's JSON,
        /// in the same form as the EntityDB rows built in GetEntitySubExecutionProceedingTest.
        /// </summary>
        private string InsertHtmlStringExecutionReporting(KeyValuePair<string, string> expReporting)
        {
            var sb = new StringBuilder();
            var item = Helper.DesrializeJson(expReporting.Value, Type.GetType(expReporting.Key, true));
            sb.Append("<tr style=\"border:1px solid;padding-bottom:5px;vertical-align:top;border: 1px solid gray\">");
            // The result is cast to ExecutionProceedingReporting for each field. This works
            // because the caller only passes rows of that type.
            sb.Append(string.Format("<td >{0}</td>", ((ExecutionProceedingReporting)item).ExecutionDate.ToString("dd/MM/yyyy")));
            // The state id is turned into text by taking the first entry of
            // ExecutionProceedingState.executionProceedingState whose Key equals the id.
            sb.Append(string.Format("<td >{0}</td>", ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                m =>
                    m.Key == ((ExecutionProceedingReporting)item).ExecutionProceedingStateId).Value));
            // Only the free-text comment is HTML-encoded. The lookup texts in the other cells are
            // written as they are stored.
            sb.Append(string.Format("<td >{0}</td>", WebUtility.HtmlEncode(((ExecutionProceedingReporting)item).ReportComment)));
            // The failure reason id is looked up in the car-seizure failure reason collection,
            // whatever the proceeding type.
            sb.Append(string.Format("<td >{0}</td>", ExecutionProceedingCarSeizureFailureReason.executionProceedingCarSeizureFailureReason.FirstOrDefault(
               m =>
                   m.Key == ((ExecutionProceedingReporting)item).ExecutionFailureReason).Value));
            sb.Append("</tr>");
            return sb.ToString();
        }
        /// <summary>
        /// Insert data reporting items
        /// </summary>
        /// <param name="expReportingItem"></param>
        /// <returns></returns>
        private string InsertHtmlStringExecutionReportingItem(List<ExecutionProceedingReportingItem> expReportingItem)
        {
            // Builds a one-column table with its own header, holding one description row per item.
            var sb = new StringBuilder();
            sb.Append("<div dir=\"rtl\" style=\"font-family:Arial;font-size:1em;margin-bottom:20px;width:98%;margin-top:20px;\">");
            sb.Append("<table style=\"border-collapse: collapse; border: 1px solid gray;width:100%\">");
            sb.Append(string.Format("<tr style=\"background-color:#07c;color:white;vertical-align:top;border: 1px solid gray\">"
                ));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:10%;\">{0}</th>",
                "תיאור"));
            sb.Append("</tr>");
            // Items are sorted by SequenceNum ascending, so the order in the database reads does
            // not affect the output.
            foreach (var item in expReportingItem.OrderBy(m => m.SequenceNum))
            {
                sb.Append("<tr style=\"border:1px solid;padding-bottom:5px;vertical-align:top;border: 1px solid gray\">");
                // Descriptions are HTML-encoded before being written.
                sb.Append(string.Format("<td >{0}</td>", WebUtility.HtmlEncode(item.Description)));
                sb.Append("</tr>");

            }
            sb.Append("</table>");
            sb.Append("</div>");
            return sb.ToString();
        }
        /// <summary>
        /// The status-history table has three columns: state change date, proceeding state and
        /// activity state. It has one row per record, in the order GetExecutionProceedings returned
        /// them, which its query does not specify.
        /// </summary>
        private string CreateHtmlTable(List<ExeProceedingWithDoc> caseCurrent)
        {
            var sb = new StringBuilder();
            sb.Append("<div dir=\"rtl\" style=\"font-family:Arial;font-size:1em;margin-bottom:20px;width:98%\">");
            sb.Append("<table style=\"border-collapse: collapse; border: 1px solid gray;width:100%\">");
            sb.Append(string.Format("<tr style=\"background-color:#07c;color:white;vertical-align:top\"><th style=\"text-align:right;padding-bottom:5px;width:10%\">{0}</th><th style=\"text-align:right;padding-bottom:5px;width:10%\">{1}</th><th style=\"text-align:right;padding-bottom:5px;width:10%\">{2}</th></tr>", "תאריך שינוי סטאטוס",
                "מצב הליך", "מצב פעילות"));
            foreach (var item in caseCurrent)
            {
                object entityCurrent;
                try
                {
                    // The same newer-then-older deserialization fallback as in GetHtmlStringTest
                    // is applied to each row on its own, so one table can mix both shapes.
                    entityCurrent = Helper.DesrializeJson(item.obj, Type.GetType("NetHozlapCommon.Model.Events.Entity.ExecutionProceeding, NetHozlapCommon.Model", true));
                }
                catch (Exception)
                {
                    entityCurrent = Helper.DesrializeJson(item.obj, Type.GetType("NetHozlapCommon.Model.Events.Entity.ExecutionProceedingOLD, NetHozlapCommon.Model", true));
                }

                // The list always holds exactly one object, so the inner loop below runs once per
                // record.
                var entityList = new List<object>();
                entityList.Add(entityCurrent);
                foreach (var exp in entityList)
                {
                    sb.Append("<tr style=\"border:1px solid gray;padding-bottom:5px;vertical-align:top\">");
                    // Both branches write the same three cells. The cast differs because the two
                    // entity types share no base type that this code uses.
                    if (exp is NetHozlapCommon.Model.Events.Entity.ExecutionProceeding)
                    {
                        sb.Append(string.Format("<td >{0}</td>", ((ExecutionProceeding)exp).ExecutionProceedingStateDate.ToString("dd/MM/yyyy")));
                        sb.Append(string.Format("<td >{0}</td>",
                            ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                                m =>
                                    m.Key == (((ExecutionProceeding)exp).ExecutionProceedingStateId)).Value)
                            );
                        sb.Append(string.Format("<td >{0}</td>",
                            ExecutionProceedingActivityState.executionProceedingActivityState.FirstOrDefault(
                                m =>
                                    m.Key == (((ExecutionProceeding)exp).ExecutionActionStateId)).Value));
                    }
                    else if (exp is NetHozlapCommon.Model.Events.Entity.ExecutionProceedingOLD)
                    {
                        sb.Append(string.Format("<td >{0}</td>", ((ExecutionProceedingOLD)exp).ExecutionProceedingStateDate.ToString("dd/MM/yyyy")));
                        sb.Append(string.Format("<td >{0}</td>",
                            ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                                m =>
                                    m.Key == (((ExecutionProceedingOLD)exp).ExecutionProceedingStateId)).Value)
                            );
                        sb.Append(string.Format("<td >{0}</td>",
                            ExecutionProceedingActivityState.executionProceedingActivityState.FirstOrDefault(
                                m =>
                                    m.Key == (((ExecutionProceedingOLD)exp).ExecutionActionStateId)).Value));
                    }
                    // If the object is neither type, an empty row is still written.
                    sb.Append("</tr>");
                }
            }
            sb.Append("</table>");
            sb.Append("</div>");
            return sb.ToString();
        }
        /// <summary>
        /// Renders a property table for the first object in the list, then a holder-name row, then
        /// an optional document link row.
        /// </summary>
        private string CreateHtmlString(List<object> exProceeding, string docUrl)
        {
            var sb = new StringBuilder();
            PreviewGetDictionary previewForDisplay = new PreviewGetDictionary();
            var previewItem = new List<KeyValuePair<string, string>>();
            // The initial empty list is replaced straight away. The variable is later reused for
            // the holder-detail pairs.
            previewItem = previewForDisplay.GetPropertyBag(exProceeding.First(), false, false, false);
            sb.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;;margin-bottom:20px;border-bottom:2px solid;border-color:gray\">");
            sb.Append("<table style=\"width:100%\">");
            // The three labels left out here are exactly the column headers of CreateHtmlTable, so
            // those values appear only in the history table.
            sb.Append(
                string.Concat(
                    from m in previewItem.Where(m => m.Key != "מצב הליך" && m.Key != "מצב פעילות" && m.Key != "תאריך שינוי סטאטוס")
                    select string.Format("<tr style=\"background-color:#EFFBFB;vertical-align:top\"><td style=\"width:27%;\"><b>{0}</b></td><td style=\"padding-right:15px;\">{1}</td><tr>",
                        m.Key,
                        m.Value)));

            // If the object is neither shape, previewItem keeps the main entity's pairs, and the
            // holder lookup below searches those instead.
            if (exProceeding.First() is NetHozlapCommon.Model.Events.Entity.ExecutionProceeding)
            {
                previewItem = previewForDisplay.GetPropertyBag(((ExecutionProceeding)exProceeding.First()).HolderDetails);
            }
            else if (exProceeding.First() is NetHozlapCommon.Model.Events.Entity.ExecutionProceedingOLD)
            {
                previewItem = previewForDisplay.GetPropertyBag(((ExecutionProceedingOLD)exProceeding.First()).HolderDetails);
            }
            // The holder-name cell takes the value stored under the holder-code label in the
            // HolderDetails property bag. When that label is missing, FirstOrDefault yields a null
            // Value and the cell is left empty.
            sb.Append(string.Format("<tr style=\"background-color:#EFFBFB;vertical-align:top\"><td style=\"width:27%;\"><b>{0}</b></td><td style=\"padding-right:15px;\">{1}</td><tr>",
                       "שם מחזיק",
                       previewItem.FirstOrDefault(m => m.Key == "קוד מחזיק").Value != null ? previewItem.FirstOrDefault(m => m.Key == "קוד מחזיק").Value : ""));
            // The document link row is added only when a URL exists. The URL is HTML-encoded
            // inside the href attribute.
            if (!string.IsNullOrEmpty(docUrl))
            {
                sb.Append(string.Format("<tr style=\"background-color:#EFFBFB;vertical-align:top\"><td style=\"width:27%;\"><b>{0}</b></td><td style=\"padding-right:15px;\">{1}</td><tr>",
                    "מסמך מצורף",
                    "<a href=\"" + WebUtility.HtmlEncode(docUrl) + "\">הצג מסמך</a>"));
            }
            sb.Append("</table>");
            sb.Append("</div>");
            // Disposed here at the end of the method because it was created in this method.
            previewForDisplay.Dispose();
            return sb.ToString();
        }

        #endregion
        #region Get data from EntityDB on case info

        /// <summary>
        /// Builds the WHERE clause from the case, the license and the ExecutionProceeding type,
        /// then adds the sequence number and process id only when they are present.
        /// </summary>
        private List<ExeProceedingWithDoc> GetExecutionProceedings(string hozlapCaseNum, string ProcessID, string sourceCaseSequenceNum, string licId)
        {
            // A value of "0" is treated like an empty one. For example, ProcessID "0" adds no
            // ProcessID condition, so every process of the case matches.
            if (!string.IsNullOrEmpty(ProcessID) && ProcessID == "0")
            {
                ProcessID = string.Empty;
            }
            if (!string.IsNullOrEmpty(sourceCaseSequenceNum) && (sourceCaseSequenceNum == "0"))
            {
                sourceCaseSequenceNum = string.Empty;
            }
            using (var db = new DataAccess())
            {
                try
                {
                    var values = new List<ExeProceedingWithDoc>();
                    // EntityType is compared against the bare type name, because the column holds
                    // names without MODEL_ASSEMBLY. All conditions are joined with AND.
                    var conditions = new List<string>
                    {
                        "LicenseNumber = '" + EscapeSql(licId) + "'",
                        "CaseNumber = '" + EscapeSql(hozlapCaseNum) + "'",
                        "EntityType = 'NetHozlapCommon.Model.Events.Entity.ExecutionProceeding'"
                    };
                    if (!string.IsNullOrEmpty(sourceCaseSequenceNum))
                    {
                        conditions.Add("SourceCaseSequenceNum = '" + EscapeSql(sourceCaseSequenceNum) + "'");
                    }
                    if (!string.IsNullOrEmpty(ProcessID))
                    {
                        conditions.Add("ProcessID = '" + EscapeSql(ProcessID) + "'");
                    }
                    // The query has no ORDER BY, so the rows, and therefore which one
                    // GetHtmlStringTest treats as first, come in whatever order the database
                    // returns them.
                    var dr = db.ExecuteReader("SELECT DateCreated,Entity,DocUrl FROM EntityDB WHERE "
                                                + string.Join(" AND ", conditions.ToArray()));
                    while (dr.Read())
                    {
                        // Helper.nzDateTime and Helper.nzStr convert each column value before it
                        // is stored. The raw JSON goes into obj for later deserialization.
                        values.Add(new ExeProceedingWithDoc()
                        {
                            DateCreated = Helper.nzDateTime(dr["DateCreated"]),
                            obj = Helper.nzStr(dr["Entity"]),
                            DocUrl = Helper.nzStr(dr["DocUrl"])
                        });
                    }
                    dr.Dispose();
                    dr = null;
                    return values;
                }
                catch (Exception)
                {

                    // Any exception, whether from the query or from reading rows, is swallowed,
                    // and an empty list is returned. Callers cannot tell a failure apart from a
                    // case with no proceedings.
                    return new List<ExeProceedingWithDoc>();
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside the quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. A null value passes through as null, and both
        /// concatenation and string.Format render it as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
        #region preview for  many reportings
        /// <summary>
        /// Loads the sub-entities of one proceeding sequence number, then, for each manual report
        /// found, loads its reporting items by EventRowID. The items are appended after all
        /// first-query rows.
        /// </summary>
        private List<PreviewGetDictionary.EntityDB> GetEntitySubExecutionProceedingTest(string hozlapCaseNum, string sourceCaseSequenceNum, string licId)
        {
            // These are bare type names in SQL literal form for the IN clause.
            // ExecutionProceedingReportingItem is deliberately absent, because those rows are
            // fetched separately below.
            string listEntityType = @"'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingThirdPartySeizureInterfaceItem'
                                ,'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCarSeizureItem'
                                ,'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCarSeizureItemGeneralInfo'
                                ,'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCaseLimitationDetails'
                                ,'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingEventEntity'
                                ,'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting'
                                ,'NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData'";
            using (var db = new DataAccess())
            {
                var values = new List<PreviewGetDictionary.EntityDB>();
                // Unlike GetExecutionProceedings, an empty or "0" sequence number is not dropped
                // here. It is compared literally, so only rows with that exact value match.
                // Results are ordered newest first by DateCreated.
                var dr = db.ExecuteReader(string.Format(@"SELECT Entity,EntityType,EventRowID FROM EntityDB WHERE CaseNumber = '{0}' AND SourceCaseSequenceNum ='{1}' AND EntityType IN({2}) AND LicenseNumber='{3}' ORDER BY DateCreated DESC", EscapeSql(hozlapCaseNum), EscapeSql(sourceCaseSequenceNum), listEntityType, EscapeSql(licId)));
                while (dr.Read())
                {
                    values.Add(new PreviewGetDictionary.EntityDB()
                    {
                        Entity = Helper.nzStr(dr["Entity"]),
                        EntityType = Helper.nzStr(dr["EntityType"]) + MODEL_ASSEMBLY,
                        EventRowID = Helper.nzInt(dr["EventRowID"])
                    });

                }
                dr.Dispose();
                dr = null;
                var values2 = new List<PreviewGetDictionary.EntityDB>();
                // ToList takes a snapshot of the manual reports before the extra queries run. The
                // items go into a separate list and are merged afterwards.
                foreach (var item in values.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData, NetHozlapCommon.Model").ToList())
                {
                    // This query filters by case, license and EventRowID but not by sequence
                    // number. EventRowID is an int, so it is inserted without quotes or escaping.
                    dr = db.ExecuteReader(string.Format(@"SELECT Entity,EntityType,EventRowID FROM EntityDB WHERE CaseNumber = '{0}' AND EntityType='NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReportingItem' AND LicenseNumber='{1}' AND EventRowID={2}  ORDER BY DateCreated DESC", EscapeSql(hozlapCaseNum), EscapeSql(licId), item.EventRowID));
                    while (dr.Read())
                    {
                        values2.Add(new PreviewGetDictionary.EntityDB()
                        {
                            Entity = Helper.nzStr(dr["Entity"]),
                            EntityType = Helper.nzStr(dr["EntityType"]) + MODEL_ASSEMBLY,
                            EventRowID = Helper.nzInt(dr["EventRowID"])
                        });

                    }
                    // Each reader is disposed before the next ExecuteReader call on the same
                    // DataAccess, so only one reader is open at a time.
                    dr.Dispose();
                    dr = null;
                }
                // The items land after every first-query row. GetHtmlStringTest finds them by
                // EventRowID, not by position, so this order does not matter there.
                values.AddRange(values2);

                return values;
            }

        }
        #endregion
        #region test data with doc url

        /// <summary>
        /// Returns one entry per ExecutionProceeding row of the case and license, each carrying the
        /// latest related reporting JSON and manual report JSON.
        /// </summary>
        private List<ExecutionProceedingPreviewData> GetExecutionProceedingPreviewData(string hozlapCaseNum, string licId)
        {
            using (var db = new DataAccess())
            {
                var values = new List<ExecutionProceedingPreviewData>();
                // Each subquery takes the single newest row, by DateCreated, for the same
                // SourceCaseSequenceNum and case. The subqueries do not filter on LicenseNumber.
                // When no such row exists, the column is NULL and reaches nzStr.
                string cmd = string.Format(@"SELECT src.DateCreated,src.Entity,src.DocUrl,(
                                                                           SELECT TOP 1 Entity FROM EntityDB
                                                                           WHERE SourceCaseSequenceNum=src.SourceCaseSequenceNum 
                                                                           AND CaseNumber = '{1}'
                                                                           AND EntityType = 'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting'
                                                                           ORDER BY DateCreated DESC )  AS EntityReport ,
																									   (SELECT TOP 1 Entity FROM EntityDB
                                                                           WHERE SourceCaseSequenceNum=src.SourceCaseSequenceNum 
                                                                           AND CaseNumber = '{1}'
                                                                           AND EntityType = 'NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData'
                                                                           ORDER BY DateCreated DESC)  AS EntityReportManuall 
                                                                          FROM EntityDB src WHERE src.LicenseNumber = '{0}' AND src.CaseNumber = '{1}'
                                                                          AND src.EntityType = 'NetHozlapCommon.Model.Events.Entity.ExecutionProceeding'", EscapeSql(licId), EscapeSql(hozlapCaseNum));
                var dr = db.ExecuteReader(cmd);
                while (dr.Read())
                {
                    values.Add(new ExecutionProceedingPreviewData()
                    {
                        DateCreated = Helper.nzDateTime(dr["DateCreated"]),
                        ExecutionProceedingEntity = Helper.nzStr(dr["Entity"]),
                        ExecutionProceedingReportingEntity = Helper.nzStr(dr["EntityReport"]),
                        ReportManuallyOnExecutionProceedingData = Helper.nzStr(dr["EntityReportManuall"]),
                        DocUrl = Helper.nzStr(dr["DocUrl"])
                    });

                }
                // The reader is closed, not disposed, before the DataAccess itself is disposed at
                // the end of the using block.
                dr.Close();
                dr = null;
                return values;
            }
        }
        #endregion
        #region print html page case info 22.06.2016
        /// <summary>
        /// Writes a ten-column header. Below it go the rows for records that read as
        /// ExecutionProceeding, then the rows for records that fell back to ExecutionProceedingOLD,
        /// all inside one table.
        /// </summary>
        private string CreateHtmlTable2(List<ExecutionProceedingPreviewData> items, string hozlapCase, string licId)
        {
            var sb = new StringBuilder();
            sb.Append("<div dir=\"rtl\" style=\"font-family:Arial;font-size:1em;margin-bottom:20px;width:98%\">");
            sb.Append("<table style=\"border-collapse: collapse; border: 1px solid gray;width:100%\">");
            sb.AppendLine("<tr style=\"background-color:#07c;color:white;border: 1px solid;vertical-align:top\">");
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
                "מספר הליך"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
                "סוג הליך"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:10%;border: 1px solid gray\">{0}</th>",
                "מצב הליך"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
                "ת. שינוי"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
                "תאריך יצירה"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
                "סכום"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
                "הוצאות"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
                "לשכה"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
              "מסמך מצורף"));
            sb.AppendLine(string.Format("<th style=\"text-align:right;padding-bottom:5px;width:5%;border: 1px solid gray\">{0}</th>",
              "שם מחזיק"));
            sb.AppendLine("</tr>");

            // The newer shape keeps its DocUrl. The older shape is paired only with its reporting
            // data, which is why the document cell of every OLD row is empty.
            var exProceedingsAndExReportingItems = new List<ExeProceedingWithDoc>();
            var exProceedingsOLDAndExReportingItems =
                new List<KeyValuePair<ExecutionProceedingOLD, ExecutionReportingsData>>();
            foreach (var item in items)
            {
                object temObject;
                try
                {
                    // Everything inside this try, including the cast and
                    // CreateExecutionReportingsData, sends the row to the OLD path if it throws.
                    // If the retry throws too, the exception escapes the method.
                    temObject = Helper.DesrializeJson(item.ExecutionProceedingEntity,
                        Type.GetType("NetHozlapCommon.Model.Events.Entity.ExecutionProceeding, NetHozlapCommon.Model",
                            true));
                    exProceedingsAndExReportingItems.Add(new ExeProceedingWithDoc
                    {
                        DocUrl = item.DocUrl,
                        ExeProceeding = (ExecutionProceeding)temObject,
                        ExeReportingsData = CreateExecutionReportingsData(item)
                    });
                }
                catch (Exception)
                {
                    temObject = Helper.DesrializeJson(item.ExecutionProceedingEntity,
                        Type.GetType("NetHozlapCommon.Model.Events.Entity.ExecutionProceedingOLD, NetHozlapCommon.Model",
                            true));
                    exProceedingsOLDAndExReportingItems.Add(new KeyValuePair<ExecutionProceedingOLD, ExecutionReportingsData>((ExecutionProceedingOLD)temObject, CreateExecutionReportingsData(item)));
                }
            }

            sb.Append(GetHtmlExecutionProceeding(exProceedingsAndExReportingItems, hozlapCase, licId));
            sb.Append(GetHtmlExecutionProceedingOLD(exProceedingsOLDAndExReportingItems, hozlapCase, licId));

            sb.Append("</table>");
            sb.Append("</div>");
            return sb.ToString();
        }

        /// <summary>
        /// Deserializes the newest reporting JSON and the newest manual report JSON for one
        /// proceeding. The renderers treat a null in either property as "no such report" and fall
        /// back to the next source.
        /// </summary>
        private ExecutionReportingsData CreateExecutionReportingsData(ExecutionProceedingPreviewData data)
        {
            var exReporting = Helper.DesrializeJson(data.ExecutionProceedingReportingEntity,
                       Type.GetType(
                           "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingReporting, NetHozlapCommon.Model",
                           true));
            var exReportingEmlety = Helper.DesrializeJson(data.ReportManuallyOnExecutionProceedingData,
               Type.GetType(
                   "NetHozlapCommon.Model.Events.Entity.ReportManuallyOnExecutionProceedingData, NetHozlapCommon.Model",
                   true));
            return new ExecutionReportingsData
            {
                ExecutionProceedingReporting = (ExecutionProceedingReporting)exReporting,
                ReportManuallyOnExecutionProceedingData = (ReportManuallyOnExecutionProceedingData)exReportingEmlety
            };
        }
        /// <summary>
        /// Writes one row per distinct SourceCaseSequenceNum. For each number it picks a single
        /// representative record, decides the row colour, and fills the nine cells in header order.
        /// </summary>
        private string GetHtmlExecutionProceeding(List<ExeProceedingWithDoc> exProceedingsAndExReportingItems, string hozlapCase, string licId)
        {
            var sb = new StringBuilder();
            // Sorting before GroupBy orders the groups by each number's first record in that sort.
            // Example: records A dated 05/01, B dated 03/01 and A dated 01/01 give groups A then
            // B.
            var sourceSequenceNumList =
                    exProceedingsAndExReportingItems.OrderByDescending(m => m.ExeProceeding.ExecutionProceedingStateDate)
                        .ThenByDescending(m => m.ExeProceeding.SourceCaseSequenceNum)
                        .Select(m => m.ExeProceeding.SourceCaseSequenceNum).GroupBy(m => m).ToList();
            foreach (var sorce in sourceSequenceNumList)
            {
                // Within a number, records are ordered by newest state date, then by highest
                // ExecutionActionStateId.
                var lstCurrent =
                      exProceedingsAndExReportingItems.Where(m => m.ExeProceeding.SourceCaseSequenceNum == sorce.Key)
                          .OrderByDescending(m => m.ExeProceeding.ExecutionProceedingStateDate)
                          .ThenByDescending(m => m.ExeProceeding.ExecutionActionStateId)
                          .ToList();
                var item = lstCurrent.First();
                // When several records share the newest date, one with action state 1 is preferred
                // over the default choice. Example: same-date records with action ids 3 and 1 sort
                // 3 first, but this picks 1. If no record has action state 1, the highest id
                // stays.
                if (lstCurrent.Count(m => m.ExeProceeding.ExecutionProceedingStateDate == item.ExeProceeding.ExecutionProceedingStateDate) > 1)
                {
                    var temItem = lstCurrent.FirstOrDefault(m => m.ExeProceeding.ExecutionProceedingStateDate == item.ExeProceeding.ExecutionProceedingStateDate && m.ExeProceeding.ExecutionActionStateId == 1);
                    if (temItem != null)
                    {
                        item = temItem;
                    }
                }
                var applyRequest = false;
                // Only proceeding types 3, 2 and 14 can be marked. The state tested is taken from
                // the newest reporting if present, else the manual report, else the proceeding's
                // own state.
                if (item.ExeProceeding.ExecutionProceedingTypeId == 3 || item.ExeProceeding.ExecutionProceedingTypeId == 2 || item.ExeProceeding.ExecutionProceedingTypeId == 14)
                {
                    applyRequest = (CanRealizationMotion(item.ExeProceeding.ExecutionProceedingTypeId,
                        item.ExeReportingsData.ExecutionProceedingReporting != null ?
                        item.ExeReportingsData.ExecutionProceedingReporting.ExecutionProceedingStateId :
                        item.ExeReportingsData.ReportManuallyOnExecutionProceedingData != null ? item.ExeReportingsData.ReportManuallyOnExecutionProceedingData.ExecutionProceedingStateId :
                        item.ExeProceeding.ExecutionProceedingStateId));
                }
                // Action states 2, 3 and 5 always give a red row, even when applyRequest is true.
                // Otherwise the row is green when applyRequest is true and unstyled when it is
                // not.
                if (item.ExeProceeding.ExecutionActionStateId == 2 || item.ExeProceeding.ExecutionActionStateId == 3 || item.ExeProceeding.ExecutionActionStateId == 5)
                {
                    sb.Append(string.Format("<tr style=\"border:1px solid;padding-bottom:5px;{0}vertical-align: top;\">", "color:white;background-color:red;"));
                }
                else
                {
                    sb.Append(string.Format("<tr style=\"border:1px solid;padding-bottom:5px;{0}vertical-align: top;\">",
              applyRequest == true ? "color:white;background-color:green;" : ""));
                }

                // The link text is built from the case number, process number and sequence number,
                // joined with "&" after the "kl:" prefix, without encoding.
                string url = "kl:" + hozlapCase + "&" + item.ExeProceeding.ProcessNumber + "&" + item.ExeProceeding.SourceCaseSequenceNum;
                // The link is turned white whenever applyRequest is true, including inside a red
                // row.
                sb.Append(string.Format("<td style=\"border: 1px solid gray\"><a href=\"{0}\" {2}>{1}</a></td>",
                   url,
                   item.ExeProceeding.SourceCaseSequenceNum, applyRequest == true ? "style=\"color:white\"" : ""));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                    ExecutionProceedingType.executionProceedingType.FirstOrDefault(
                        m =>
                            m.Key == item.ExeProceeding.ExecutionProceedingTypeId).Value
                    ));
                // The state cell uses the same source order as the applyRequest check: reporting,
                // then manual report, then the proceeding itself.
                var currentProceedingState = string.Empty;
                if (item.ExeReportingsData.ExecutionProceedingReporting != null)
                {
                    currentProceedingState = ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                           m =>
                               m.Key ==
                               item.ExeReportingsData.ExecutionProceedingReporting.ExecutionProceedingStateId).Value;
                }
                else if (item.ExeReportingsData.ReportManuallyOnExecutionProceedingData != null)
                {
                    currentProceedingState = ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                           m =>
                               m.Key == item.ExeReportingsData.ReportManuallyOnExecutionProceedingData.ExecutionProceedingStateId).Value;
                }
                else
                {
                    currentProceedingState = ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                            m =>
                                m.Key == item.ExeProceeding.ExecutionProceedingStateId).Value;
                }
                var proceedingState = ExecutionProceedingActivityState.executionProceedingActivityState.FirstOrDefault(
                            m =>
                                m.Key == item.ExeProceeding.ExecutionActionStateId).Value;
                // Combines the proceeding state text and the activity state text, separated by " -
                // ". A missing lookup leaves its side empty.
                sb.Append("<td style=\"border: 1px solid gray\">" + currentProceedingState + " - " + proceedingState + "</td>");
                // The change-date column shows the reporting's ExecutionDate when a reporting
                // exists. Otherwise it shows the proceeding's state date, and a manual report is
                // not used here.
                if (item.ExeReportingsData.ExecutionProceedingReporting != null)
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                        item.ExeReportingsData.ExecutionProceedingReporting.ExecutionDate.ToString("dd/MM/yyyy")));
                }
                else
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                        item.ExeProceeding.ExecutionProceedingStateDate.ToString("dd/MM/yyyy")));
                }
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", item.ExeProceeding.InitiationDate.ToString("dd/MM/yyyy")));
                // Zero amounts leave the cell blank. Non-zero amounts use "#,0.00" with the
                // current culture, for example 1234.5 becomes 1,234.50 under an English culture.
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                    item.ExeProceeding.ProceedingAmount != 0 ? item.ExeProceeding.ProceedingAmount.ToString("#,0.00") : ""));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                    item.ExeProceeding.ProceedingFeeSum != 0 ? item.ExeProceeding.ProceedingFeeSum.ToString("#,0.00") : ""));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                    OrganizationUnit.Units.FirstOrDefault(m => m.Key == item.ExeProceeding.OrganizationUnitId).Value));
                // The document cell is empty when there is no URL. Otherwise it holds a link whose
                // href is HTML-encoded.
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                  string.IsNullOrEmpty(item.DocUrl) ? "" : "<a href=\"" + WebUtility.HtmlEncode(item.DocUrl) + "\">הצג מסמך</a>"));
                // A HolderID of 0 means the cell shows the free-text party description,
                // HTML-encoded. Any other id is looked up in SeizureHolders. HolderDetails is
                // dereferenced directly, so it must be set.
                if (item.ExeProceeding.HolderDetails.HolderID == 0)
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", string.IsNullOrEmpty(item.ExeProceeding.HolderDetails.HolderCasePartyDesc) ? string.Empty : WebUtility.HtmlEncode(item.ExeProceeding.HolderDetails.HolderCasePartyDesc)));
                }
                else
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                        SeizureHolders.seizureHolders.FirstOrDefault(m => m.Key == item.ExeProceeding.HolderDetails.HolderID).Value));
                }
                sb.Append("</tr>");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Older-shape records are not grouped. Every record becomes its own row, ordered by newest
        /// state date and then highest sequence number.
        /// </summary>
        private string GetHtmlExecutionProceedingOLD(List<KeyValuePair<ExecutionProceedingOLD, ExecutionReportingsData>> exProceedingsOLDAndExReportingItems, string hozlapCase, string licId)
        {
            var sb = new StringBuilder();
            foreach (var item in exProceedingsOLDAndExReportingItems.OrderByDescending(m => m.Key.ExecutionProceedingStateDate).ThenByDescending(m => m.Key.SourceCaseSequenceNum))
            {
                var applyRequest = false;
                if (item.Key.ExecutionProceedingTypeId == 3 || item.Key.ExecutionProceedingTypeId == 2 || item.Key.ExecutionProceedingTypeId == 14)
                {
                    applyRequest = (CanRealizationMotion(item.Key.ExecutionProceedingTypeId,
                        item.Value.ExecutionProceedingReporting != null ?
                        item.Value.ExecutionProceedingReporting.ExecutionProceedingStateId :
                        item.Value.ReportManuallyOnExecutionProceedingData != null ? item.Value.ReportManuallyOnExecutionProceedingData.ExecutionProceedingStateId :
                        item.Key.ExecutionProceedingStateId));
                }
                // There is no red branch for this shape, so the row is either green or unstyled,
                // depending only on applyRequest.
                sb.Append(string.Format("<tr style=\"border:1px solid;padding-bottom:5px;{0}vertical-align: top;\">",
                   applyRequest == true ? "color:white;background-color:green;" : ""));
                string url = "kl:" + hozlapCase + "&" + item.Key.ProcessNumber + "&" + item.Key.SourceCaseSequenceNum;
                sb.Append(string.Format("<td style=\"border: 1px solid gray\"><a href=\"{0}\" {2}>{1}</a></td>",
                   url,
                   item.Key.SourceCaseSequenceNum, applyRequest == true ? "style=\"color:white\"" : ""));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                    ExecutionProceedingType.executionProceedingType.FirstOrDefault(
                        m =>
                            m.Key == item.Key.ExecutionProceedingTypeId).Value
                    ));
                // The state cell uses the same source order as the applyRequest check: reporting,
                // then manual report, then the proceeding's own state.
                if (item.Value.ExecutionProceedingReporting != null)
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                          ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                               m =>
                                   m.Key == item.Value.ExecutionProceedingReporting.ExecutionProceedingStateId).Value)
                          );
                }
                else if (item.Value.ReportManuallyOnExecutionProceedingData != null)
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                         ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                              m =>
                                  m.Key == item.Value.ReportManuallyOnExecutionProceedingData.ExecutionProceedingStateId).Value)
                         );
                }
                else
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                         ExecutionProceedingState.executionProceedingState.FirstOrDefault(
                              m =>
                                  m.Key == item.Key.ExecutionProceedingStateId).Value)
                         );
                }
                // This path always shows the proceeding's state date, even when a reporting with
                // its own ExecutionDate exists.
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", item.Key.ExecutionProceedingStateDate.ToString("dd/MM/yyyy")));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", item.Key.InitiationDate.ToString("dd/MM/yyyy")));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                    item.Key.ProceedingAmount != 0 ? item.Key.ProceedingAmount.ToString("#,0.00") : ""));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                    item.Key.ProceedingFeeSum != 0 ? item.Key.ProceedingFeeSum.ToString("#,0.00") : ""));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                    OrganizationUnit.Units.FirstOrDefault(m => m.Key == item.Key.OrganizationUnitId).Value));
                // The document cell is always empty because DocUrl is not carried in the OLD
                // pairs.
                sb.Append("<td style=\"border: 1px solid gray\"></td>");
                // In this shape HolderDetails is a collection and only its first entry is used. An
                // empty collection gives an empty cell. A first entry with HolderID 0 shows the
                // encoded description, and any other id is looked up in SeizureHolders.
                if (item.Key.HolderDetails.Count() != 0 && item.Key.HolderDetails.First().HolderID == 0)
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", string.IsNullOrEmpty(item.Key.HolderDetails.First().HolderCasePartyDesc) ? string.Empty : WebUtility.HtmlEncode(item.Key.HolderDetails.First().HolderCasePartyDesc)));
                }
                else if (item.Key.HolderDetails.Count() != 0)
                {
                    sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>",
                        SeizureHolders.seizureHolders.FirstOrDefault(m => m.Key == item.Key.HolderDetails.First().HolderID).Value));
                }
                else
                {
                    sb.Append("<td style=\"border: 1px solid gray\"></td>");
                }
                sb.Append("</tr>");
            }
            return sb.ToString();
        }
        /// <summary>
        /// In C#, &amp;&amp; binds tighter than ||, so in each check below only the first
        /// comparison depends on motionTypeId. For example, states 29, 30, 21, 10 and 92 return
        /// true at the second check for any type, 78 at the third, and 55 and 56 at the fourth.
        /// Type 3 with state 28 returns true, while type 2 with state 28 falls through to false.
        /// </summary>
        private bool CanRealizationMotion(int motionTypeId, int executionProceedingStateId)
        {
            // State 131 returns true for every type passed in.
            if (executionProceedingStateId == 131)
            {
                return true;
            }
            if (motionTypeId == 3 && executionProceedingStateId == 28
              || executionProceedingStateId == 29
              || executionProceedingStateId == 30 || executionProceedingStateId == 21
              || executionProceedingStateId == 10 || executionProceedingStateId == 92)
            {
                return true;
            }
            if ((motionTypeId == 2 && executionProceedingStateId == 21)
                || executionProceedingStateId == 10 || executionProceedingStateId == 78 || executionProceedingStateId == 92)
            {
                return true;
            }
            if (motionTypeId == 14 && executionProceedingStateId == 30
                || executionProceedingStateId == 55 || executionProceedingStateId == 56 || executionProceedingStateId == 21)
            {
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Used in two ways. GetExecutionProceedings fills DateCreated, obj and DocUrl from raw
        /// rows, while CreateHtmlTable2 fills ExeProceeding, ExeReportingsData and DocUrl from
        /// deserialized entities.
        /// </summary>
        private class ExeProceedingWithDoc
        {
            public ExecutionProceeding ExeProceeding { get; set; }
            public ExecutionReportingsData ExeReportingsData { get; set; }
            public string DocUrl { get; set; }
            public DateTime DateCreated { get; set; }
            /// <summary>
            /// Holds the raw Entity JSON of an ExecutionProceeding row, which is deserialized
            /// later, once per use, in GetHtmlStringTest and CreateHtmlTable.
            /// </summary>
            public string obj { get; set; }
        }
    }
}
