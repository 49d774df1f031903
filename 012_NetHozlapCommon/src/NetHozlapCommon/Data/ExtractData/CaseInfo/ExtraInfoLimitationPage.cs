/*
 * Builds an HTML page of information and limitations for a case, filtered by licence, and appends
 * the same page for its united case when one exists. Data comes from the EntityDB and
 * ItemsCaseParty tables through DataAccess queries built as strings, with SqlText doubling single
 * quotes in every interpolated value. For each case there is first a limitations table, then one
 * collapsible accordion section per information order, holding that order's reply, national
 * insurance income and a table of other reply events. The style block and the toggling script are
 * written inside each case block, so a united case block carries its own copy of both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    /// <summary>
    /// Holds no state besides the ReplyEntityName list; each query method opens and disposes its
    /// own DataAccess inside a using block.
    /// </summary>
    public class ExtraInfoLimitationPage
    {
        /// <param name="hozlapCaseNum"> the caseNumber key</param>
        /// <param name="licId">The licence of the case </param>
        public string GetExtraInfoLimitationPage(string hozlapCaseNum, string licId)
        {

            // The united case adds only one level: CreateHtmlUnitedCase renders it through
            // CreateHtmlByCaseNumber, not through itself, so a united case of the united case is
            // not followed. With no united case the second part is an empty string.
            return CreateHtmlByCaseNumber(hozlapCaseNum, licId) + CreateHtmlUnitedCase(hozlapCaseNum, licId);
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null stays null, and an interpolated null produces nothing, giving ''.
            return value?.Replace("'", "''");
        }

        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            StringBuilder stringBuilderHtml = new StringBuilder();

            stringBuilderHtml.AppendLine("<meta charset=\"utf - 8\">");
            // The case number is HTML-encoded because it comes from the caller and is placed in
            // element text.
            stringBuilderHtml.AppendLine($"<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;\"><h2 style=\"text-align:right;\">מידע והגבלות בתיק {WebUtility.HtmlEncode(hozlapCaseNum)}</h2></div>");
            stringBuilderHtml.AppendLine("<br/>");
            stringBuilderHtml.AppendLine("<br/>");
            // Case-wide limitations: no order id is passed, so GetAllEntityByCaseID matches rows
            // of this type for the case and licence across all orders. With no rows this appends
            // an empty string.
            stringBuilderHtml.AppendLine(ExtractInformation(hozlapCaseNum, licId, "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCaseLimitationDetails"));

            // The style sets div.panel to display:none, so every order panel starts collapsed
            // until the script below toggles it.
            stringBuilderHtml.AppendLine(@"<style type=""text/css"">");
            stringBuilderHtml.AppendLine(@"button.accordion {");
            stringBuilderHtml.AppendLine(@"background-color: #eee;");
            stringBuilderHtml.AppendLine(@"color: #444;");
            stringBuilderHtml.AppendLine(@"cursor: pointer;");
            stringBuilderHtml.AppendLine(@"padding: 18px;");
            stringBuilderHtml.AppendLine(@"width: 100%;");
            stringBuilderHtml.AppendLine(@"border: none;");
            stringBuilderHtml.AppendLine(@"text-align: right;");
            stringBuilderHtml.AppendLine(@"outline: none;");
            stringBuilderHtml.AppendLine(@"font-size: 15px;");
            stringBuilderHtml.AppendLine(@"transition: 0.4s;");
            stringBuilderHtml.AppendLine(@"}");

            stringBuilderHtml.AppendLine(@"button.accordion.active, button.accordion:hover {");
            stringBuilderHtml.AppendLine(@"background-color: #ccc; ");
            stringBuilderHtml.AppendLine(@"}");

            stringBuilderHtml.AppendLine(@"div.panel {");
            stringBuilderHtml.AppendLine(@"padding: 0 18px;");
            stringBuilderHtml.AppendLine(@"display: none;");
            stringBuilderHtml.AppendLine(@"padding-bottom:20px;");
            stringBuilderHtml.AppendLine(@"padding-top:30px;");
            stringBuilderHtml.AppendLine(@"background-color: white;");
            stringBuilderHtml.AppendLine(@"border:3px solid #eee");

            stringBuilderHtml.AppendLine(@"}");
            stringBuilderHtml.AppendLine(@"</style>");

            // Order ids arrive with the most recently stored order first, so that order is at the
            // top of the accordion.
            var listOrderId = GetListOrderIdByCaseNumber(hozlapCaseNum, licId);
            stringBuilderHtml.AppendLine(@"<div dir=""rtl"" style=""width:98%;  font-family:Arial;margin-top:1rem"">");

            foreach (var order in listOrderId)
            {
                var needToCreateButton = string.Empty;
                // The result carries the panel HTML in Key and two button fragments in Value.Key
                // and Value.Value. needToCreateButton is passed by ref, and the value that call
                // leaves in it is used next as the party's LegalEntityNumber for the debtor
                // lookup.
                var orderOwnerInfo = new InformationOrderPage().ExtractInformation(hozlapCaseNum, licId, order, ref needToCreateButton);

                // An empty Key means no header for this order: no button and no panel opening are
                // written, but the reply sections below are still appended.
                if (!string.IsNullOrEmpty(orderOwnerInfo.Key))
                {
                    // When no ItemsCaseParty row matches, this is the default pair (0, null), so
                    // the button shows debtor 0 and an empty name; HtmlEncode returns null for
                    // null, and concatenation turns it into nothing.
                    var ordinalNumberAndName = GetDebtOrdinalNumber(hozlapCaseNum, licId, needToCreateButton);
                    // The button must be followed directly by its div.panel, because the script
                    // finds the panel as the button's nextElementSibling.
                    stringBuilderHtml.AppendLine(@"<button class=""accordion"">");
                    stringBuilderHtml.AppendLine("<b>");
                    stringBuilderHtml.Append(" " + orderOwnerInfo.Value.Key + "    ");
                    stringBuilderHtml.Append("צו מסירת מידע " + WebUtility.HtmlEncode(order));
                    stringBuilderHtml.Append($"&nbsp;&nbsp;  חייב {ordinalNumberAndName.Key}");
                    stringBuilderHtml.Append("  " + WebUtility.HtmlEncode(ordinalNumberAndName.Value));
                    stringBuilderHtml.Append("</b>");
                    stringBuilderHtml.Append("&nbsp;&nbsp;" + orderOwnerInfo.Value.Value);
                    stringBuilderHtml.Append("</button>");
                    stringBuilderHtml.AppendLine(@"<div class=""panel"">");
                    stringBuilderHtml.AppendLine(orderOwnerInfo.Key);
                }
                //this is the reply
                stringBuilderHtml.AppendLine(new InformationOrderReplyPage().GetInformationOrderReplyPage(hozlapCaseNum, licId, order));
                //הכנסות מביטוח לאומי  ReplyNationalInsuranceIncome
                stringBuilderHtml.AppendLine(ExtractInformation(hozlapCaseNum, licId, "NetHozlapCommon.Model.Events.Entity.ReplyNationalInsuranceIncome", order));
                //מידע נוסף
                stringBuilderHtml.AppendLine(ExtractReplyInformations(hozlapCaseNum, licId, order));


                stringBuilderHtml.Append(@"</div>");
            }
            // Closes the rtl wrapper opened before the loop around all orders.
            stringBuilderHtml.Append(@"</div>");

            // The script is appended after the markup, so the accordion buttons already exist when
            // it runs. It selects every element of class accordion in the document, including
            // those from an earlier case block. Assigning onclick replaces any earlier handler, so
            // a second copy of the script does not make a button toggle twice.
            stringBuilderHtml.AppendLine("<script>");
            stringBuilderHtml.AppendLine("var acc = document.getElementsByClassName(\"accordion\");");
            stringBuilderHtml.AppendLine("var i;");
            stringBuilderHtml.AppendLine("for (i = 0; i < acc.length; i++) {");
            stringBuilderHtml.AppendLine("acc[i].onclick = function(){");
            stringBuilderHtml.AppendLine("var panel = this.nextElementSibling;");
            stringBuilderHtml.AppendLine("if (panel.style.display === \"block\") {");
            stringBuilderHtml.AppendLine("panel.style.display = \"none\";");
            stringBuilderHtml.AppendLine("} else {");
            stringBuilderHtml.AppendLine("panel.style.display = \"block\";");
            stringBuilderHtml.AppendLine(" }");
            stringBuilderHtml.AppendLine(" }");
            stringBuilderHtml.AppendLine(" }");
            stringBuilderHtml.AppendLine("</script>");
            stringBuilderHtml.AppendLine(@"");
            stringBuilderHtml.AppendLine(@"");
            stringBuilderHtml.AppendLine(@"");
            stringBuilderHtml.AppendLine(@"");
            stringBuilderHtml.AppendLine(@"");
            stringBuilderHtml.AppendLine(@"");
            return stringBuilderHtml.ToString();
        }

        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId)
        {
            // Stays empty when the case has no united case, so nothing is appended after the main
            // case.
            string html = string.Empty;
            var unitedCase = new UnitedCase().GetUnitedCase(hozlapCaseNum, licId);
            if (!string.IsNullOrEmpty(unitedCase))
            {
                //יש מידע בתיק 
                html = $"<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {WebUtility.HtmlEncode(unitedCase)}</h2></div>";
                // The united case is rendered in full with the same licence id, including its own
                // style and script.
                html += CreateHtmlByCaseNumber(unitedCase, licId);
            }
            return html;
        }

        /// <summary>
        /// Reads the debtor row in ItemsCaseParty for the case, licence and legal entity number and
        /// returns its ordinal number with "FirstName LastName". Only the first row read is used,
        /// and with none the default pair (0, null) is returned. Example: a row with 2, A, B gives
        /// (2, "A B").
        /// </summary>
        public KeyValuePair<int, string> GetDebtOrdinalNumber(string hozlapCaseNum, string licId, string authenticationNumber)
        {
            using (DataAccess da = new DataAccess())
            {
                KeyValuePair<int, string> rankArea = new KeyValuePair<int, string>();
                var reader = da.ExecuteReader($@"SELECT OrdinalNumber,FirstName,LastName
                                            FROM ItemsCaseParty 
                                            WHERE LicenseNumber='{SqlText(licId)}' and CaseNumber='{SqlText(hozlapCaseNum)}' AND LegalEntityNumber='{SqlText(authenticationNumber)}' ");
                if (reader.Read())
                {
                    rankArea = new KeyValuePair<int, string>(Helper.nzInt(reader["OrdinalNumber"]), Helper.nzStr(reader["FirstName"]) + " " + Helper.nzStr(reader["LastName"]));

                }
                reader.Dispose();
                reader = null;
                return rankArea;
            }
        }

        /// <summary>
        /// Returns the distinct non-empty OrderID values of the case's EntityDB rows, ordered by
        /// each order's highest dbID, largest first. Example: order X with rows dbID 5 and 12 and
        /// order Y with dbID 9 give X (12), then Y (9).
        /// </summary>
        public List<string> GetListOrderIdByCaseNumber(string hozlapCaseNum, string licId)
        {
            using (DataAccess da = new DataAccess())
            {
                var listOrders = new List<string>();
                var reader = da.ExecuteReader($@"SELECT OrderID ,Max(dbid)dbID FROM EntityDB 
                                            WHERE CaseNumber = '{SqlText(hozlapCaseNum)}'  AND LicenseNumber = '{SqlText(licId)}' AND OrderID IS NOT NULL AND OrderID <> ''
                                            GROUP BY OrderID
                                            Order By dbID DESC");
                while (reader.Read())
                {
                    listOrders.Add(Helper.nzStr(reader["OrderID"]));
                }
                reader.Dispose();
                reader = null;
                return listOrders;
            }
        }
        /// <summary>
        /// Reply entity types shown in the additional information table. They are queried in this
        /// order, so the table's rows are grouped by type in this sequence. Each string must match
        /// the EntityType stored in EntityDB, because the query compares the two with =.
        /// </summary>
        List<string> ReplyEntityName = new List<string>()
        {
            "NetHozlapCommon.Model.Events.Entity.ReplyFinancialAsset",
            "NetHozlapCommon.Model.Events.Entity.ReplyOtherAssets",
            "NetHozlapCommon.Model.Events.Entity.ReplyVehicles",
            "NetHozlapCommon.Model.Events.Entity.ReplyDebtsAndExpenses",
            "NetHozlapCommon.Model.Events.Entity.ReplyDismentles",
            "NetHozlapCommon.Model.Events.Entity.ReplyCourts",
            "NetHozlapCommon.Model.Events.Entity.ReplyBankAccountEntry"

        };

        /// <summary>
        /// Builds the additional information table for one order. Each row is the latest version of
        /// one event of a reply type and shows the type's friendly name, the row's creation date
        /// and a link carrying the case number and event row id. Rows come from
        /// GetAllEntityByCaseID with isWithOutEntity, so only metadata is read, not the stored
        /// payload.
        /// </summary>
        private string ExtractReplyInformations(string hozlapCaseNum, string licId, string orderID)
        {
            StringBuilder stringBuilderHtml = new StringBuilder();
            var previewDictionary = new PreviewGetDictionary();

            stringBuilderHtml.AppendLine(@"<div dir=""rtl"" style=""width:98%;font-family:Arial;font-size:1em"">");

            stringBuilderHtml.Append(@"<div style="" font-size:1.4em""><b>");
            stringBuilderHtml.Append("מידע נוסף");
            stringBuilderHtml.Append("</b></div>");
            stringBuilderHtml.AppendLine(@"<table style=""border-collapse:collapse;border:1px solid gray;width:100%"">");
            stringBuilderHtml.AppendLine(this.GetStringHeaderForInformationTable());
            // Tracks whether any row was written; without one the heading and the empty table are
            // dropped.
            var hasEvent = false;
            foreach (var entityName in ReplyEntityName)
            {
                foreach (var m in GetAllEntityByCaseID(hozlapCaseNum, entityName, licId, orderID, true))
                {
                    hasEvent = true;
                    stringBuilderHtml.AppendLine(@"<tr style=""border:1px solid gray;padding-bottom:5px;vertical-align: top;"">");
                    stringBuilderHtml.AppendLine(@"<td>" + previewDictionary.GetEntityFriendlyName(m) + "</td>");
                    // DateChange holds DateCreated for these rows. In a custom format, '/' is
                    // replaced by the current culture's date separator.
                    stringBuilderHtml.AppendLine(@"<td>" + m.DateChange.ToString("dd/MM/yyyy") + "</td>");
                    // The link joins the case number and the event row id with '&', e.g. case 123
                    // and row 45 give kl_preview_information:123&45. HtmlEncode turns '&' into
                    // &amp; inside the attribute, and the browser decodes it back.
                    string hrefUrl = $"kl_preview_information:{hozlapCaseNum}&{m.EventRowID}";
                    stringBuilderHtml.Append(string.Format(@"<td style=""border: 1px solid gray""><a href=""{0}"">{1}</a></td>", WebUtility.HtmlEncode(hrefUrl), "הצג מידע"));

                    stringBuilderHtml.AppendLine(@"</tr>");
                }
            }
            stringBuilderHtml.AppendLine("</table></div>");
            previewDictionary.Dispose();
            if (hasEvent)
            {
                return stringBuilderHtml.ToString();
            }
            else
            {
                // An empty result: for an order with no reply events the caller appends only a
                // line break.
                return new StringBuilder().ToString();
            }
        }

        /// <summary>
        /// Loads rows of one entity type for the case, and for the order when one is given, then
        /// renders them by type. For limitation details each stored JSON payload is deserialized
        /// into its runtime type and collected. For national insurance income the raw rows go to
        /// PreviewGetDictionary.CreateHtmlString. Any other type yields an empty string.
        /// </summary>
        private string ExtractInformation(string hozlapCaseNum, string licId, string entityType, string orderID = "")
        {
            var getLimitationsReply = GetAllEntityByCaseID(hozlapCaseNum, entityType, licId, orderID);
            var limitationList = new List<ExecutionProceedingCaseLimitationDetails>();
            StringBuilder htmlStr = new StringBuilder();
            foreach (var item in getLimitationsReply)
            {
                // With throwOnError true, Type.GetType throws when a stored type name cannot be
                // resolved, so one such row fails the whole page. Every row is deserialized, but
                // only limitation results are kept.
                var tmpType = Type.GetType(item.EntityType, true);
                var result = Helper.DesrializeJson(item.Entity, tmpType);
                if (entityType == "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCaseLimitationDetails")
                {
                    limitationList.Add((ExecutionProceedingCaseLimitationDetails)result);
                }
            }
            var previewDictionary = new PreviewGetDictionary();
            switch (entityType)
            {
                case "NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCaseLimitationDetails":
                    // With no limitation rows, neither the heading nor the table is written.
                    if (limitationList.Count > 0)
                    {
                        htmlStr.AppendLine(@"<div dir=""rtl"" style=""width:98%;font-family:Arial;font-size:1em"">");
                        htmlStr.Append(@"<div style="" font-size:1.4em""><b>");
                        // The heading takes the friendly name of the first row; the Count check
                        // above guarantees that there is one.
                        htmlStr.Append(previewDictionary.GetEntityFriendlyName(getLimitationsReply.First()));
                        htmlStr.Append("</b></div>");
                        htmlStr.AppendLine(@"<table style=""border-collapse:collapse;border:1px solid gray;width:100%"">");
                        htmlStr.AppendLine(this.GetStringHeaderForTable());
                        // The second OrderByDescending replaces the first as the primary key. Rows
                        // therefore come newest status create date first, and because LINQ sorting
                        // is stable, rows with equal dates keep descending ordinal order.
                        htmlStr.AppendLine(GetHtmlStringByObject(limitationList.OrderByDescending(m => m.OrdinalNumber).OrderByDescending(m => m.LimitedDebtorLimitationStatusCreateDate)));
                        htmlStr.AppendLine(@"</table></div>");
                    }
                    break;

                case "NetHozlapCommon.Model.Events.Entity.ReplyNationalInsuranceIncome":
                    {
                        // Stored type names gain ", NetHozlapCommon.Model" in GetAllEntityByCaseID, so
                        // the filter must compare against that full name.
                        htmlStr.AppendLine(previewDictionary.CreateHtmlString(getLimitationsReply.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.ReplyNationalInsuranceIncome, NetHozlapCommon.Model").ToList(), true));
                        break;
                    }
            }
            previewDictionary.Dispose();
            return htmlStr.ToString();
        }

        /// <summary>
        /// Reads EntityDB rows for a case, an entity type and a licence. With isWithOutEntity it
        /// always filters by orderId, so an empty orderId matches only rows whose OrderID is ''. It
        /// then keeps, per EventRowID, only the row with the latest DateCreated and reads no Entity
        /// payload. Otherwise it reads full rows through ReaderToEntityObject and filters by
        /// OrderID only when orderId is non-empty.
        /// </summary>
        private List<PreviewGetDictionary.EntityDB> GetAllEntityByCaseID(string hozlapCaseNum, string entityName, string licId, string orderId = "", bool isWithOutEntity = false)
        {
            using (DataAccess da = new DataAccess())
            {
                var listEntity = new List<PreviewGetDictionary.EntityDB>();
                var entityDB = new PreviewGetDictionary();
                System.Data.IDataReader reader = null;
                {
                    if (isWithOutEntity)
                    {
                        // ROW_NUMBER restarts at 1 for each EventRowID, ordered newest first, so
                        // RowNum = 1 keeps only the latest stored version of each event. Example:
                        // two rows for event 7 leave just the later one.
                        reader = da.ExecuteReader($@"SELECT t.*
                                            FROM
                                            (
                                                SELECT dbID,EntityType,EventRowID,DateCreated , ROW_NUMBER() OVER
                                                            (
                                                                PARTITION BY EventRowID
                                                                Order BY DateCreated DESC
                                                            ) AS [RowNum]
                                                FROM EntityDB
	                                            WHERE CaseNumber = '{SqlText(hozlapCaseNum)}' AND EntityType ='{SqlText(entityName)}'
                                                AND LicenseNumber='{SqlText(licId)}' AND OrderID='{SqlText(orderId)}'
                                            ) AS t
                                            WHERE t.[RowNum] = 1");
                    }
                    else
                    {
                        // Without an order id there is no OrderID filter, so rows from every order
                        // of the case are returned; the case-wide limitations section depends on
                        // this.
                        if (string.IsNullOrEmpty(orderId))
                        {
                            reader = da.ExecuteReader($@"SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl 
                                            FROM EntityDB 
                                            WHERE CaseNumber = '{SqlText(hozlapCaseNum)}' AND EntityType='{SqlText(entityName)}' AND LicenseNumber ='{SqlText(licId)}'");
                        }
                        else
                        {
                            reader = da.ExecuteReader($"SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE CaseNumber = '{SqlText(hozlapCaseNum)}' AND EntityType IN('{SqlText(entityName)}') AND LicenseNumber ='{SqlText(licId)}' AND OrderID='{SqlText(orderId)}'");
                        }
                    }
                }
                if (isWithOutEntity)
                {
                    while (reader.Read())
                    {
                        // ", NetHozlapCommon.Model" is appended to the stored type name to form an
                        // assembly-qualified name that Type.GetType can resolve, and DateChange
                        // takes DateCreated.
                        listEntity.Add(new PreviewGetDictionary.EntityDB()
                        {
                            dbID = Helper.nzInt(reader["dbID"]),
                            EntityType = Helper.nzStr(reader["EntityType"] + ", NetHozlapCommon.Model"),
                            DateChange = Helper.nzDateTime(reader["DateCreated"]),
                            EventRowID = Helper.nzInt(reader["EventRowID"])
                        });
                    }
                }
                else
                {
                    while (reader.Read())
                    {
                        listEntity.Add(entityDB.ReaderToEntityObject(reader, false));
                    }
                }
                // Writes the row count of this query to the shared static
                // CaseInfoIndex.counterStatus. Each call overwrites it, so it reflects only the
                // most recent query.
                CaseInfoIndex.counterStatus = listEntity.Count();
                reader.Dispose();
                reader = null;
                entityDB.Dispose();
                return listEntity;
            }
        }

        /// <summary>
        /// Renders one table row per limitation, in the order given, matching the seven columns of
        /// GetStringHeaderForTable. Type and status ids are turned into labels by matching Key in
        /// the LimitationType and DebtorLimitationType lookups.
        /// </summary>
        private string GetHtmlStringByObject(IOrderedEnumerable<ExecutionProceedingCaseLimitationDetails> orderedEnumerable)
        {
            var htmlTableRowStr = string.Empty;
            foreach (var item in orderedEnumerable)
            {
                htmlTableRowStr += @"<tr style=""border:1px solid gray;padding-bottom:5px;vertical-align: top;""><td>" + item.OrdinalNumber + @"</td>";

                htmlTableRowStr += @"<td>" + LimitationType.limitationType.FirstOrDefault(m => m.Key == item.LimitationTypeId).Value + @"</td>";
                // A value of DateTime.MinValue gives an empty cell; any other date is shown as
                // dd/MM/yyyy.
                htmlTableRowStr += item.LimitedDebtorLimitationStatusCreateDate == DateTime.MinValue ? @"<td></td>" : @"<td style=""padding-right:10px"">" + item.LimitedDebtorLimitationStatusCreateDate.ToString("dd/MM/yyyy") + @"</td>";
                htmlTableRowStr += item.LimitationEndDate == DateTime.MinValue ? @"<td></td>" : @"<td>" + item.LimitationEndDate.ToString("dd/MM/yyyy") + @"</td>";
                htmlTableRowStr += @"<td>" + DebtorLimitationType.debtorLimitationType.FirstOrDefault(m => m.Key == item.LimitedDebtorLimitationStatus).Value + @"</td>";
                // A canceled sum of zero also gives an empty cell rather than 0.
                htmlTableRowStr += item.CanceledDebtSum != 0 ? @"<td>" + item.CanceledDebtSum + @"</td>" : @"<td></td>";
                htmlTableRowStr += @"<td>" + WebUtility.HtmlEncode(Convert.ToString(item.ResrictionNumerator)) + @"</td>";
                htmlTableRowStr += @"</tr>";
            }
            return htmlTableRowStr;
        }

        /// <summary>
        /// Header row for the limitations table; its column order must match the cells written in
        /// GetHtmlStringByObject.
        /// </summary>
        private string GetStringHeaderForTable()
        {
            StringBuilder stringBuilderHtml = new StringBuilder();


            stringBuilderHtml.Append(@"<tr style=""border:1px solid gray;padding-bottom:5px;background-color:#07c;color:white;vertical-align: top;"">");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:50px;border:1px solid gray;""> חייב </th>");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;"">סוג הגבלה</th>");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:100px;padding-right:10px;border:1px solid gray;"">תאריך התחלה</th>");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;"">תאריך סיום </th>");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;"">סטטוס הגבלה</th>");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:120px;border:1px solid gray;"">סכום חוב לביטול</th>");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:120px;border:1px solid gray;"">נומראטור ההגבלה</th>");
            stringBuilderHtml.Append(@"</tr>");
            return stringBuilderHtml.ToString();
        }

        /// <summary>
        /// Header for the additional information table: event type, event date and an unlabeled
        /// column for the link, matching the three cells of each row in ExtractReplyInformations.
        /// </summary>
        private string GetStringHeaderForInformationTable()
        {
            StringBuilder stringBuilderHtml = new StringBuilder();


            stringBuilderHtml.Append(@"<tr style=""border:1px solid gray;padding-bottom:5px;background-color:#07c;color:white;vertical-align: top;"">");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:300px;border:1px solid gray;"">סוג האירוע</th>");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;width:100px;padding-right:10px;border:1px solid gray;"">תאריך האירוע</th>");
            stringBuilderHtml.Append(@"<th style=""text-align:right;padding-bottom:5px;border:1px solid gray;""> </th>");

            stringBuilderHtml.Append(@"</tr>");
            return stringBuilderHtml.ToString();
        }
    }
}
