using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    /// <summary>
    /// The information order itself (entity InformationOrder) for the accordion of ExtraInfoLimitationPage.
    /// </summary>
    public class InformationOrderPage
    {
        /// <summary>
        /// Key: the order's HTML (empty when the order is not stored); Value: its creation date and its status text.
        /// legalEntityNumber gets the debtor's identity number from the order.
        /// </summary>
        public KeyValuePair<string, KeyValuePair<string, string>> ExtractInformation(string hozlapCaseNum, string licId, string orderId, ref string legalEntityNumber)
        {
            var entities = new List<PreviewGetDictionary.EntityDB>();
            using (var preview = new PreviewGetDictionary())
            {
                var command = new SqlCommand("SELECT TOP 1 dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl FROM EntityDB WHERE CaseNumber = @case"
                    + " AND EntityType = @type AND LicenseNumber = @lic AND OrderID = @order ORDER BY dbID DESC");
                command.Parameters.AddWithValue("@case", hozlapCaseNum ?? "");
                command.Parameters.AddWithValue("@type", typeof(InformationOrder).ToString());
                command.Parameters.AddWithValue("@lic", licId ?? "");
                command.Parameters.AddWithValue("@order", orderId ?? "");
                using (DataAccess da = new DataAccess())
                using (var reader = da.ExecuteReader(command))
                {
                    while (reader.Read())
                        entities.Add(preview.ReaderToEntityObject(reader));
                }
                if (entities.Count == 0)
                    return new KeyValuePair<string, KeyValuePair<string, string>>(string.Empty, new KeyValuePair<string, string>());

                var order = (InformationOrder)Helper.DesrializeJson(entities[0].Entity, typeof(InformationOrder));
                legalEntityNumber = order.AuthenticationNumber;
                string status = InfoOrderStatusType.infoOrderStatusType.FirstOrDefault(m => m.Key == order.InfoOrderStatusId).Value;
                return new KeyValuePair<string, KeyValuePair<string, string>>(preview.CreateHtmlString(entities, true),
                    new KeyValuePair<string, string>(order.UpdateDate.ToString("dd/MM/yyyy"), WebUtility.HtmlEncode(status ?? string.Empty)));
            }
        }
    }
}
