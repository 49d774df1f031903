/*
 * Builds an HTML table of information-order replies for one case, license and order, and can also
 * render every stored entity of one event row. ExtractInformation reads matching EntityDB rows,
 * deserializes each JSON payload into its model type and files replies and reply addresses into
 * two dictionaries keyed by OrderId. CreateHtmlString then joins the two dictionaries on that key,
 * one table row per order id, under a fixed ten-column header. Both database paths also write the
 * fetched row count to the static CaseInfoIndex.counterStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class InformationOrderReplyPage
    {
        /// <summary>
        /// Appended to the type names below to form the assembly-qualified strings that the switch
        /// in ExtractInformation compares with EntityDB.EntityType, e.g.
        /// "NetHozlapCommon.Model.Events.Entity.InformationOrderReply, NetHozlapCommon.Model".
        /// </summary>
        const string MODEL_ASSEMBLY = ", NetHozlapCommon.Model";

        const string ENTITY_TYPE_INFORMATION_ORDER_REPLY = "NetHozlapCommon.Model.Events.Entity.InformationOrderReply";
        const string ENTITY_TYPE_INFORMATION_ORDER_REPLY_ADDRESS = "NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress";

        public string GetInformationOrderReplyPage(string hozlapCaseNum, string licId, string orderID)
        {
            return CreateExtractInformation(hozlapCaseNum,licId,orderID);
        }

        /// <summary>
        /// Runs the whole pipeline: fill two empty dictionaries from the database, then render
        /// them; no matching rows yields an empty string.
        /// </summary>
        private string CreateExtractInformation(string hozlapCaseNum,string licId,string orderID)
        {
            Dictionary<string, NetHozlapCommon.Model.Events.Entity.InformationOrderReply> reply = new Dictionary<string, Model.Events.Entity.InformationOrderReply>();
            Dictionary<string, NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress> replyAddress = new Dictionary<string, Model.Events.Entity.InformationOrderReplyAddress>();
            // The dictionaries are filled in place; the ref modifiers do not replace them here.
            ExtractInformation(hozlapCaseNum, licId, orderID,ref reply,ref replyAddress);
            return CreateHtmlString(reply,replyAddress);
        }

        /// <summary>
        /// Public so a caller can supply its own dictionaries; entries already present under an
        /// OrderId are kept and later entities with that key are skipped.
        /// </summary>
        public void ExtractInformation(string hozlapCaseNum, string licId, string orderID, ref Dictionary<string, NetHozlapCommon.Model.Events.Entity.InformationOrderReply> reply,
                            ref Dictionary<string, NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress> replyAddress)
        {
            using (DataAccess da = new DataAccess())
            {
                List<PreviewGetDictionary.EntityDB> entityAll = new List<PreviewGetDictionary.EntityDB>();
                // All three filter values go inside quoted literals, so each is passed through
                // EscapeSqlValue first.
                SqlDataReader readerEntity1 = da.ExecuteReader("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl " +
                                                              "FROM EntityDB " +
                                                              "WHERE CaseNumber = '" + EscapeSqlValue(hozlapCaseNum) + "' AND " +
                                                              "EntityType IN('NetHozlapCommon.Model.Events.Entity.InformationOrderReply','NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress') " +
                                                              "AND LicenseNumber ='" + EscapeSqlValue(licId) + "' AND OrderID='" + EscapeSqlValue(orderID) + "'");
                PreviewGetDictionary pdic = new PreviewGetDictionary();
                while (readerEntity1.Read())
                {
                    entityAll.Add(pdic.ReaderToEntityObject(readerEntity1));
                }
                // The helper and reader are released once every row sits in entityAll, so
                // deserialization below works from memory, not from the open reader.
                pdic.Dispose();
                readerEntity1.Dispose();
                readerEntity1 = null;

                // Publishes the number of rows read to shared static state before any row is
                // deserialized.
                CaseInfoIndex.counterStatus = entityAll.Count();

                foreach (var entityDb in entityAll)
                {
                    // Type.GetType with throwOnError true throws when a stored type name cannot be
                    // resolved, which aborts the whole extraction.
                    Object entityObjReply = Helper.DesrializeJson(entityDb.Entity, Type.GetType(entityDb.EntityType, true));
                    // Rows whose EntityType matches neither label are deserialized and then
                    // ignored.
                    switch (entityDb.EntityType)
                    {
                        case ENTITY_TYPE_INFORMATION_ORDER_REPLY + MODEL_ASSEMBLY:
                            // The first entity seen for an OrderId wins, so row order from the
                            // query decides which duplicate is shown.
                            if (!reply.ContainsKey(((NetHozlapCommon.Model.Events.Entity.InformationOrderReply)entityObjReply).OrderId))
                            {
                                reply.Add(((NetHozlapCommon.Model.Events.Entity.InformationOrderReply)entityObjReply).OrderId, (NetHozlapCommon.Model.Events.Entity.InformationOrderReply)entityObjReply);
                            }
                            break;
                        case ENTITY_TYPE_INFORMATION_ORDER_REPLY_ADDRESS + MODEL_ASSEMBLY:
                            if (!replyAddress.ContainsKey(((NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress)entityObjReply).OrderId))
                            {
                                replyAddress.Add(((NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress)entityObjReply).OrderId, (NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress)entityObjReply);
                            }
                            break;
                    }
                }
            }
        }

        private string CreateHtmlString(Dictionary<string, NetHozlapCommon.Model.Events.Entity.InformationOrderReply> reply,
                            Dictionary<string, NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress> replyAddress)
        {
            StringBuilder sbHtmlString = new StringBuilder();
            // With no replies and no addresses no table or header is emitted at all.
            if (replyAddress.Count == 0 && reply.Count == 0)
                return sbHtmlString.ToString();


            List<string> orderID = new List<string>();
            // Rows come from the keys of the larger dictionary, reply winning a tie; e.g. 3 reply
            // keys and 2 address keys produce 3 rows.
            if (reply.Count() >= replyAddress.Count())
                orderID = reply.Select(m => m.Key).ToList().Distinct().ToList();
            else
                orderID = replyAddress.Select(m => m.Key).ToList().Distinct().ToList();


            sbHtmlString.AppendLine("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em\"><table style=\"border-collapse:collapse;border:1px solid gray;width:100%\">");
            sbHtmlString.AppendLine(GetStringHeaderForTable());

            // Keys sort as strings, so order id "10" comes before "9".
            foreach (var item in orderID.OrderBy(m => m).ToList())
            {
                // A blank reply stands in when an order id has no reply, so the three reply cells
                // come from its default property values.
                var informarionOrderReply = new NetHozlapCommon.Model.Events.Entity.InformationOrderReply();
                if (reply.FirstOrDefault(m => m.Key == item).Value != null)
                informarionOrderReply = reply.FirstOrDefault(m => m.Key == item).Value;

                sbHtmlString.AppendLine("<tr style=\"border:1px solid gray;padding-bottom:5px;vertical-align: top;\">");

                // Source and entity-type ids are looked up in the shared tables and the found name
                // is written without HTML encoding.
                sbHtmlString.AppendLine("<td style=\"border:1px solid gray;\">" + InformationSource.informationSource.FirstOrDefault(m => m.Key == informarionOrderReply.InformationSourceId).Value + "</td>");
                sbHtmlString.AppendLine("<td style=\"border:1px solid gray;\">" + InfoEntityType.infoEntityType.FirstOrDefault(m => m.Key == informarionOrderReply.InfoEntityTypeId).Value + "</td>");
                // ExistingData equal to 1 prints the Hebrew "yes", any other value the Hebrew
                // "no".
                sbHtmlString.AppendLine("<td style=\"border:1px solid gray;\">" + (informarionOrderReply.ExistingData == 1 ? "כן" : "לא") + "</td>");

                // Each address cell is empty when there are no addresses at all or none for this
                // order id, otherwise the field is HTML-encoded.
                sbHtmlString.AppendLine(String.Format("<td style=\"border:1px solid gray;\">{0}</td>", HtmlText(replyAddress.Count() != 0 ? replyAddress.FirstOrDefault(m => m.Key == item).Value != null ? replyAddress.FirstOrDefault(m => m.Key == item).Value.Address : "" : "")));
                sbHtmlString.AppendLine(String.Format("<td style=\"border:1px solid gray;\">{0}</td>", HtmlText(replyAddress.Count() != 0 ? replyAddress.FirstOrDefault(m => m.Key == item).Value != null ? replyAddress.FirstOrDefault(m => m.Key == item).Value.City : "" : "")));
                // The cast to object gives both conditional branches one type, since the other
                // branch is the empty string.
                sbHtmlString.AppendLine(String.Format("<td style=\"border:1px solid gray;\">{0}</td>", HtmlText(replyAddress.Count() != 0 ? replyAddress.FirstOrDefault(m => m.Key == item).Value != null ? (object)replyAddress.FirstOrDefault(m => m.Key == item).Value.ZipCode : "" : "")));

                // A blank address stands in when none exists, so the address-type lookup below
                // still has an id to match.
                var informarionOrderReplyAddress = new NetHozlapCommon.Model.Events.Entity.InformationOrderReplyAddress();
                if (replyAddress.FirstOrDefault(m => m.Key == item).Value != null)
                informarionOrderReplyAddress = replyAddress.FirstOrDefault(m => m.Key == item).Value;

                // Unlike the neighbouring cells, the address-type name is written as found,
                // without HtmlText.
                sbHtmlString.AppendLine(String.Format("<td style=\"border:1px solid gray;\">{0}</td>", AddressType.addressType.FirstOrDefault(m => m.Key == informarionOrderReplyAddress.AddressTypeId).Value));
                sbHtmlString.AppendLine(String.Format("<td style=\"border:1px solid gray;\">{0}</td>", HtmlText(replyAddress.Count() != 0 ? replyAddress.FirstOrDefault(m => m.Key == item).Value != null ? (object)replyAddress.FirstOrDefault(m => m.Key == item).Value.PhoneNumber : "" : "")));
                sbHtmlString.AppendLine(String.Format("<td style=\"border:1px solid gray;\">{0}</td>", HtmlText(replyAddress.Count() != 0 ? replyAddress.FirstOrDefault(m => m.Key == item).Value != null ? replyAddress.FirstOrDefault(m => m.Key == item).Value.Notes : "" : "")));
                sbHtmlString.AppendLine(String.Format("<td style=\"border:1px solid gray;\">{0}</td>", HtmlText(replyAddress.Count() != 0 ? replyAddress.FirstOrDefault(m => m.Key == item).Value != null ? replyAddress.FirstOrDefault(m => m.Key == item).Value.AdditionalData : "" : "")));

                sbHtmlString.Append("</tr>");
            }
            sbHtmlString.AppendLine("</table></div></br>");
            return sbHtmlString.ToString();
        }


        /// <summary>
        /// The ten header cells must stay in the same order as the ten cells CreateHtmlString
        /// appends per row.
        /// </summary>
        private string GetStringHeaderForTable()
        {
            StringBuilder sbHtmlString = new StringBuilder();

            sbHtmlString.Append("<tr style=\"border:1px solid gray;padding-bottom:5px;background-color:#07c;color:white;vertical-align: top;\">");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">סוג מקור מידע</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">סוג ישות מידע</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">קיים מידע</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">כתובת</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">יישוב</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">מיקוד</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">סוג כתובת</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">טלפון</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">הערות</th>");
            sbHtmlString.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray;\">מידע נוסף</th>");
            sbHtmlString.Append("</tr>");

            return sbHtmlString.ToString();

        }

        /// <summary>
        /// Loads every entity of any type for one event row and hands rendering to
        /// PreviewGetDictionary.CreateHtmlString with its flag set to false.
        /// </summary>
        public string GetReplyInformation(string licId,string caseNumber, int eventRowId)
        {
            using (DataAccess da = new DataAccess())
            {
                List<PreviewGetDictionary.EntityDB> entityAll = new List<PreviewGetDictionary.EntityDB>();
                // eventRowId is an int and is written unquoted; the two strings are escaped and
                // quoted.
                SqlDataReader readerEntity1 = da.ExecuteReader(String.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl " +
                                                              "FROM EntityDB WHERE CaseNumber = '{0}' AND LicenseNumber ='{1}' AND EventRowID={2}", EscapeSqlValue(caseNumber), EscapeSqlValue(licId), eventRowId));
                PreviewGetDictionary pdic = new PreviewGetDictionary();
                while (readerEntity1.Read())
                {
                    entityAll.Add(pdic.ReaderToEntityObject(readerEntity1));
                }
                readerEntity1.Dispose();
                readerEntity1 = null;

                StringBuilder sbHtml = new StringBuilder();
                // The helper is disposed only after it has rendered, because rendering uses it.
                sbHtml.AppendLine(pdic.CreateHtmlString(entityAll,false));
                pdic.Dispose();
                return sbHtml.ToString();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara; null is returned unchanged and concatenates as an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string before encoding, so missing values
        /// render as empty cells.
        /// </summary>
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

    }
}
