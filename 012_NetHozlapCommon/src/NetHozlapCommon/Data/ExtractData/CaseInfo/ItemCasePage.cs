/*
 * Lists licences with more than 400 open cases and returns them as one delimited string.
 * GetItemCases counts the distinct open case and licence pairs in ItemsCase and computes a charge
 * for each licence. CreateJsonStr then joins each licence's fields with "!@!" and joins the
 * licences with "!$!".
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.SysTable;
using System.Data.SqlClient;
using NetHozlapCommon.Model.WebApi;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class ItemCasePage
    {
       
        public string GetAllLicenceIfMore400Cases()
        {
            var models = this.GetItemCases();
            return this.CreateJsonStr(models);
        }

        private List<WebApiCoutCases> GetItemCases()
        {
            using (DataAccess da = new DataAccess())
            {
                List<WebApiCoutCases> listAPi = new List<WebApiCoutCases>();
                // Only cases without a CaseCloseDate are counted, each case number once per
                // licence. The charge is 0.14 per case above 400; e.g. 450 cases give (450 - 400)
                // * 0.14 = 7.
                var reader = da.ExecuteReader(@"SELECT LicenseNumber, COUNT(*) AS caseCount ,(COUNT(*)-400)*0.14 AS totalPay
                                        FROM (SELECT DISTINCT CaseNumber,LicenseNumber FROM ItemsCase WHERE CaseCloseDate IS NULL) aaa
                                        GROUP BY LicenseNumber HAVING COUNT(*)>400
                                        ");
                while (reader.Read())
                {
                    listAPi.Add(new WebApiCoutCases() {
                        CaseCount = Helper.nzInt(reader["caseCount"]),
                        LicenseNumber = Helper.nzStr(reader["LicenseNumber"]),
                        TotalPay = Helper.nzDbl(reader["totalPay"])
                    });
                }
                return listAPi;
            }
        }

        private string CreateJsonStr(List<WebApiCoutCases> models)
        {
            var listStr = new List<string>();
            foreach (var item in models)
            {
                var sb = new StringBuilder();
                sb.Append(item.LicenseNumber).Append("!@!");
                sb.Append(item.CaseCount).Append("!@!");
                sb.Append(item.TotalPay);
                listStr.Add(sb.ToString());
            }
            // An empty list yields an empty string. One licence with 450 cases gives, for example,
            // L1!@!450!@!7.
            return string.Join("!$!", listStr.ToArray());
        }
    }
}
