/*
 * Builds right-to-left HTML fragments for a case's motions, decisions and execution proceedings
 * from serialized entities in the EntityDB table, read through DataAccess. Each listing method
 * runs a query, deserializes each row's JSON into its model type, and flattens it with
 * PreviewGetDictionary.GetPropertyBag into a key/value bag, which is then rendered as table rows.
 * The renderers read two instance fields instead of parameters: propertyBag must be filled just
 * before each render call, and hozlapCase must hold the case the motion page is currently built
 * for. Every listing method except GetCaseProcess also writes its row count to the static
 * CaseInfoIndex.counterStatus, so the query run last decides that value. Values are HTML-encoded
 * for markup, and SQL literals have their single quotes doubled.
 */
using NetHozlapCommon.Data.Event;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    /// <summary>
    /// Instances hold mutable rendering state in propertyBag and hozlapCase, so one instance should
    /// build one page at a time; the calls within a page overwrite both fields as they go.
    /// </summary>
    public class MotionPage
    {
        /// <summary>
        /// Bag of the entity currently being rendered, in the order GetPropertyBag returns it;
        /// GetHtmlStringByDictionary and GetHtmlStringByDictionaryEntityType read it, so callers
        /// assign it right before each render.
        /// </summary>
        private List<KeyValuePair<string, string>> propertyBag;
        /// <summary>
        /// Already-quoted list of the two short type names, pasted as is into SQL IN(...) clauses
        /// to fetch motions and decisions together.
        /// </summary>
        private const string ENTITY_TYPE_MOTION_AND_DECISION = "'NetHozlapCommon.Model.Events.Entity.Motion','NetHozlapCommon.Model.Events.Entity.Decision'";
        /// <summary>
        /// Suffix added to a short type name for in-memory comparisons with EntityType, whose
        /// values are matched here in assembly-qualified form.
        /// </summary>
        private const string MODEL_ASSEMBLY = ", NetHozlapCommon.Model";

        /// <summary>
        /// Case number used by the motion page's query, by the "kl:" links and by the
        /// execution-proceeding lookup; CreateHtmlByCaseNumber sets it and CreateHtmlUnitedCase
        /// clears it.
        /// </summary>
        string hozlapCase = string.Empty;
        /// <summary>
        /// Returns the case's own motion listing followed by the united case's listing, if there is
        /// one. The order matters: the second call resets hozlapCase and propertyBag.
        /// </summary>
        public string GetMotionPage(string hozlapCaseNum, string licId)
        {
            string htmlMotionPage = string.Empty;
            htmlMotionPage += CreateHtmlByCaseNumber(hozlapCaseNum, licId);
            htmlMotionPage += CreateHtmlUnitedCase(hozlapCaseNum, licId);

            return htmlMotionPage;
        }

        /// <summary>
        /// Stores the case number in hozlapCase before rendering, because the query and the link
        /// building downstream read the field rather than a parameter.
        /// </summary>
        string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            this.hozlapCase = hozlapCaseNum;

            return CreateHtmlStringWithSourceCaseSequenceNum(licId);
        }

        /// <summary>
        /// Looks up the case this one is united with. If none is found, an empty string comes back
        /// and no heading is drawn. If one is found, a heading with the united case number comes
        /// first, then that case's full motion listing.
        /// </summary>
        string CreateHtmlUnitedCase(string hozlapCaseNum, string licId)
        {
            string htmlMotionPage = string.Empty;
            string unitedCaseId = string.Empty;
            // Clearing both fields here means stale state from the primary case can't leak into
            // the united case; CreateHtmlByCaseNumber sets hozlapCase again before it is used.
            this.hozlapCase = string.Empty;
            propertyBag = new List<KeyValuePair<string, string>>();

            UnitedCase uc = new UnitedCase();
            unitedCaseId = uc.GetUnitedCase(hozlapCaseNum, licId);

            if (!string.IsNullOrEmpty(unitedCaseId))
            {
                htmlMotionPage = string.Format("<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {0}</h2></div>", Html(unitedCaseId));
                htmlMotionPage += CreateHtmlByCaseNumber(unitedCaseId, licId);
            }

            return htmlMotionPage;
        }

        /// <summary>
        /// Fetches the motions and decisions for hozlapCase and licId, newest first, and renders
        /// each motion followed by its decisions. Decisions with no ProcessID then come last, by
        /// the rule in the comment below.
        /// </summary>
        string CreateHtmlStringWithSourceCaseSequenceNum(string licId)
        {
            PreviewGetDictionary pg = null;
            using (DataAccess dal = new DataAccess())
            {
                pg = new PreviewGetDictionary();
                List<KeyValuePair<string, PreviewGetDictionary.EntityDB>> entityDblist = new List<KeyValuePair<string, PreviewGetDictionary.EntityDB>>();

                StringBuilder builder = new StringBuilder();
                builder.AppendLine(string.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl,CaseNumber,LicenseNumber"));
                builder.AppendLine(string.Format("FROM EntityDB"));
                // Placeholder order is {2} for the type list, {0} for the case and {1} for the
                // license; SqlText doubles quotes, so a value like O'Neil becomes O''Neil inside
                // the literal.
                builder.AppendLine(string.Format("WHERE EntityType IN({2}) AND CaseNumber='{0}' AND LicenseNumber='{1}'", SqlText(hozlapCase), SqlText(licId), ENTITY_TYPE_MOTION_AND_DECISION));
                builder.AppendLine(string.Format("ORDER BY DateCreated DESC"));

                var reader = dal.ExecuteReader(builder.ToString(), 0);
                while (reader.Read())
                {
                    // Every entry is keyed with string.Empty; the grouping and matching below
                    // compare these keys.
                    entityDblist.Add(new KeyValuePair<string, PreviewGetDictionary.EntityDB>(string.Empty, pg.ReaderToEntityObject(reader, false)));
                }
                CaseInfoIndex.counterStatus = entityDblist.Count();

                // The reader is closed here, before any rendering;
                // GetPropertyBagExecutionProceeding opens its own connection and reader for each
                // source item.
                reader.Dispose(); reader = null;

                string allMotionAndDecisionPagesHtmlByProcessIDDesc = string.Empty;
                // The SQL order by DateCreated is overridden in memory: motions are sorted by
                // DateChange descending, and ties are broken by ProcessID descending.
                foreach (var item in entityDblist.Where(m => m.Value.EntityType == "NetHozlapCommon.Model.Events.Entity.Motion" + MODEL_ASSEMBLY).OrderByDescending(m => m.Value.DateChange).ThenByDescending(m => m.Value.ProcessID).ToList())
                {
                    List<string> SourceCaseSequenceNum = new List<string>();
                    // Collects the distinct non-empty keys among all rows sharing this motion's
                    // ProcessID; each one becomes a source-case link under the motion header.
                    SourceCaseSequenceNum = entityDblist.Where(m => m.Value.ProcessID == item.Value.ProcessID).GroupBy(m => m.Key).Where(m => m.Key != string.Empty).Select(m => m.Key).ToList();

                    // throwOnError makes an unresolvable EntityType throw instead of passing a
                    // null type to the deserializer.
                    object objMotion = Helper.DesrializeJson(item.Value.Entity, Type.GetType(item.Value.EntityType, throwOnError: true));
                    propertyBag = pg.GetPropertyBag(objMotion);

                    // Passes the motion's ProcessID so that the header and the "kl:" links show
                    // it; decisions use the default of 0.
                    allMotionAndDecisionPagesHtmlByProcessIDDesc += GetHtmlStringByDictionary("Motion", item.Value.DocUrl, SourceCaseSequenceNum, licId, processID: item.Value.ProcessID);

                    // A decision belongs to a motion when both ProcessID and key match; within one
                    // motion, decisions are listed newest DateChange first.
                    foreach (var decision in entityDblist.Where(m => m.Value.EntityType == "NetHozlapCommon.Model.Events.Entity.Decision" + MODEL_ASSEMBLY && m.Value.ProcessID == item.Value.ProcessID && item.Key == m.Key).OrderByDescending(m => m.Value.DateChange).ToList())
                    {
                        object objDecision = Helper.DesrializeJson(decision.Value.Entity, Type.GetType(decision.Value.EntityType, throwOnError: true));
                        propertyBag = pg.GetPropertyBag(objDecision);

                        allMotionAndDecisionPagesHtmlByProcessIDDesc += GetHtmlStringByDictionary("Decision", decision.Value.DocUrl, new List<string>(), licId);
                    }
                }

                // Selects decisions whose ProcessID.ToString() is null or whose ProcessID is 0,
                // and which no motion above already listed. These are shown after all the
                // motion groups.
                foreach (var decision in entityDblist.Where(m => m.Value.EntityType == "NetHozlapCommon.Model.Events.Entity.Decision" + MODEL_ASSEMBLY && (m.Value.ProcessID.ToString() == null || m.Value.ProcessID == 0) && !entityDblist.Any(x => x.Value.EntityType == "NetHozlapCommon.Model.Events.Entity.Motion" + MODEL_ASSEMBLY && x.Value.ProcessID == m.Value.ProcessID)).OrderByDescending(m => m.Value.DateChange).ToList())
                {
                    object objDecision = Helper.DesrializeJson(decision.Value.Entity, Type.GetType(decision.Value.EntityType, throwOnError: true));
                    propertyBag = pg.GetPropertyBag(objDecision);

                    allMotionAndDecisionPagesHtmlByProcessIDDesc += GetHtmlStringByDictionary("Decision", decision.Value.DocUrl, new List<string>(), licId);
                }


                pg.Dispose();

                return allMotionAndDecisionPagesHtmlByProcessIDDesc;
            }
        }


        /// <summary>
        /// Renders the motions whose ProcessID appears in motionProcessID, a comma-separated list
        /// such as "12, 34". When isWithDecision is set, each motion is followed by its matching
        /// decisions, shown in the iframe layout.
        /// </summary>
        public string GetMotionItemByProcessID(string hozlapCaseNum, string motionProcessID, bool isWithDecision, string licId)
        {
            string motionHtmlString = string.Empty;

            using (DataAccess dal = new DataAccess())
            {
                PreviewGetDictionary pg = new PreviewGetDictionary();
                List<PreviewGetDictionary.EntityDB> entityDblist = new List<PreviewGetDictionary.EntityDB>();

                var reader = dal.ExecuteReader(
                    string.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB " +
                    "WHERE CaseNumber = '{0}' AND ProcessID IN({1}) AND EntityType IN({2}) AND LicenseNumber IN('{3}')",
                    SqlText(hozlapCaseNum), SqlNumberList(motionProcessID), ENTITY_TYPE_MOTION_AND_DECISION, SqlText(licId)), 0);
                while (reader.Read())
                {
                    entityDblist.Add(pg.ReaderToEntityObject(reader, false));
                }
                CaseInfoIndex.counterStatus = entityDblist.Count();

                foreach (var item in entityDblist.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.Motion" + MODEL_ASSEMBLY).ToList())
                {
                    object objMotion = Helper.DesrializeJson(item.Entity, Type.GetType(item.EntityType, throwOnError: true));
                    propertyBag = pg.GetPropertyBag(objMotion);
                    // Uses the second entry of the motion's bag as its process id; the bag needs
                    // at least two entries, or the indexer throws ArgumentOutOfRangeException.
                    var proccID = propertyBag[1].Value;
                    motionHtmlString += GetHtmlStringByDictionary("Motion", item.DocUrl, new List<string>(), licId);

                    if (isWithDecision)
                    {
                        foreach (var decision in entityDblist.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.Decision" + MODEL_ASSEMBLY).ToList())
                        {
                            // Matches on text, so the bag value must equal ProcessID.ToString()
                            // exactly, e.g. "34" and not "034".
                            if (proccID == decision.ProcessID.ToString())
                            {
                                object objDecision = Helper.DesrializeJson(decision.Entity, Type.GetType(decision.EntityType, throwOnError: true));
                                propertyBag = pg.GetPropertyBag(objDecision);

                                motionHtmlString += GetHtmlStringByDictionaryEntityType("Decision", decision.DocUrl, decision.EntityType);
                            }

                        }
                    }

                }
                pg.Dispose();
            }

            return motionHtmlString;
        }


        /// <summary>
        /// Lists every motion of the case under the given license, rendered like the motion page
        /// but without source-case links or decisions.
        /// </summary>
        public string GetAllMotionByLicenseNumber(string hozlapCaseNum, string licenseNumber)
        {

            string motionHtmlString = string.Empty;
            using (DataAccess dal = new DataAccess())
            {
                PreviewGetDictionary pg = new PreviewGetDictionary();
                List<PreviewGetDictionary.EntityDB> entityDblist = new List<PreviewGetDictionary.EntityDB>();


                var reader = dal.ExecuteReader(
                    string.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE CaseNumber = '{0}' AND EntityType IN('NetHozlapCommon.Model.Events.Entity.Motion') AND LicenseNumber IN('{1}') ORDER BY DateCreated DESC", SqlText(hozlapCaseNum), SqlText(licenseNumber)), 0);
                while (reader.Read())
                {
                    entityDblist.Add(pg.ReaderToEntityObject(reader, false));
                }
                CaseInfoIndex.counterStatus = entityDblist.Count();

                reader.Dispose(); reader = null;

                // Reorders the rows by dbID descending, which overrides the query's DateCreated
                // order.
                foreach (var item in entityDblist.OrderByDescending(m => m.dbID))
                {
                    object objMotion = Helper.DesrializeJson(item.Entity, Type.GetType(item.EntityType, throwOnError: true));
                    propertyBag = pg.GetPropertyBag(objMotion);
                    motionHtmlString += GetHtmlStringByDictionary("Motion", item.DocUrl, new List<string>(), licenseNumber);

                }
                pg.Dispose();

                return motionHtmlString;
            }
        }
        /// <summary>
        /// Builds one summary table per process for the case, with no license filter. Only rows
        /// with ProcessID greater than 0 are read, and each row is shown as a motion line or a
        /// decision line by its deserialized type.
        /// </summary>
        public string GetCaseProcess(string hozlapCaseNum)
        {
            StringBuilder sb = new StringBuilder();
            using (DataAccess dal = new DataAccess())
            {
                PreviewGetDictionary pg = new PreviewGetDictionary();
                List<PreviewGetDictionary.EntityDB> entityDblist = new List<PreviewGetDictionary.EntityDB>();

                var reader = dal.ExecuteReader(
                    string.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl,MotionTypeID FROM EntityDB WHERE CaseNumber = '{0}' AND ProcessID > 0 " +
                    "ORDER BY ProcessID DESC, DateCreated", SqlText(hozlapCaseNum)), 0);
                while (reader.Read())
                {
                    entityDblist.Add(pg.ReaderToEntityObject(reader, false));
                }

                // Each distinct ProcessID gets its own div and table; the rows inside keep the
                // query's DateCreated order.
                var processIds = entityDblist.Select(m => m.ProcessID).ToList().Distinct().ToList();
                foreach (var process in processIds)
                {
                    sb.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:20px\">");
                    sb.Append("<table style=\"border:1px solid;width:70%;\">");
                    foreach (var item in entityDblist.Where(m => m.ProcessID == process).ToList())
                    {
                        object objMotion = Helper.DesrializeJson(item.Entity, Type.GetType(item.EntityType, throwOnError: true));

                        // Type.ToString gives the namespace-qualified name without the assembly,
                        // so the comparison uses the bare full name, unlike the MODEL_ASSEMBLY
                        // comparisons above.
                        if (objMotion.GetType().ToString() == "NetHozlapCommon.Model.Events.Entity.Motion")
                        {
                            var motion = (Motion)objMotion;

                            sb.Append("<tr style=\"border-bottom:2px solid\">");
                            sb.Append("<td><b>בקשה</b></td>");
                            sb.Append("<td style=\"width:80%\">" + Html(motion.ProcessNumber + " " + motion.MotionName) + "</td>");
                            sb.Append("<td>");
                            // The process id is printed in the same cell, just before the date
                            // label.
                            sb.Append(string.Format("{0} <b>מתאריך</b></td>", process));
                            sb.Append("<td>" + motion.PerceptionDate.ToString("dd/MM/yyyy") + "</td>");
                            sb.Append("</tr>");
                            // A motion gets an extra row only when it has a non-empty Explanation.
                            if (!string.IsNullOrEmpty(motion.Explanation))
                            {
                                sb.Append("<tr><td></td><td>" + Html(motion.Explanation) + "</td><td></td></tr>");
                            }

                        }
                        // Rows of any other deserialized type match neither check and add nothing.
                        if (objMotion.GetType().ToString() == "NetHozlapCommon.Model.Events.Entity.Decision")
                        {
                            var decision = (Decision)objMotion;

                            sb.Append("<tr>");
                            sb.Append("<td></td>");
                            sb.Append("<td><a href=\"" + Html(item.DocUrl) + "\">" + Html(decision.DecisionName) + "</a></td>");
                            sb.Append("<td><b>מתאריך</b></td>");
                            sb.Append("<td>" + decision.DecisionStatusChangeDate.ToString("dd/MM/yyyy") + "</td>");
                            sb.Append("</tr>");

                        }
                    }
                    sb.Append("</table>");
                    sb.Append("</div>");
                }


                pg.Dispose();

                return sb.ToString();

            }


        }

        /// <summary>
        /// Renders the current propertyBag as one entity block: a header span, then a table. For
        /// "Motion" the header has a title, the request date taken from the bag, the processID and
        /// one link per source item. Any other className gets an empty header and the decision
        /// colours.
        /// </summary>
        string GetHtmlStringByDictionary(string className, string DocUrl, List<string> SourceCaseSequenceNum, string licId, int processID = 0)
        {
            StringBuilder htmlString = new StringBuilder();
            htmlString.Append(string.Format("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;{0}\">", className == "Motion" ? "border-bottom:2px solid;border-color:black" : null));
            htmlString.Append("<span>");

            if (className == "Motion")
            {
                htmlString.Append(string.Format("<b style=\"font-size:1.4em\">בקשה </b></br>"));
                // A missing key gives a default pair whose Value is null, so the date position is
                // left blank.
                htmlString.Append(string.Format("<b>{1} מתאריך  {0}</b>", Html(propertyBag.FirstOrDefault(m => m.Key == " תאריך הבקשה").Value), processID));
                if (SourceCaseSequenceNum.Count != 0)
                {
                    foreach (var item in SourceCaseSequenceNum)
                    {
                        // Builds the link from hozlapCase, processID and the item; e.g. case
                        // "123", process 7 and item "2" give "kl:123&7&2".
                        string url = "kl:" + hozlapCase + "&" + processID + "&" + item;
                        htmlString.Append(string.Format("<a href=\"{0}\">", Html(url)));

                        // Runs a separate query for each item; First() throws
                        // InvalidOperationException if no execution proceeding exists for that
                        // item.
                        var executionproceeding = GetPropertyBagExecutionProceeding(item, licId);
                        htmlString.Append(string.Format("{0} ", Html(item)));
                        string exproc = string.IsNullOrEmpty(executionproceeding.First().FirstOrDefault(m => m.Key == "סוג הליך ביצוע").Value) ? "" : executionproceeding.First().FirstOrDefault(m => m.Key == "סוג הליך ביצוע").Value + "/";
                        string status = string.IsNullOrEmpty(executionproceeding.First().FirstOrDefault(m => m.Key == "מצב הליך").Value) ? "" : executionproceeding.First().FirstOrDefault(m => m.Key == "מצב הליך").Value + "/";
                        htmlString.Append(string.Format("{0} ", string.IsNullOrEmpty(exproc) ? "" : Html(exproc.Trim('/'))));
                        htmlString.Append(string.Format("{0} ", string.IsNullOrEmpty(status) ? "" : Html(status.Trim('/'))));
                        htmlString.Append(string.IsNullOrEmpty(executionproceeding.First().FirstOrDefault(m => m.Key == "תאריך שינוי סטאטוס").Value) ? "" : Html(executionproceeding.First().FirstOrDefault(m => m.Key == "תאריך שינוי סטאטוס").Value));
                        htmlString.Append("</a><br />");
                    }
                }
            }
            htmlString.Append("</span>");
            htmlString.Append("</div>");


            htmlString.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:10px\">");
            htmlString.Append("<table style=\"width:100%\">");
            // The document link row is added only when DocUrl is non-empty; null and "" both skip
            // it.
            if (!string.IsNullOrEmpty(DocUrl))
            {
                htmlString.Append(string.Format("<tr style=\"background-color:{0} \">", "Motion" == className ? "#F8F8F8" : "#EFFBFB"));
                htmlString.Append(string.Format("<td align=\"right\" dir=\"ltr\" style=\"vertical-align: top;width:25%  \"><b>{0}</b></td>", "Motion" == className ? "מסמך הבקשה" : "מסמך החלטה"));
                htmlString.Append(string.Format("<td align=\"right\" dir=\"ltr\" style=\"padding-right:15px;vertical-align: top;\"><a target=\"_blank\" href=\"{0}\">{1}</a></div></td></tr>", Html(DocUrl), "Motion" == className ? ".לחץ כאן לצפיה במסמך הבקשה" : ".לחץ כאן לצפיה במסמך ההחלטה"));
            }
            // Each bag entry becomes one row with an encoded key and value; the background colour
            // marks motion rows versus decision rows.
            IEnumerable<string> htmlStrings = propertyBag.Select(m => string.Format("<tr style=\"background-color: {2}\"><td align=\"right\" dir=\"ltr\" style=\"vertical-align: top;width:25%  \"><b>{0}</b></td><td align=\"right\" dir=\"ltr\" style=\"padding-right:15px;vertical-align: top;\">{1}</td></tr>", Html(m.Key), Html(m.Value), className == "Motion" ? "#F8F8F8" : "#EFFBFB"));
            htmlString.Append(string.Concat(htmlStrings));

            htmlString.Append("</table>");
            htmlString.Append("</div>");

            return htmlString.ToString();
        }

        /// <summary>
        /// Returns one property bag per execution-proceeding row for sourceCase under licId, newest
        /// DateCreated first. The case number comes from the hozlapCase field, so this must run
        /// while that field holds the case being rendered.
        /// </summary>
        List<List<KeyValuePair<string, string>>> GetPropertyBagExecutionProceeding(string sourceCase, string licId)
        {
            // This local list shadows the propertyBag field, so building it leaves the bag being
            // rendered untouched.
            List<List<KeyValuePair<string, string>>> propertyBag = new List<List<KeyValuePair<string, string>>>();
            using (DataAccess dal = new DataAccess())
            {


                List<string> entityDBblist = new List<string>();

                var reader = dal.ExecuteReader(
                    string.Format("SELECT Entity FROM EntityDB WHERE CaseNumber = '{0}' AND SourceCaseSequenceNum IN('{1}') AND EntityType IN('NetHozlapCommon.Model.Events.Entity.ExecutionProceeding') AND LicenseNumber IN('{2}') ORDER BY DateCreated DESC",
                    SqlText(hozlapCase), SqlText(sourceCase), SqlText(licId)), 0);

                while (reader.Read())
                {
                    // nzStr is applied to each Entity column value before deserialization.
                    entityDBblist.Add(Helper.nzStr(reader["Entity"]));
                }

                PreviewGetDictionary pg = new PreviewGetDictionary();
                foreach (var ex in entityDBblist)
                {
                    object objExecutionProceeding = Helper.DesrializeJson(ex, Type.GetType("NetHozlapCommon.Model.Events.Entity.ExecutionProceeding, NetHozlapCommon.Model", throwOnError: true));
                    propertyBag.Add(pg.GetPropertyBag(objExecutionProceeding));
                }
                reader.Dispose(); reader = null;
                pg.Dispose();
                return propertyBag;
            }
        }

        /// <summary>
        /// Renders the current propertyBag in a second layout: a heading with the entity's friendly
        /// name, an iframe for DocUrl, and a plain two-column table. GetMotionItemByProcessID uses
        /// it for decisions.
        /// </summary>
        string GetHtmlStringByDictionaryEntityType(string className, string DocUrl, string entityType)
        {
            StringBuilder htmlString = new StringBuilder();

            htmlString.Append("<body>");
            htmlString.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:20px\">");
            htmlString.Append("<div><h3 style=\" font-size:1.4em\">");
            htmlString.Append(GetEntityFriendlyName(entityType));
            htmlString.Append("</h3></div>");
            // The iframe and the full table are emitted once; an empty bag gives only the
            // heading.
            foreach (var item in propertyBag.Take(1))
            {
                // Only an exact empty string skips the iframe; a null DocUrl still passes this
                // check.
                if (DocUrl != string.Empty)
                {
                    htmlString.Append("<div style=\"width:98%; height:95%\">");
                    htmlString.Append("<iframe src=\"");
                    htmlString.Append(Html(DocUrl));
                    htmlString.Append("\"style=\"width:100%; height:100%\"></iframe></div>");
                }
                htmlString.Append("<div><table style=\"border-bottom:1px solid\">");
                var htmlStrings = propertyBag.Select(m => string.Format("<tr><td style=\"width:150px\"><b>{0}</b></td><td style=\"padding-right:15px\">{1}</td><tr>", Html(m.Key), Html(m.Value)));
                htmlString.Append(string.Concat(htmlStrings));
                htmlString.Append("</table>");
                htmlString.Append("</div>");
            }

            htmlString.Append("</div>");
            htmlString.Append("</body>");

            return htmlString.ToString();
        }

        /// <summary>
        /// Resolves the type from its name and returns the display name registered under the short
        /// type name, or "___" when none is registered. If the type can't be resolved, Type.GetType
        /// returns null and reading Name throws.
        /// </summary>
        string GetEntityFriendlyName(string entityType)
        {
            Type eType = Type.GetType(entityType);
            if (EventListName.EventsName.ContainsKey(eType.Name))
                return EventListName.EventsName[eType.Name];

            return "___";
        }

        /// <summary>
        /// Returns the decisions of the case and then those of its united case. When both are
        /// empty, only a heading with the encoded case number is returned.
        /// </summary>
        public string GetDicision(string hozlapCaseNum, string licenseNumber)
        {
            string htmlMotionPage = string.Empty;
            htmlMotionPage += CreateHtmlByCaseNumberDicision(hozlapCaseNum, licenseNumber);
            htmlMotionPage += CreateHtmlUnitedCaseDicision(hozlapCaseNum, licenseNumber);

            if (string.IsNullOrEmpty(htmlMotionPage))
                return string.Format("<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;\"><h2 style=\"text-align:right;\">החלטות ובקשות בתיק {0}</h2></div>", Html(hozlapCaseNum));

            return htmlMotionPage;
        }

        /// <summary>
        /// Lists every decision of the case under the license, newest DateChange first, in the
        /// table layout. It passes the case number as a parameter and never reads or sets
        /// hozlapCase.
        /// </summary>
        string CreateHtmlByCaseNumberDicision(string hozlapCaseNum, string licenseNumber)
        {
            using (DataAccess dal = new DataAccess())
            {
                PreviewGetDictionary pg = new PreviewGetDictionary();
                List<PreviewGetDictionary.EntityDB> entityDblist = new List<PreviewGetDictionary.EntityDB>();

                var reader = dal.ExecuteReader(
                    string.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE CaseNumber = '{0}' AND EntityType IN('{1}') AND LicenseNumber IN('{2}') ORDER BY DateCreated DESC", SqlText(hozlapCaseNum), "NetHozlapCommon.Model.Events.Entity.Decision", SqlText(licenseNumber)), 0);
                while (reader.Read())
                {
                    entityDblist.Add(pg.ReaderToEntityObject(reader, false));
                }
                CaseInfoIndex.counterStatus = entityDblist.Count();

                reader.Dispose(); reader = null;

                string allMotionPagesHtml = string.Empty;
                foreach (var item in entityDblist.OrderByDescending(m => m.DateChange))
                {
                    object objMotion = Helper.DesrializeJson(item.Entity, Type.GetType(item.EntityType, throwOnError: true));
                    propertyBag = pg.GetPropertyBag(objMotion);

                    allMotionPagesHtml += GetHtmlStringByDictionary("Decision", item.DocUrl, new List<string>(), licenseNumber);
                }
                pg.Dispose();

                return allMotionPagesHtml;
            }
        }

        /// <summary>
        /// Unlike CreateHtmlUnitedCase, the united-case heading is added only when that case
        /// actually has decisions, so an empty united case adds nothing.
        /// </summary>
        string CreateHtmlUnitedCaseDicision(string hozlapCaseNum, string licId)
        {
            string htmlMotionPage = string.Empty;
            string unitedCaseId = string.Empty;

            UnitedCase uc = new UnitedCase();
            unitedCaseId = uc.GetUnitedCase(hozlapCaseNum, licId);

            if (!string.IsNullOrEmpty(unitedCaseId))
            {
                htmlMotionPage = CreateHtmlByCaseNumberDicision(unitedCaseId, licId);

                if (!string.IsNullOrEmpty(htmlMotionPage))
                    htmlMotionPage = string.Format("<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {0}</h2></div>", Html(unitedCaseId)) + htmlMotionPage;
            }

            return htmlMotionPage;
        }

        /// <summary>
        /// Encodes markup-significant characters such as &lt;, &gt; and &amp; so that values and
        /// URLs can't break the surrounding tags or attributes.
        /// </summary>
        static string Html(string value)
        {
            return WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// Doubles each single quote so that the value fits inside a quoted SQL literal; null
        /// passes through, and string.Format then inserts nothing for it.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas and whitespace; e.g. "1, 2;3" becomes "1, 23", because the
        /// semicolon is dropped and the digits on both sides join up.
        /// </summary>
        static string SqlNumberList(string value)
        {
            return value == null ? null : new string(value.Where(c => char.IsDigit(c) || c == ',' || char.IsWhiteSpace(c)).ToArray());
        }
    }
}
