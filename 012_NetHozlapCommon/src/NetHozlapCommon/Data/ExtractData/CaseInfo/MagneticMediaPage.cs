/*
 * Renders the seizure-item entities stored for one case and license as a series of two-column HTML
 * tables, one per entity. GetAllEntityByCaseID loads the EntityDB rows and records their count in
 * CaseInfoIndex.counterStatus; GetHtmlString then deserializes each row, turns it into a key/value
 * property bag and drops empty-looking values. The bag is held in the propertyBag field, which
 * GetHtmlStringByDictionary reads, so it must be set for an entity before that method runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.Events;
using NetHozlapCommon.Model.Events.Entity;
using System.Data.SqlClient;


namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class MagneticMediaPage
    {
        /// <summary>
        /// Overwritten for every entity in GetHtmlString and read only by
        /// GetHtmlStringByDictionary.
        /// </summary>
        private List<KeyValuePair<string, string>> propertyBag;

        /// <summary>
        /// Already quoted and comma-separated so it can be inserted directly into the SQL IN list
        /// without escaping.
        /// </summary>
        private string FilterEntityType = "'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingThirdPartySeizureInterfaceItem'," +
                                          "'NetHozlapCommon.Model.Events.Entity.ExecutionProceedingCarSeizureItem'";

        #region Public Function

        public string GetMagneticMediaPage(string hozlapCaseNum, string licId)
        {
            return GetHtmlString(hozlapCaseNum, licId);
        }

        #endregion

        #region Private Function

        private string GetHtmlString(string hozlapCaseNum, string licId)
        {
            string strHtml = string.Empty;
            List<PreviewGetDictionary.EntityDB> entityAll = GetAllEntityByCaseID(hozlapCaseNum, licId);

            PreviewGetDictionary pdic = new PreviewGetDictionary();
            foreach (var entityDb in entityAll)
            {
                object entity = Helper.DesrializeJson(entityDb.Entity, Type.GetType(entityDb.EntityType, true));

                propertyBag = pdic.GetPropertyBag(entity, false, false, false, false);
                // Removals are gathered first because removing from propertyBag while enumerating
                // it would throw.
                List<KeyValuePair<string, string>> removeKv = new List<KeyValuePair<string, string>>();
                foreach (KeyValuePair<string, string> kv in propertyBag)
                {
                    // Treats null, empty, "0" and "01/01/0001" as having no data, so zero counts
                    // and default dates disappear from the output.
                    if (kv.Value == null || kv.Value == "01/01/0001" || kv.Value == "0" || kv.Value == "")
                    {
                        removeKv.Add(kv);
                    }
                }
                foreach (KeyValuePair<string, string> kv in removeKv)
                {
                    // List.Remove drops the first pair equal by key and value, once for each
                    // collected pair.
                    propertyBag.Remove(kv);
                }

                //Create HtmlString
                strHtml += GetHtmlStringByDictionary();
            }
            pdic.Dispose();

            return strHtml;
        }

        private List<PreviewGetDictionary.EntityDB> GetAllEntityByCaseID(string hozlapCaseNum, string licId)
        {
            using (DataAccess da = new DataAccess())
            {
                List<PreviewGetDictionary.EntityDB> entityAll = new List<PreviewGetDictionary.EntityDB>();

                PreviewGetDictionary pdic = new PreviewGetDictionary();
                IDataReader readerEntity1 = da.ExecuteReader(String.Format("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB " +
                    "WHERE CaseNumber = '{0}' ANd EntityType IN({1}) AND LicenseNumber IN('{2}')", EscapeSqlValue(hozlapCaseNum), FilterEntityType, EscapeSqlValue(licId)));
                while (readerEntity1.Read())
                {
                    entityAll.Add(pdic.ReaderToEntityObject(readerEntity1));
                }

                CaseInfoIndex.counterStatus = entityAll.Count();

                readerEntity1.Dispose();
                readerEntity1 = null;

                pdic.Dispose();

                return entityAll;
            }
        }

        private string GetHtmlStringByDictionary()
        {
            StringBuilder sbHtmlPage = new StringBuilder();

            sbHtmlPage.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;padding-bottom:1%\">");
            sbHtmlPage.Append("<table style=\"border-bottom:2px solid gray;width:100%;\">");

            // Keys are written as bold labels as given, while values are HTML-encoded.
            var bagKeyValue = propertyBag.Select(m => String.Format("<tr style=\"background-color:#EFFBFB\">" +
                                                                      "<td style=\"width:27%;vertical-align: top\"><b>{0}</b></td>" +
                                                                      "<td style=\"padding-right:15px;vertical-align: top\">{1}</td><tr>", m.Key, System.Net.WebUtility.HtmlEncode(m.Value)));

            sbHtmlPage.Append(string.Join("", bagKeyValue));
            sbHtmlPage.Append("</table>");

            sbHtmlPage.Append("</div>");

            return sbHtmlPage.ToString();
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted literal; null passes through
        /// and formats as an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #endregion
    }
}
