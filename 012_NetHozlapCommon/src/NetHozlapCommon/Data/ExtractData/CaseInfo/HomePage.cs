/*
 * Builds an HTML home page for one case by reading its stored entity rows (case, debtors,
 * creditors, assistant data and warnings) from EntityDB for a case number and license. It keeps
 * the newest row per slot and renders each group as right-to-left tables. GetCaseHomePage joins
 * the case page with, when a united case number is found, a heading and the same page built for
 * that united case. The rendering helpers share the private dictionary field: each loop fills it
 * from one deserialized entity with GetPropertyBag and then calls a render method that reads it,
 * so the fill must come just before each render call. The case status can be replaced by the
 * newest matching row in Events, and inactivity details from ItemsCase are appended when present.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetHozlapCommon.Data;
using System.Data.SqlClient;
using NetHozlapCommon.Data.ExtractData;
using System.Linq;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class HomePage
    {
        /// <summary>
        /// Key/value pairs of the entity being rendered at the moment. It is a list rather than a
        /// Dictionary, so duplicate keys and insertion order are kept and inactivity pairs can be
        /// appended with AddRange.
        /// </summary>
        private List<KeyValuePair<string, string>> dictionary;
        /// <summary>
        /// Appended to full type names when matching item.EntityType in memory. This gives the
        /// assembly-qualified form that Type.GetType can load from the model assembly.
        /// </summary>
        private const string MODEL_ASSEMBLY = ", NetHozlapCommon.Model";

        /// <summary>
        /// Returns the main case page followed by the united-case section. The second part is empty
        /// when no united case exists, so the result is then just the case page.
        /// </summary>
        public string GetCaseHomePage(string hozlapCaseNum, string licId)
        {
            string resultPage = string.Empty;
            resultPage += CreateHtmlByCaseNumber(hozlapCaseNum, licId);
            resultPage += CreateHtmlUnitedCase(hozlapCaseNum, licId);
            return resultPage;
        }

        #region private methods

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal; for example ab'c
        /// becomes ab''c. Null is returned as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fetches all five entity kinds for the case in one query and then renders them in a fixed
        /// order. The order is the case table, the debtor grid, the creditor block, the assistant
        /// block (only if any rows exist) and last the warnings table. Each loop deserializes the
        /// JSON entity into its runtime type, fills dictionary and renders it.
        /// </summary>
        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                List<PreviewGetDictionary.EntityDB> homePageItems = new List<PreviewGetDictionary.EntityDB>();
                PreviewGetDictionary previewGetDictionary = new PreviewGetDictionary();

                object obj = null;

                // Goes into the SQL IN list. The opening and closing quotes come from the
                // surrounding query text, so this constant carries only the inner ',' separators.
                string typeNamesToCaseHomePage = "NetHozlapCommon.Model.Events.Entity.Case','NetHozlapCommon.Model.Events.Entity.CasePartyDebtor','NetHozlapCommon.Model.Events.Entity.CasePartyCreditor','NetHozlapCommon.Model.Events.Entity.Warning','NetHozlapCommon.Model.Events.Entity.AddedOrReplacedAssistantData";
                // Only the two parameters pass through SqlEscape; the type list is a constant.
                SqlDataReader readerEntityDB = dataAccess.ExecuteReader(
                                            @"SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl 
                                            FROM EntityDB 
                                            WHERE CaseNumber = '" + SqlEscape(hozlapCaseNum) + "' AND EntityType IN('" + typeNamesToCaseHomePage + "') AND LicenseNumber IN('" + SqlEscape(licId) + "')" 
                );
                while (readerEntityDB.Read())
                {
                    homePageItems.Add(previewGetDictionary.ReaderToEntityObject(readerEntityDB));
                }
                // Stores the raw row count, taken before SortDoubleItems drops older duplicates.
                // When CreateHtmlUnitedCase calls this method for the united case, the value is
                // overwritten with that case's count.
                CaseInfoIndex.counterStatus = homePageItems.Count();

                // The reader is released before rendering; the later status and inactivity queries
                // open their own DataAccess instances.
                readerEntityDB.Dispose();
                readerEntityDB = null;
                string resultPageHtml = string.Empty;

                homePageItems = SortDoubleItems(homePageItems);
                // SortDoubleItems keeps at most one Case row, so this loop renders at most one
                // case table. If no Case row exists, the page has no case table.
                foreach (var item in homePageItems.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.Case" + MODEL_ASSEMBLY).ToList())
                {
                    // Passing true makes Type.GetType throw when the stored type name cannot be
                    // loaded, instead of handing null to the deserializer.
                    obj = item.Entity.DesrializeJson(Type.GetType(item.EntityType, true));

                    // -1 means no decisive event was found, and the status from the stored JSON is
                    // kept. Otherwise the newest event's mapped status overrides it.
                    int newStatusCase = GetNewStatusCase(licId, hozlapCaseNum);
                    if (newStatusCase != -1)
                    {
                        ((Case)obj).CaseStatusId = newStatusCase;
                    }

                    //  בניית מילון - רשומת תיק
                    dictionary = previewGetDictionary.GetPropertyBag(obj, false);

                    // Inactivity fields are appended to the case pairs only when a status text
                    // exists, so they show up as extra rows of the same table.
                    var inactivityCaseData = GetInactivityStatus(hozlapCaseNum, licId);
                    if (!string.IsNullOrEmpty(inactivityCaseData.InactivityStatus))
                    {
                        var entityInformationOnInactiveCase = previewGetDictionary.GetPropertyBag(inactivityCaseData, false);
                        dictionary.AddRange(entityInformationOnInactiveCase);
                    }
                    // Looked up here only for the link row. CreateHtmlUnitedCase looks it up again
                    // to build the section that the link targets.
                    var unitedCaseNumber = new UnitedCase().GetUnitedCase(hozlapCaseNum, licId);
                    resultPageHtml += GetHtmlStringByDictionary(hozlapCaseNum, unitedCaseNumber);
                }
                // Outer wrapper for the debtor grid. It is closed by the second of the two closing
                // div appends after the loop.
                resultPageHtml += "<div style=\"width:98%;border-bottom:2px solid;border-color:black;\">";

                // Debtors render two per row in 50% wide blocks. SortIndexInt 1 opens the first
                // row, each later odd index closes the previous row and opens a new one, and even
                // indexes join the current row. For example, indexes 1, 2, 3 give row [1,2] and
                // then row [3].
                foreach (var item in homePageItems.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.CasePartyDebtor" + MODEL_ASSEMBLY).ToList().OrderBy(m => m.SortIndexInt))
                {
                    if (item.SortIndexInt % 2 != 0 && item.SortIndexInt == 1)
                    {
                        //  float right
                        resultPageHtml += "<div style=\"width:100%;float:right\">";
                    }
                    else if (item.SortIndexInt % 2 != 0)
                    {
                        // new row
                        resultPageHtml += ("</div>");
                        resultPageHtml += "<div style=\"width:100%;\">";
                    }

                    // Deserialized after the row markup is written, so this debtor's block lands
                    // inside the row just opened.
                    obj = item.Entity.DesrializeJson(Type.GetType(item.EntityType, true));
                    // בניית מילון - רשומת חייב
                    dictionary = previewGetDictionary.GetPropertyBag(obj, false);

                    resultPageHtml += GetHtmlStringByDictionaryForDebtorCreditor("CasePartyDebtor", "#EFFBFB");
                }
                // Closes the last row opened in the loop, then the outer wrapper opened before it.
                resultPageHtml += "</div>";
                resultPageHtml += "</div>";

                resultPageHtml += "<div style=\"width:98%;float:right;border-top:2px solid;border-color:black;margin-right:2%;\">";
                // Creditors are not grouped into rows. Each 50% block floats right, so they wrap
                // two per line by width alone, in SortIndexInt order.
                foreach (var item in homePageItems.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.CasePartyCreditor" + MODEL_ASSEMBLY).ToList().OrderBy(m => m.SortIndexInt))
                {
                    obj = item.Entity.DesrializeJson(Type.GetType(item.EntityType, true));

                    dictionary = previewGetDictionary.GetPropertyBag(obj, false);

                    resultPageHtml += GetHtmlStringByDictionaryForDebtorCreditor("CasePartyCreditor", "#F8F8F8");
                }
                resultPageHtml += "</div>";

                // The assistant section, wrapper included, is written only when at least one such
                // row exists. The creditor wrapper, by contrast, is written even when there are no
                // creditors.
                if (homePageItems.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.AddedOrReplacedAssistantData" + MODEL_ASSEMBLY).ToList().Count > 0)
                {
                    resultPageHtml += "<div style=\"width:98%;float:right;border-top:2px solid;border-color:black;margin-right:2%;margin-bottom: 13px;\">";
                    foreach (var item in homePageItems.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.AddedOrReplacedAssistantData" + MODEL_ASSEMBLY).ToList().OrderBy(m => m.SortIndexInt))
                    {
                        obj = item.Entity.DesrializeJson(Type.GetType(item.EntityType, true));
                        dictionary = previewGetDictionary.GetPropertyBag(obj, false);
                        resultPageHtml += GetHtmlStringByDictionaryForDebtorCreditor("AddedOrReplacedAssistantData", "#D7F9EB");
                    }
                    resultPageHtml += "</div>";
                }

                // יצירת טבלאת אזהרות
                resultPageHtml += CreateWarningTable(homePageItems.Where(m => m.EntityType == "NetHozlapCommon.Model.Events.Entity.Warning" + MODEL_ASSEMBLY).ToList());
                previewGetDictionary.Dispose();

                return resultPageHtml;
            }
        }

        /// <summary>
        /// Writes a heading whose id united is the target of the link row in the case table, then
        /// calls CreateHtmlByCaseNumber for the united number. That nested call does not call
        /// CreateHtmlUnitedCase, so only one level of united case is followed.
        /// </summary>
        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId)
        {
            string unitedResultPageHtml = string.Empty;
            var unitedCaseNumber = new UnitedCase().GetUnitedCase(hozlapCaseNum, licId);

            if (!string.IsNullOrEmpty(unitedCaseNumber))
            {
                unitedResultPageHtml = string.Format("<div id=\"united\" style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {0}</h2></div>", unitedCaseNumber);
                unitedResultPageHtml += CreateHtmlByCaseNumber(unitedCaseNumber, licId);
            }
            return unitedResultPageHtml;
        }

        /// <summary>
        /// Reads the first matching ItemsCase row. With no row, the returned object keeps its
        /// defaults, and the caller's IsNullOrEmpty check on InactivityStatus then leaves it out.
        /// </summary>
        private InActiveCaseData GetInactivityStatus(string hozlapCaseNum, string licId)
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                InActiveCaseData inActiveCaseData = new InActiveCaseData();
                SqlDataReader readerInactiveStatus = dataAccess.ExecuteReader(@"SELECT InactivityStatus,InactivityCloseDate  
                                            FROM ItemsCase
                                            WHERE CaseNumber='" + SqlEscape(hozlapCaseNum) + "' AND LicenseNumber='" + SqlEscape(licId) + "' ");
                if (readerInactiveStatus.Read())
                {
                    inActiveCaseData.InactivityStatus = Helper.nzStr(readerInactiveStatus["InactivityStatus"]);
                    inActiveCaseData.PlannedDateForClosingCase = Helper.nzDateTime(readerInactiveStatus["InactivityCloseDate"]);
                }
                readerInactiveStatus.Close();
                readerInactiveStatus = null;
                return inActiveCaseData;
            }
        }

        /// <summary>
        /// Builds the case table from dictionary. It writes a fixed case-number row, then an
        /// optional united-case row linking to the #united anchor, then one row per pair with key
        /// and value HTML-encoded.
        /// </summary>
        private string GetHtmlStringByDictionary(string hozlapCaseNum, string unitedCaseNum)
        {

            StringBuilder sb = new StringBuilder();

            sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em;border-color:black\">");
            sb.Append("<table style=\"width:100%\">");
            // The case number row comes from the argument, not from dictionary, so it is present
            // even if the pair list is empty.
            sb.Append("<tr style=\"background-color:#FBF9EC;vertical-align:top\"><td style=\"width:27%\"><b>מספר תיק הוצל\"פ</b></td><td style=\"padding-right:15px\">" + System.Net.WebUtility.HtmlEncode(hozlapCaseNum) + "</td></tr>");

            if (!string.IsNullOrEmpty(unitedCaseNum))
            {
                sb.Append("<tr style=\"background-color:#FBF9EC;color:crimson;vertical-align:top\"><td style=\"width:27%\"><b>מספר תיק איחוד</b></td><td style=\"padding-right:15px\"><a href=\"#united\" style=\"color:crimson\">" + System.Net.WebUtility.HtmlEncode(unitedCaseNum) + "</a></td></tr>");
            }
            var lstKeys = dictionary.Select(m => string.Format("<tr style=\"background-color:#FBF9EC;vertical-align:top\"><td style=\"width:30%\"><b>{0}</b></td><td style=\"padding-right:15px\">{1}</td><tr>", System.Net.WebUtility.HtmlEncode(m.Key), System.Net.WebUtility.HtmlEncode(m.Value)));
            sb.Append(string.Join("", lstKeys));
            sb.Append("</table>");
            sb.Append("</div>");
            return sb.ToString();
        }

        /// <summary>
        /// Renders one party block from dictionary. The heading is built from its first pair,
        /// except for assistant data, which gets a fixed heading. dictionary.First() runs before
        /// the class check, so an empty pair list throws even for assistant data. color is inserted
        /// into each row's style attribute as given.
        /// </summary>
        private string GetHtmlStringByDictionaryForDebtorCreditor(string className, string color)
        {

            StringBuilder sb = new StringBuilder();
            var first = dictionary.First();
            sb.Append("<div dir=\"rtl\" style=\"width:50%;  font-family:Arial;font-size:1em;float:right\"><h3 style=\"font-family:Arial; font-size:1.4em\">");
            if (className == "AddedOrReplacedAssistantData")
            {
                sb.Append("מידע על מסייע בתיק");
            }
            else
            {
                sb.Append(first.Key + "   " + System.Net.WebUtility.HtmlEncode(first.Value));
            }

            sb.Append("</h3>");
            sb.Append("<table style=\"width:98%\">");
            var lstKeys = dictionary.Select(a => string.Format("<tr style=\"background-color:" + color + ";vertical-align:top\"><td style=\"width:50%\"><b>{0}</b></td><td style=\"padding-right:15px\">{1}</td><tr>", a.Key, System.Net.WebUtility.HtmlEncode(a.Value))); ;

            sb.Append(string.Join("", lstKeys));
            sb.Append("</table>");
            sb.Append("</div>");
            return sb.ToString();

        }

        /// <summary>
        /// Removes duplicates by walking rows from highest dbID down, so for each slot the first
        /// row seen wins. Every Warning is kept, and only the first Case seen is kept. A debtor,
        /// creditor or assistant row is kept only if no kept row has the same type and
        /// SortIndexInt. For example, debtor rows with dbID 7 and 4, both at index 1, keep only
        /// dbID 7. The result is in descending dbID order; callers reorder by SortIndexInt.
        /// </summary>
        private List<PreviewGetDictionary.EntityDB> SortDoubleItems(List<PreviewGetDictionary.EntityDB> homePageItems)
        {
            List<PreviewGetDictionary.EntityDB> homePageItemsTemp = new List<PreviewGetDictionary.EntityDB>();
            bool isCase = false;

            // The descending dbID order decides which duplicate survives: the one with the larger
            // dbID.
            foreach (var item in homePageItems.OrderByDescending(m => m.dbID))
            {
                if (item.EntityType == "NetHozlapCommon.Model.Events.Entity.Warning" + MODEL_ASSEMBLY)
                {
                    homePageItemsTemp.Add(item); continue;
                }
                else if (item.EntityType == "NetHozlapCommon.Model.Events.Entity.Case" + MODEL_ASSEMBLY && !isCase)
                {
                    homePageItemsTemp.Add(item);
                    isCase = true;
                }
                else if (homePageItemsTemp.Count == 0 || item.EntityType == "NetHozlapCommon.Model.Events.Entity.CasePartyDebtor" + MODEL_ASSEMBLY
                    && homePageItemsTemp.FirstOrDefault(m => m.SortIndexInt == item.SortIndexInt && m.EntityType == item.EntityType) == null)
                {
                    homePageItemsTemp.Add(item);
                }
                else if (homePageItemsTemp.Count == 0 || item.EntityType == "NetHozlapCommon.Model.Events.Entity.CasePartyCreditor" + MODEL_ASSEMBLY
                    && homePageItemsTemp.FirstOrDefault(m => m.SortIndexInt == item.SortIndexInt && m.EntityType == item.EntityType) == null)
                {
                    homePageItemsTemp.Add(item);
                }
                else if (homePageItemsTemp.Count == 0 || item.EntityType == "NetHozlapCommon.Model.Events.Entity.AddedOrReplacedAssistantData" + MODEL_ASSEMBLY
                    && homePageItemsTemp.FirstOrDefault(m => m.SortIndexInt == item.SortIndexInt && m.EntityType == item.EntityType) == null)
                {
                    homePageItemsTemp.Add(item);
                }
            }
            return homePageItemsTemp;
        }

        /// <summary>
        /// Wraps the header row and body rows in one table under a fixed heading. The heading and
        /// header row are written even when the list is empty.
        /// </summary>
        private string CreateWarningTable(List<PreviewGetDictionary.EntityDB> warnings)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em\"><h3>אזהרות</h3></div>");
            sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em\">");
            sb.Append("<table style=\"border-collapse:collapse;border:1px solid gray;font-size:15px\">");
            sb.Append(GetHeaderToWarningTable());
            sb.Append(CreateBobyToWarningTable(warnings));
            sb.Append("</table>");
            sb.Append("</div>");
            return sb.ToString();
        }

        private string GetHeaderToWarningTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr style=\"border:1px solid;padding-bottom:5px;background-color:#07c;color:white;vertical-align: top\">");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:50px;border: 1px solid gray;padding-left:10px\">חייב</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border: 1px solid gray;padding-left:10px\">ת. יצירה</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border: 1px solid gray;padding-left:10px\">ת. מסירה</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border: 1px solid gray;padding-left:10px\">תוצאות מסירה</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border: 1px solid gray;padding-left:10px\">מצב מסירה</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border: 1px solid gray;padding-left:10px\">פרוט</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border: 1px solid gray;padding-left:10px\">אסמכתא</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border: 1px solid gray;padding-left:10px\">סכום החוב</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border: 1px solid gray;padding-left:10px\">מסמך מצורף</th>");
            sb.Append("</tr>");

            return sb.ToString();
        }

        /// <summary>
        /// Pairs each warning with its row's DocUrl, then writes one row per warning. Rows are
        /// ordered by OrdinalNumber, then newest CreationDate first, then earliest DeliveryDate.
        /// </summary>
        private string CreateBobyToWarningTable(List<PreviewGetDictionary.EntityDB> entityDBWarnings)
        {
            StringBuilder sb = new StringBuilder();
            List<KeyValuePair<string, Warning>> warnings = new List<KeyValuePair<string, Warning>>();

            foreach (var entity in entityDBWarnings)
            {
                Warning obj = (Warning)entity.Entity.DesrializeJson(Type.GetType(entity.EntityType, true));
                warnings.Add(new KeyValuePair<string, Warning>(entity.DocUrl, obj));
            }

            warnings = warnings.Where(item => warnings.Contains(item)).ToList();

            foreach (var item in warnings.OrderBy(m => m.Value.OrdinalNumber).
                ThenByDescending(m => m.Value.CreationDate).ThenBy(m => m.Value.DeliveryDate).ToList())
            {
                // A warning whose DeliveryDate is DateTime.MinValue gets a tinted background, and
                // its delivery cell is left empty.
                sb.Append(string.Format("<tr style=\"border:1px solid;padding-bottom:5px;vertical-align: top;background-color:{0}\">", item.Value.DeliveryDate == DateTime.MinValue ? "#FBF9EC" : "white"));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", item.Value.OrdinalNumber));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", item.Value.CreationDate == DateTime.MinValue ? "" : item.Value.CreationDate.ToString("dd/MM/yyyy")));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", item.Value.DeliveryDate == DateTime.MinValue ? "" : item.Value.DeliveryDate.ToString("dd/MM/yyyy HH:mm")));
                // The three status cells are looked up by id in static key/value lists, matching
                // on Key and writing the matched Value.
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", TransmissionStatus.transmissionStatus.FirstOrDefault(m => m.Key == item.Value.TransmissionStatusID).Value));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", TransmissionResult.transmissionResult.FirstOrDefault(m => m.Key == item.Value.TransmissionResultID).Value));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", DeliveryChangeStatus.deliveryChangeStatus.FirstOrDefault(m => m.Key == item.Value.DeliveryChangeStatusID).Value));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", item.Value.TransmissionConfirmationID));
                // The format #,0.00 adds group separators and two decimals, so 1234.5 becomes
                // 1,234.50 in a culture that uses comma and dot.
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", item.Value.WarningDebitSum.ToString("#,0.00")));
                sb.Append(string.Format("<td style=\"border: 1px solid gray\">{0}</td>", string.IsNullOrEmpty(item.Key) ? "" : "<a href=" + item.Key + ">הצג מסמך</a>"));
                sb.Append(("</tr>"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Updates the status of the case by collecting information for:
        ///  Case transfer request to remainder
        ///  Request to open an old box / case that was closed
        ///  Request to transfer the file to implementation
        /// </summary>
        private int GetNewStatusCase(string licId, string hozlapCaseNum)
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                // The numeric types go into IN unquoted. Rows with the fixed Description text also
                // match, whatever their type.
                string EventTypes = "1100,1080,1090,2580";
                List<KeyValuePair<DateTime, int>> NewStatusCase = new List<KeyValuePair<DateTime, int>>();
                SqlDataReader reader = dataAccess.ExecuteReader(@"SELECT EventDate,EventType 
                                            FROM Events 
                                            WHERE CaseNumber = '" + SqlEscape(hozlapCaseNum) + "' AND ( EventType IN(" + EventTypes + @") OR 
                                            Description='נקלטה בקשה מסוג פתיחה מחדש של חייב/תיק שנסגר') 
                                            AND LicenseNumber='" + SqlEscape(licId) + "'"
                );
                while (reader.Read())
                {
                    NewStatusCase.Add(new KeyValuePair<DateTime, int>(Helper.nzDateTime(reader["EventDate"]), Helper.nzInt(reader["EventType"])));
                }
                reader.Close();
                reader = null;
                // With no matching events, -1 is returned and the stored status stays.
                if (NewStatusCase.Count > 0)
                {
                    // Only the newest event counts. For example, a 1100 event followed by a later
                    // 1080 event gives 1080, which maps to 3. If the newest row is 2580 or a
                    // description-only match, the result is -1 even when an older 1080, 1090 or
                    // 1100 exists. Between events with equal dates, the stable sort keeps the one
                    // read first.
                    var lastStatusCase = NewStatusCase.OrderByDescending(m => m.Key).First().Value;
                    switch (lastStatusCase)
                    {
                        case 1080:
                            return 3;
                        case 1090:
                            return 4;
                        case 1100:
                            return 2;
                    }
                    return -1;
                }
                return -1;
            }
        }
        #endregion
    }
}
