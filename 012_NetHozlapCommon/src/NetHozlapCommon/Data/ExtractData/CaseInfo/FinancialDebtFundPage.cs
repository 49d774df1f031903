/*
 * Builds an HTML fragment listing the financial-debt-fund entities stored for a case. It queries
 * EntityDB rows matching the case number, the license and five entity type names, deserializes
 * each row's JSON into its recorded type, and renders each property bag as a right-to-left table.
 * If UnitedCase returns a united case number, a heading and the same tables for that case follow
 * the main case's tables. Every query writes its row count to the static
 * CaseInfoIndex.counterStatus, so a united case's count overwrites the main case's.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.Events.Entity;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class FinancialDebtFundPage
    {
        #region FinancialDebtFund

        /// <summary>
        /// C# evaluates the left operand first, so the main case is queried and rendered before the
        /// united case section; with no rows and no united case the result is an empty string.
        /// </summary>
        public string GetFinancialDebtFundPage(string hozlapCaseNum, string licId)
        {
            return CreateHtmlByCaseNumber(hozlapCaseNum, licId) + CreateHtmlUnitedCase(hozlapCaseNum, licId);
        }

        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            // The "','" separators let the query wrap this string in IN(' and ') to form a quoted
            // five-item list, e.g. IN('...FinancialDebtFund','...General').
            string entityTypeName = "NetHozlapCommon.Model.Events.Entity.FinancialDebtFund" + "','"
                                    + "NetHozlapCommon.Model.Events.Entity.FinancialDebtFundDetailsCheckCase" + "','"
                                    + "NetHozlapCommon.Model.Events.Entity.FinancialDebtFundDetailsTollRoad" + "','"
                                    + "NetHozlapCommon.Model.Events.Entity.FinancialDebtFundDetailsFixedAmount" + "','"
                                    + "NetHozlapCommon.Model.Events.Entity.FinancialDebtFundDetailsGeneral";

            return GetHtmlString(hozlapCaseNum, entityTypeName, licId);
        }
        #endregion

        #region CreateHtml
        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId)
        {
            string result = string.Empty;
            string unitedCaseNumber = new UnitedCase().GetUnitedCase(hozlapCaseNum, licId);

            // A null or empty number means there is no united case, and an empty string is
            // returned.
            if (!string.IsNullOrEmpty(unitedCaseNumber))
            {
                result = string.Format("<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {0}</h2></div>", unitedCaseNumber);
                // Calls CreateHtmlByCaseNumber rather than CreateHtmlUnitedCase, so a united case
                // of the united case is not followed.
                result += CreateHtmlByCaseNumber(unitedCaseNumber, licId);
            }

            return result;
        }

        private string GetHtmlString(string hozlapCaseNum, string entityName, string licId)
        {
            StringBuilder resultHtmlString = new StringBuilder();
            List<PreviewGetDictionary.EntityDB> entityDBs = GetAllEntityByCaseID(hozlapCaseNum, entityName, licId);
            PreviewGetDictionary dic = new PreviewGetDictionary();

            foreach (PreviewGetDictionary.EntityDB entiyDB in entityDBs)
            {
                // With throwOnError set to true, Type.GetType throws when the stored type name
                // cannot be resolved, which stops the whole page from being built.
                object entity = Shared.Helper.DesrializeJson(entiyDB.Entity, Type.GetType(entiyDB.EntityType, true));

                List<KeyValuePair<string, string>> propertyList = dic.GetPropertyBag(entity, false, false, false, false);

                resultHtmlString.Append(@"<div dir=""rtl"" style=""width:98%;font-family:Arial;font-size:1em"">");
                resultHtmlString.Append(@"<table style=""border-bottom:2px solid gray;width:100%"">");

                IEnumerable<string> s = from m in propertyList
                                        select string.Format(@"<tr style=""background-color:#FBF9EC;vertical-align:top""><td style=""width:27%""><b>{0}</b></td><td style=""padding-right:15px"">{1}</td><tr>",
                                            m.Key,
                                            System.Net.WebUtility.HtmlEncode(m.Value));

                resultHtmlString.Append(string.Concat(s));

                resultHtmlString.Append("</table>");
                resultHtmlString.Append("</div>");
            }

            dic.Dispose();

            return resultHtmlString.ToString();
        }
        #endregion

        #region Database

        private List<PreviewGetDictionary.EntityDB> GetAllEntityByCaseID(string hozlapCaseNum, string entityTypeName, string licId)
        {
            using (DataAccess con = new DataAccess())
            {
                PreviewGetDictionary pgd = new PreviewGetDictionary();
                List<PreviewGetDictionary.EntityDB> entityDB = new List<PreviewGetDictionary.EntityDB>();

                // Case number and license go through EscapeSqlValue to stay inside their literals;
                // entityTypeName is inserted as built, because its embedded quotes form the list.
                SqlDataReader sqlReader = con.ExecuteReader("SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl \r\n" +
                                            "FROM EntityDB \r\n" +
                                            "WHERE CaseNumber = '" + EscapeSqlValue(hozlapCaseNum) + "'" +
                                            "AND EntityType IN('" + entityTypeName + "') " +
                                            "AND LicenseNumber IN('" + EscapeSqlValue(licId) + "')", 0);
                while (sqlReader.Read())
                {
                    entityDB.Add(pgd.ReaderToEntityObject(sqlReader, false));
                }

                // Static and shared, this field holds only the count from the most recent query.
                CaseInfoIndex.counterStatus = entityDB.Count();
            
                sqlReader.Dispose();
                sqlReader = null;
                pgd.Dispose();

                return entityDB;
            }
        }

        /// <summary>
        /// Doubles each single quote, e.g. O'Neil becomes O''Neil; null stays null, which string
        /// concatenation treats as empty.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
