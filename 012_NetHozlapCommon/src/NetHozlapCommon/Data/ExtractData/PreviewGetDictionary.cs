/*
 * Builds an HTML preview of stored event entities, plus a document reference, by reading rows from
 * the EntityDB and EntityItems tables and turning each stored JSON entity into tables of labelled
 * values. A public entry point resets the per-call fields and calls AppendEventHtml, which loads
 * the rows. CreateHtmlString then renders each entity: ConvertEntity2Html for its own fields and
 * GetEntityItemsHtml for its child items. Field labels and display values come from
 * DisplayAttribute metadata through GetPropertyKeyValue, and some values are looked up in
 * reference tables by GetFieldValueFromDb. Intermediate results such as HtmlText, DocumentContent
 * and DocCount live in instance fields, so the steps depend on being called in this order on one
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using NetHozlapCommon.Data.Event;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.Events.Entity;

namespace NetHozlapCommon.Data.ExtractData
{
    public partial class PreviewGetDictionary : IDisposable
    {
        /// <summary>
        /// Appended to stored type names so that Type.GetType receives an assembly-qualified name
        /// such as "NetHozlapCommon.Model.Events.Entity.Case, NetHozlapCommon.Model" and can
        /// resolve types from the model assembly.
        /// </summary>
        private const string MODEL_ASSEMBLY = ", NetHozlapCommon.Model";
        /// <summary>
        /// When true, GetFieldValueFromDb returns an empty string without querying, so
        /// reference-table values render blank.
        /// </summary>
        private bool DisableDbRequest;
        /// <summary>
        /// Holds the dbID of the entity that ConvertEntity2Html is currently rendering.
        /// </summary>
        private int EntitydbID;
        /// <summary>
        /// Reset to zero by each public entry point. CreateHtmlString handles a DocUrl only while
        /// this is below 1.
        /// </summary>
        private int DocCount;
        private int SAPPaymentReceiptStatusID;

        /// <summary>
        /// Shared connection wrapper used by every query in the class except GetAzureStoregePath.
        /// Dispose releases it.
        /// </summary>
        private DataAccess db;

        private string HtmlText = string.Empty;
        /// <summary>
        /// Receives the DocUrl of a rendered entity when document content is requested instead of
        /// an iframe. It is copied into the preview's DocumentBase64.
        /// </summary>
        private string DocumentContent = string.Empty;
        private string DocumentName = string.Empty;
        /// <summary>
        /// True makes CreateHtmlString embed each entity's DocUrl in an iframe, and false stores it
        /// in DocumentContent instead. Only GetEventPreviewByDBId sets it, so
        /// GetHtmlStringByEventID uses whatever value the instance already holds.
        /// </summary>
        private bool WithoutDocumentContent = true;

        public PreviewGetDictionary()
        {
            db = new DataAccess();
        }

        /// <summary>
        /// Treats rowId as an Events.RowID and renders every EntityDB row of that event, in dbID
        /// order, into the returned preview.
        /// </summary>
        public WebApiEventPreview GetHtmlStringByEventID(int rowId)
        {
            DocCount = 0;
            WebApiEventPreview preview = new WebApiEventPreview();

            HtmlText = string.Empty;
            AppendEventHtml(rowId);

            preview.DocumentBase64 = DocumentContent;
            preview.DocumentName = DocumentName;
            preview.Html = HtmlText;
            preview.EventId = rowId;


            TestWriteDocumentPDF(preview);

            return preview;
        }

        /// <summary>
        /// Treats dbID as one EntityDB row id and renders only that row. The flag decides whether
        /// the document appears as an iframe in the HTML or as DocumentBase64.
        /// </summary>
        public WebApiEventPreview GetEventPreviewByDBId(int dbID, bool withoutDocumentContent = true)
        {
            WithoutDocumentContent = withoutDocumentContent;
            DocCount = 0;
            WebApiEventPreview preview = new WebApiEventPreview();

            HtmlText = string.Empty;
            AppendEventHtml(dbID, true);

            preview.DocumentBase64 = DocumentContent;
            preview.DocumentName = DocumentName;
            preview.Html = HtmlText;
            preview.EventId = dbID;


            TestWriteDocumentPDF(preview);

            return preview;
        }

        private void TestWriteDocumentPDF(WebApiEventPreview previewModel)
        {
        }

        /// <summary>
        /// Loads the entities to render and stores the resulting HTML in HtmlText. The event type
        /// read from Events picks the query, and a null or empty result is normalised to an empty
        /// string so that the comparison below cannot see null.
        /// </summary>
        private void AppendEventHtml(int eventRowID, bool isDbID = false)
        {
            List<EntityDB> objEvents = new List<EntityDB>();

                string EventType = db.ExecuteScalar("SELECT EventType FROM Events WHERE RowID=" + eventRowID.ToString());
                if (string.IsNullOrEmpty(EventType)) { EventType = string.Empty; };

                IDataReader dr = null;
                // For event type "9999" only the debtor, creditor and case entities of the event
                // are loaded, and the isDbID flag is not consulted.
                if (EventType == "9999")
                {
                    dr = db.ExecuteReader(string.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE EventRowID = '{0}' AND EntityType IN('NetHozlapCommon.Model.Events.Entity.CasePartyDebtor','NetHozlapCommon.Model.Events.Entity.CasePartyCreditor','NetHozlapCommon.Model.Events.Entity.Case') ORDER BY dbID", eventRowID.ToString()));
                }
                else 
                {
                    if (isDbID)
                    {
                        dr = db.ExecuteReader(string.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE dbID = {0}", eventRowID));
                    }
                    else 
                    {
                        dr = db.ExecuteReader(string.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE EventRowID = '{0}' ORDER BY dbID", eventRowID.ToString()));
               
                    }
                    
                }
                // Each row is converted with ReaderToEntityObject's default, so no CaseNumber
                // column is required by these queries.
                while (dr.Read())
                {
                    objEvents.Add(ReaderToEntityObject(dr));
                }
                dr.Dispose();
                dr = null;

            HtmlText = CreateHtmlString(objEvents);
        }

        /// <summary>
        /// Concatenates one right-to-left block per entity. The block holds an optional bold
        /// friendly-name heading, the entity's field table and its item table. Any exception during
        /// rendering, including an entity type that cannot be resolved, discards everything and
        /// returns an empty string.
        /// </summary>
        public string CreateHtmlString(List<EntityDB> entities, bool isWithoutTopName = false)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                foreach (EntityDB item in entities)
                {
                    string EntityHtml = ConvertEntity2Html(item);
                    string entityItemHtml = GetEntityItemsHtml(item.dbID);

                    // Document handling runs only while DocCount is below 1, and an entity with an
                    // empty DocUrl contributes no document.
                    if (DocCount < 1)
                    {
                        if (item.DocUrl != string.Empty && WithoutDocumentContent)
                        {
                            sb.Append("<div style=\"width:98%; height:95%\">");
                            sb.Append("<iframe src=\"");

                            sb.Append(item.DocUrl);
                            sb.Append("\"");

                            sb.Append("style=\"width:100%; height:100%\"></iframe></div>");
                        }
                        else if (item.DocUrl != string.Empty && !WithoutDocumentContent)
                        {
                            DocumentContent = item.DocUrl;
                        }
                    }

                    // Every entity block is emitted after any iframe, whether or not the entity
                    // had a document.
                    sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em\">");

                    if (!isWithoutTopName)
                    {
                        sb.Append("<div style=\"width:100%; font-size:1.4em\"><b>");
                        sb.Append(GetEntityFriendlyName(item));
                        sb.Append("</b></div>");
                    }

                    sb.Append(EntityHtml);
                    sb.Append(entityItemHtml);
                    sb.Append("</div>");
                }

                return sb.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Renders an entity's child rows from EntityItems, in dbID order, as one bordered table.
        /// Only the first item that produces output writes the header row of column names. Columns
        /// line up only if every item yields the same keys in the same order.
        /// </summary>
        private string GetEntityItemsHtml(int entityDbID)
        {
            List<EntityItems> listitems = new List<EntityItems>();
            IDataReader dr = db.ExecuteReader(string.Format("SELECT ItemType,Item FROM EntityItems WHERE EntityDbID = '{0}' ORDER BY dbID",entityDbID));
            while (dr.Read())
            {
                listitems.Add(ReaderToEntityItemObject(dr));
            }
            dr.Dispose();
            dr = null;

            StringBuilder sb = new StringBuilder();

            sb.Append("<div style=\"margin-top:10px;width:100%\">");
            sb.Append("<table style=\"border-collapse:collapse;border:1px solid black;width:100%\">");

            int i = 1;
            foreach (EntityItems itemsItem in listitems)
            {
                // The counter makes only the first call pass true. If that first item renders
                // empty, i is 2 and is reset to 1, so the next item writes the header instead.
                // Example: items A (no properties) and B: A gets true and returns empty, i is
                // reset to 1, and B then gets true and writes the header.
                string EntityHtmlItemsItem = ConvertEntityItems2Html(itemsItem, i++ == 1);
                if (EntityHtmlItemsItem == string.Empty && i == 2)
                    i = 1;

                sb.Append(EntityHtmlItemsItem);
            }

            sb.Append("</table>");
            sb.Append("</div>");

            return sb.ToString();
        }

        /// <summary>
        /// Maps an Events row. It needs the RowID, Description, DateDownloaded and EntityCount
        /// columns in the reader.
        /// </summary>
        private Events ReaderToEventsObject(IDataReader dr)
        {
            return new Events() {
                RowID = NetHozlapCommon.Shared.Helper.nzInt(dr["RowID"]),
                Description = NetHozlapCommon.Shared.Helper.nzStr(dr["Description"]),
                DateDownloaded = NetHozlapCommon.Shared.Helper.nzDateTime(dr["DateDownloaded"]),
                EntityCount = NetHozlapCommon.Shared.Helper.nzInt(dr["EntityCount"])
            };
        }

        public class Events
        {
            public int RowID { get; set; }
            public string Description { get; set; }
            public int EntityCount { get; set; }
            public DateTime DateDownloaded { get; set; }
        }

        

        /// <summary>
        /// One EntityDB row. EntityType carries the model-assembly suffix, and Entity holds the
        /// serialized JSON. DateChange and SortIndexInt are filled only for some entity types.
        /// </summary>
        public class EntityDB
        {
            public int dbID { get; set; }
            public string EntityType { get; set; }
            public string Entity { get; set; }
            public int EventRowID { get; set; }
            public int ProcessID { get; set; }
            public string DocUrl { get; set; }
            public DateTime DateChange { get; set; }
            public int SortIndexInt { get; set; }
            public string CaseNumber { get; set; }
        }
        /// <summary>
        /// Maps the current reader row to an EntityDB. When withCaseNumber is true the reader must
        /// also expose a CaseNumber column.
        /// </summary>
        public EntityDB ReaderToEntityObject(IDataReader dr, bool withCaseNumber = false)
        {
            EntityDB entity = new EntityDB();
            if (withCaseNumber)
            {
                entity = new EntityDB()
                {
                    dbID = NetHozlapCommon.Shared.Helper.nzInt(dr["dbID"]),
                    EntityType = NetHozlapCommon.Shared.Helper.nzStr(dr["EntityType"]) + MODEL_ASSEMBLY,
                    Entity = NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                    EventRowID = NetHozlapCommon.Shared.Helper.nzInt(dr["EventRowID"]),
                    ProcessID = NetHozlapCommon.Shared.Helper.nzInt(dr["ProcessID"]),
                    DocUrl = NetHozlapCommon.Shared.Helper.nzStr(dr["DocUrl"]),
                    CaseNumber = NetHozlapCommon.Shared.Helper.nzStr(dr["CaseNumber"])
                };
            }
            else
            {
                entity = new EntityDB()
                {
                    dbID = NetHozlapCommon.Shared.Helper.nzInt(dr["dbID"]),
                    EntityType = NetHozlapCommon.Shared.Helper.nzStr(dr["EntityType"]) + MODEL_ASSEMBLY,
                    Entity = NetHozlapCommon.Shared.Helper.nzStr(dr["Entity"]),
                    EventRowID = NetHozlapCommon.Shared.Helper.nzInt(dr["EventRowID"]),
                    ProcessID = NetHozlapCommon.Shared.Helper.nzInt(dr["ProcessID"]),
                    DocUrl = NetHozlapCommon.Shared.Helper.nzStr(dr["DocUrl"])
                };
            }

            // The switch uses the raw column value without the assembly suffix. It deserializes
            // the JSON once more to copy a date into DateChange (decisions, motions, sitting
            // protocols) or an ordinal into SortIndexInt (parties, assistant data). Any other type
            // keeps the default values.
            string entityType = dr["EntityType"].ToString();
            switch (entityType)
            {
                case "NetHozlapCommon.Model.Events.Entity.Decision":
                    {
                        Decision objFromJson = (Decision)NetHozlapCommon.Shared.Helper.DesrializeJson(entity.Entity, typeof(Decision));
                        entity.DateChange = objFromJson.DecisionStatusChangeDate;
                        objFromJson = null;
                        break;
                    }
                case "NetHozlapCommon.Model.Events.Entity.Motion":
                    {
                        Motion objFromJson = (Motion)NetHozlapCommon.Shared.Helper.DesrializeJson(entity.Entity, typeof(Motion));
                        entity.DateChange = objFromJson.PerceptionDate;
                        objFromJson = null;
                        break;
                    }

                case "NetHozlapCommon.Model.Events.Entity.CasePartyDebtor":
                    {
                        CasePartyDebtor objFromJson = (CasePartyDebtor)NetHozlapCommon.Shared.Helper.DesrializeJson(entity.Entity, typeof(CasePartyDebtor));
                        entity.SortIndexInt = objFromJson.OrdinalNumber;
                        objFromJson = null;
                        break;
                    }

                case "NetHozlapCommon.Model.Events.Entity.CasePartyCreditor":
                    {
                        CasePartyCreditor objFromJson = (CasePartyCreditor)NetHozlapCommon.Shared.Helper.DesrializeJson(entity.Entity, typeof(CasePartyCreditor));
                        entity.SortIndexInt = objFromJson.OrdinalNumber;
                        objFromJson = null;
                        break;
                    }

                case "NetHozlapCommon.Model.Events.Entity.SittingProtocol":
                    {
                        SittingProtocol objFromJson = (SittingProtocol)NetHozlapCommon.Shared.Helper.DesrializeJson(entity.Entity, typeof(SittingProtocol));
                        entity.DateChange = objFromJson.MeetingDate;
                        objFromJson = null;
                        break;
                    }
                case "NetHozlapCommon.Model.Events.Entity.SittingProtocolOld":
                    {
                        SittingProtocolOld objFromJson = (SittingProtocolOld)NetHozlapCommon.Shared.Helper.DesrializeJson(entity.Entity, typeof(SittingProtocolOld));
                        entity.DateChange = objFromJson.SittingDate;
                        objFromJson = null;
                        break;
                    }
                case "NetHozlapCommon.Model.Events.Entity.AddedOrReplacedAssistantData":
                    {
                        AddedOrReplacedAssistantData objFromJson = (AddedOrReplacedAssistantData)NetHozlapCommon.Shared.Helper.DesrializeJson(entity.Entity, typeof(AddedOrReplacedAssistantData));
                        entity.SortIndexInt = objFromJson.OrdinalNumber;
                        objFromJson = null;
                        break;
                    }
            }

            return entity;
        }

        /// <summary>
        /// The suffix is concatenated before nzStr runs, so a missing ItemType still produces a
        /// string that consists only of the suffix.
        /// </summary>
        private EntityItems ReaderToEntityItemObject(IDataReader dr)
        {
            return new EntityItems()
            {
                ItemType = NetHozlapCommon.Shared.Helper.nzStr(dr["ItemType"] + MODEL_ASSEMBLY),
                Item = NetHozlapCommon.Shared.Helper.nzStr(dr["Item"])
            };
        }

        public class EntityItems
        {
            public string ItemType { get; set; }
            public string Item { get; set; }
        }

        /// <summary>
        /// Records the entity id in EntitydbID, then deserializes the JSON into its runtime type.
        /// Type.GetType is called with throwOnError true, so an unknown type throws, and
        /// CreateHtmlString catches the exception and returns empty for the whole preview.
        /// </summary>
        private string ConvertEntity2Html(EntityDB entityItem)
        {
            EntitydbID = entityItem.dbID;
            object obj = Helper.DesrializeJson(entityItem.Entity, Type.GetType(entityItem.EntityType, true));

            List<KeyValuePair<string, string>> properties = GetPropertyBag(obj);

            string html = GetEntityHtmlFromPropertyBag(properties);

            return html;
        }

        /// <summary>
        /// Deserializes an item into its model type and renders it as table rows. An empty property
        /// list returns an empty string, which GetEntityItemsHtml uses to move the header to the
        /// next item.
        /// </summary>
        private string ConvertEntityItems2Html(EntityItems entityItemsItem, bool isFirstRowItem)
        {
            object obj = Helper.DesrializeJson(entityItemsItem.Item, Type.GetType(entityItemsItem.ItemType));

            List<KeyValuePair<string, string>> properties = GetPropertyBag(obj, true);
            // Masav payment items get one extra column holding the debtor name, looked up by case
            // identifier and ordinal number.
            if (entityItemsItem.ItemType == ("NetHozlapCommon.Model.Events.Entity.PaymentsFromMasav+MasavPaymentInfo" + MODEL_ASSEMBLY))
            {
                string debtorName = LocalRepository.GetDebtorName(((PaymentsFromMasav.MasavPaymentInfo)obj).CaseDisplayIdentifier, ((PaymentsFromMasav.MasavPaymentInfo)obj).OrdinalNumber);
                properties.Add(new KeyValuePair<string, string>("שם החייב", debtorName));
            }

            if (properties.Count == 0)
            {
                return string.Empty;
            }

            string html = GetEntityItemsItemHtmlFromPropertyBag(properties, isFirstRowItem);

            return html;
        }

        /// <summary>
        /// Produces a label and display string for one field. The label is ShortName when it is
        /// non-empty, and Name otherwise. Fields marked AutoGenerateField true return a default
        /// pair with null key and value. The checks run in order, so a field's type is tested
        /// before its name.
        /// </summary>
        private KeyValuePair<string, string> GetPropertyKeyValue(DisplayAttribute attr, FieldInfo field, object obj)
        {
            if (attr.GetAutoGenerateField() == true)
                return new KeyValuePair<string, string>();

            if (field.FieldType == typeof(bool))
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name), (bool)field.GetValue(obj) ? "כן" : "לא");
            }
            // The default DateTime renders as a null value, which becomes an empty cell. Other
            // dates are formatted as day/month/year.
            if (field.FieldType == typeof(DateTime))
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                    ((DateTime)field.GetValue(obj)).ToString("dd/MM/yyyy")=="01/01/0001" ? null:((DateTime)field.GetValue(obj)).ToString("dd/MM/yyyy"));
            }
            // Zero prints as "0". Other values get group separators and two decimals, so 1234.5
            // becomes "1,234.50" under a culture that uses comma and dot.
            if (field.FieldType == typeof(float))
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                       (float)field.GetValue(obj) == 0 ? "0" : ((float)field.GetValue(obj)).ToString("#,0.00"));
            }
            if (field.FieldType == typeof(Double))
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                       (Double)field.GetValue(obj) == 0 ? "0" : ((Double)field.GetValue(obj)).ToString("#,0.00"));
            }
            // The next fields are recognised by name and mapped from a code to fixed Hebrew text.
            // The casts assume int or string values as written, and IsLimitedDebtor compares the
            // value's text to "1".
            if (field.Name == "IsPromissoryNoteCheck")
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                       ((int)field.GetValue(obj)) == 1 ? "שיק" : "שטר");
            }

            if (field.Name == "IsIncreaseOrDecrease")
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                       ((int)field.GetValue(obj)) == 0 ? "הקטנת חוב" : "הגדלת חוב");
            }

            if (field.Name == "IsLimitedDebtor")
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                       (field.GetValue(obj).ToString()) == "1" ? "מוגבל" : "לא מוגבל");
            }

            if (field.Name == "ExistingData")
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                       ((int)field.GetValue(obj)) == 1 ? "כן" : "לא");
            }

            if (field.Name == "CaseLinkTypeId")
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                       ((int)field.GetValue(obj)) == 0 ? "" : "יש תיק איחוד");
            }

            if (field.Name == "IsHandDelivery")
            {
                return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                   (string)field.GetValue(obj) == "1" ? "כן" : "לא");
            }

            // A null value, or the string form of the default date, becomes null. Otherwise
            // GetFieldValue supplies the value, which may be replaced by a reference-table lookup.
            return new KeyValuePair<string, string>((!String.IsNullOrEmpty(attr.ShortName) ? attr.ShortName : attr.Name),
                (field.GetValue(obj) == null || (field.GetValue(obj) is string && (string)field.GetValue(obj) == "0001-01-01T00:00:00")) ? null : GetFieldValue(attr, field, obj).ToString());
        }

        /// <summary>
        /// Renders the entity's fields as a two-column table with one row per pair. Keys and values
        /// are HTML-encoded, and a null value leaves an empty cell.
        /// </summary>
        private string GetEntityHtmlFromPropertyBag(List<KeyValuePair<string, string>> propertyBag)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<div style=\"width:100%\">");
            sb.Append("<table style=\"width:100%\">");

            string htmlphr = string.Concat(propertyBag.Select(m => string.Format("<tr style=\"background-color:#FBF9EC;vertical-align:top\"><td style=\"width:27%;\"><b>{0}</b></td><td style=\"padding-right:15px\">{1}</td></tr>", System.Net.WebUtility.HtmlEncode(m.Key), System.Net.WebUtility.HtmlEncode(m.Value))));
            
            sb.Append(htmlphr);

            sb.Append("</table>");
            sb.Append("</div>");

            return sb.ToString();
        }

        /// <summary>
        /// When isFirstRowItem is true, emits a header row of keys followed by a row of encoded
        /// values. Otherwise it emits only the value row, so callers must pass true for exactly one
        /// rendered item per table.
        /// </summary>
        private string GetEntityItemsItemHtmlFromPropertyBag(List<KeyValuePair<string, string>> propertyBag, bool isFirstRowItem)
        {
            string htmlphr;

            if (isFirstRowItem)
            {
                htmlphr = string.Concat(propertyBag.Select(a => string.Format("<th style=\"text-align:right;padding-bottom:5px\">{0}</th>", a.Key)));
                string first = "<tr style=\"border:1px solid;padding-bottom:5px;vertical-align:top\">" + htmlphr + "</tr>";

                htmlphr = string.Concat(propertyBag.Select(a => string.Format("<td style=\"padding-left:50px\">{0}</td>", System.Net.WebUtility.HtmlEncode(a.Value))));
                propertyBag = new List<KeyValuePair<string, string>>();
                return first + "<tr style=\"border:1px solid;padding-bottom:5px;vertical-align:top\">" + htmlphr + "</tr>";
            }
            else
            {
                htmlphr = string.Concat(propertyBag.Select(a => string.Format("<td style=\"padding-left:50px;padding-bottom:5px\">{0}</td>", System.Net.WebUtility.HtmlEncode(a.Value))));
                propertyBag = new List<KeyValuePair<string, string>>();
                return "<tr style=\"border:1px solid;padding-bottom:5px;vertical-align:top\">" + htmlphr + "</tr>";
            }
        }

        /// <summary>
        /// Resolves the stored type name and looks its short class name up in
        /// EventListName.EventsName. Names without an entry return "___". EntityType must resolve
        /// to a type, as it must in ConvertEntity2Html.
        /// </summary>
        public string GetEntityFriendlyName(EntityDB entity)
        {
            var t = Type.GetType(entity.EntityType);
            if (!EventListName.EventsName.ContainsKey(t.Name))
            {
                return "___";
            }
            return EventListName.EventsName[t.Name];
        }


        /// <summary>
        /// A non-empty GroupName on the attribute means that the raw value is a key into a
        /// reference table. In that case the value is replaced by the looked-up text, with row key
        /// 0.
        /// </summary>
        private object GetFieldValue(DisplayAttribute attr, FieldInfo field, object entity)
        {
            object propertyValue = field.GetValue(entity);

            if (!string.IsNullOrEmpty(attr.GroupName))
            {
                propertyValue = GetFieldValueFromDb(attr, field, entity, 0);
            }

            return propertyValue;
        }

        /// <summary>
        /// Looks up the display text for a coded value, and any exception returns an empty string.
        /// GroupName is either "Table.KeyColumn" or a bare table keyed by RowKey. Description names
        /// the column to select. Example: GroupName "rt_X.Id", Description "Name" and value 7 give
        /// SELECT Name FROM rt_X WHERE Id = 7.
        /// </summary>
        private string GetFieldValueFromDb(DisplayAttribute attr, FieldInfo field, object entity, int rowKey = 0)
        {
            if (DisableDbRequest) return string.Empty;

            try
            {
                string retValue = string.Empty;
                string[] PromptArr, s;
                s = attr.GroupName.Split('.');

                // A dotted group without a Prompt needs a non-zero integer key. A zero key returns
                // empty without a query.
                if (s.Count() != 1 && attr.Prompt == null)
                {
                    if (Helper.nzInt(field.GetValue(entity)) == 0) return string.Empty;
                    retValue = db.ExecuteScalar(string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", attr.Description, s[0], s[1], Helper.nzInt(field.GetValue(entity))));
                }
                else if (s.Count() != 1 && !string.IsNullOrEmpty(attr.Prompt))
                {
                    // Here Prompt is "LowColumn:HighColumn", and the row whose range contains the
                    // value is selected.
                    if (attr.GroupName == "rt_FinancialDebtFundType.DebtFundTypeID")
                    {
                        PromptArr = attr.Prompt.Split(':');
                        retValue = db.ExecuteScalar(string.Format("SELECT {0} FROM {1} WHERE {3} <= '{2}' AND {4} >= '{2}'", attr.Description, s[0], EscapeSqlLiteral(field.GetValue(entity)), PromptArr[0], PromptArr[1]));
                    }
                    else if (attr.GroupName == "rt_MasavReturnReason.SAPPaymentReceiptStatusID")
                    {
                        PromptArr = attr.Prompt.Split(':');
                        retValue = db.ExecuteScalar(string.Format("SELECT {0} FROM {1} WHERE {3} = {5} AND {4} = '{2}'", attr.Description, s[0], EscapeSqlLiteral(field.GetValue(entity)), PromptArr[0], PromptArr[1], SAPPaymentReceiptStatusID));
                    }
                }
                else if (attr.GroupName == "rt_SAPPaymentMethodType" || attr.GroupName == "rt_RelevantThirdPartyFinancialAssetType")
                {
                    retValue = db.ExecuteScalar(string.Format("SELECT {0} FROM {1} WHERE RowKey = '{2}'", attr.Description, attr.GroupName, EscapeSqlLiteral(field.GetValue(entity))));
                }
                else if (attr.GroupName == "rt_CaseRejectionReason")
                {
                    retValue = db.ExecuteScalar(string.Format("SELECT {0} FROM {1} WHERE RowKey = '{2}'", attr.Description, attr.GroupName, rowKey));
                }
                else
                {
                    retValue = db.ExecuteScalar(string.Format("SELECT {0} FROM {1} WHERE RowKey = '{2}'", attr.Description, attr.GroupName, EscapeSqlLiteral(field.GetValue(entity))));
                }

                return retValue;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Doubles single quotes so that a value fits inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private string TryGetValueFromStaticList(string tableName, string value)
        {
            return string.Empty;
        }

        /// <summary>
        /// Uses its own DataAccess, disposed by the using block, to read the DocUrl of one document
        /// of an entity. A null documentID is treated as empty, and quotes in it are doubled.
        /// </summary>
        public string GetAzureStoregePath(string documentID, int entitydbID)
        {
            using (DataAccess dataBases = new DataAccess())
            {
                return NetHozlapCommon.Shared.Helper.nzStr(dataBases.ExecuteScalar(string.Format("SELECT DocUrl FROM EntityDocs WHERE EntityDbID ={0} AND DocumentID='{1}'", entitydbID, (documentID ?? string.Empty).Replace("'", "''"))));
            }
        }

        /// <summary>
        /// Setting db to null makes repeated calls harmless. After disposal, any method that
        /// queries through db will fail.
        /// </summary>
        public void Dispose()
        {
            if (db != null)
            {
                db.Dispose();
            }
            db = null;
        }
    }
}
