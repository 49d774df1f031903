/*
 * Turns a case's AccountActivityPageForLawyer entities into credit rows, keeping only those with a
 * positive DebtFundCredit. AppendCreditPage fills the instance list accounts newest first,
 * CalculationBalance then adds a running balance, and GetHtmlStringByObject renders the list as a
 * table. GetCreditModelsWebApi returns that same list instead of HTML. Because accounts is
 * instance state, CreateHtmlUnitedCase resets it before looking up a united case, and an instance
 * reused without a reset keeps adding to earlier rows. GetCreditModel reads the same entities on
 * its own and only summarises them.
 */
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class CreditPage
    {
        /// <summary>
        /// Read by CalculationBalance and GetHtmlStringByObject. Apart from its initializer, only
        /// CreateHtmlUnitedCase replaces it, so otherwise each call on one instance adds to it.
        /// </summary>
        private List<AccountPage.AccountPageLawyer> accounts = new List<AccountPage.AccountPageLawyer>();
        /// <summary>
        /// Summary for reporting, taken over the credits above zero: the latest one by ActivityDate
        /// and the sum of all. For example, a credit of 100 followed by a later credit of 40 gives
        /// DebtFundCreditLast 40 and DebtFundCreditSum 140. With no positive credit, the model
        /// keeps its defaults: DateTime.MinValue and zeros.
        /// </summary>
        public ReportingCase.ReportingCreditModel GetCreditModel(string hozlapCaseNum, string licId)
        {
            var entitties = GetAllEntityByCaseID(hozlapCaseNum, "NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer", licId);
            var entityLstFinal = new List<AccountActivityPageForLawyer>();
            foreach (PreviewGetDictionary.EntityDB item in entitties)
            {
                // Type.GetType with true throws when the stored type name cannot be resolved, and
                // the cast throws if the object is not this type; either one ends the call.
                var objE = Helper.DesrializeJson(item.Entity, Type.GetType(item.EntityType, true));
                if (((AccountActivityPageForLawyer)objE).DebtFundCredit > 0)
                    entityLstFinal.Add((AccountActivityPageForLawyer)objE);
            }
            if (entityLstFinal.Count > 0)
            {
                // When two entries share the latest date, the one listed first wins, since
                // OrderByDescending is a stable sort.
                var lastItem = entityLstFinal.OrderByDescending(m => m.ActivityDate).First();
                var res = new ReportingCase.ReportingCreditModel()
                {
                    ActivityDate = lastItem.ActivityDate,
                    DebtFundCreditLast = lastItem.DebtFundCredit,
                    DebtFundCreditSum = entityLstFinal.Sum(m => m.DebtFundCredit)
                };
                return res;
            }
            else
                return new ReportingCase.ReportingCreditModel();
        }
        public string GetCreditPage(string hozlapCaseNum, string licId)
        {
            string html = string.Empty + CreateHtmlByCaseNumber(hozlapCaseNum, licId);
            
            return html + CreateHtmlUnitedCase(hozlapCaseNum,licId);
        }
        private string CreateHtmlByCaseNumber(string hozlapCaseNum, string licId)
        {
            // Order matters: the balance pass needs the rows appended first, and rendering reads
            // the balances that pass sets.
            AppendCreditPage(hozlapCaseNum, licId);
            CalculationBalance();
            return GetHtmlStringByObject();
        }
        private string CreateHtmlUnitedCase(string hozlapCaseNum, string licId) {
            string html = string.Empty;
            // Reset because CreateHtmlByCaseNumber has already filled the list with the main case.
            // Without the reset, the united case table would repeat those rows and mix their
            // balances into its own.
            accounts = new List<AccountPage.AccountPageLawyer>();
            string unitedCaseNum = new UnitedCase().GetUnitedCase(hozlapCaseNum, licId);
            if (!string.IsNullOrEmpty(unitedCaseNum))
            {
                html = $"<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {unitedCaseNum}</h2></div>";
                html +=  CreateHtmlByCaseNumber(unitedCaseNum, licId);
            }
            return html;
        }
        /// <summary>
        /// Returns the list itself after balancing; on a new instance it holds just this case's
        /// rows, newest first.
        /// </summary>
        public List<AccountPage.AccountPageLawyer> GetCreditModelsWebApi(string hozlapCaseNum, string licId)
        {
            AppendCreditPage(hozlapCaseNum, licId);
            CalculationBalance();
            return accounts;
        }
        private void AppendCreditPage(string hozlapCaseNum, string licId)
        {
            var entitties = GetAllEntityByCaseID(hozlapCaseNum, "NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer", licId);
            var entityLstFinal = new List<AccountActivityPageForLawyer>();
            foreach (PreviewGetDictionary.EntityDB item in entitties)
            {
                var objE = Helper.DesrializeJson(item.Entity, Type.GetType(item.EntityType, true));
                if (((AccountActivityPageForLawyer)objE).DebtFundCredit > 0)
                    entityLstFinal.Add((AccountActivityPageForLawyer)objE);

            }
            // IDs run 0, 1, 2 and so on in ActivityDate descending order, so ID 0 is the latest
            // entry; CalculationBalance depends on this.
            int ID = 0;
            foreach (var item in entityLstFinal.OrderByDescending(m => m.ActivityDate))
            {
                StringBuilder reason = new StringBuilder();
                // The reason text joins the entry type and component type lookups with no
                // separator. After a line break it adds the ReasonId text, or the last-change
                // reason text only when ReasonId is 0. When both codes are 0, nothing is added
                // after the two lookups.
                reason.Append(@NetHozlapCommon.Data.SysTable.FinancialRegistrationDebtEntryType.financialRegistrationDebtEntryType.FirstOrDefault(m => m.Key == item.DebtEntryTypeId).Value);
                reason.Append(@NetHozlapCommon.Data.SysTable.FinancialDebtComponentType.financialDebtComponentType.FirstOrDefault(m => m.Key == item.DebtComponentTypeId).Value);
                if (item.ReasonId != default(int))
                {
                    reason.Append("<br/>");
                    reason.Append(@NetHozlapCommon.Data.SysTable.DebtFundChangeReason.debtFundChangeReason.FirstOrDefault(m => m.Key == item.ReasonId).Value);
                }
                else if (item.LastChangeReasonID != default(int))
                {
                    reason.Append("<br/>");
                    reason.Append(@NetHozlapCommon.Data.SysTable.FinancialDebtFundLastChangeResonType.financialDebtFundLastChangeResonType.FirstOrDefault(m => m.Key == item.LastChangeReasonID).Value);
                }
                // When its id is nonzero, the transaction type text is appended to the fund type
                // text after a comma.
                var DebtEntryType = @NetHozlapCommon.Data.SysTable.FinancialDebtFundType.financialDebtFundType.FirstOrDefault(m => m.Key == item.DebtFundTypeId).Value;
                if (item.TransactionTypeId != default(int))
                {
                    DebtEntryType += ", " + @NetHozlapCommon.Data.SysTable.FinancialRegistrationTransactionType.financialRegistrationTransactionType.FirstOrDefault(m => m.Key == item.TransactionTypeId).Value;
                }

                accounts.Add(new AccountPage.AccountPageLawyer()
                {
                    ID = ID++,
                    ActivityDate = item.ActivityDate.ToString("dd/MM/yyyy"),
                    ValueDate = item.ValueDate.ToString("dd/MM/yyyy"),
                    DebtFundCredit = item.DebtFundCredit,
                    DebtFundDebt = item.DebtFundDebt,
                    SourceCaseSequenceNum = item.SourceCaseSequenceNum,
                    OrdinalNumber = item.OrdinalNumber,
                    Reason = reason.ToString(),
                    IsNew = true,
                    DebtEntryType = DebtEntryType
                });
            }


        }
        /// <summary>
        /// חישוב מאזן
        /// </summary>
        private void CalculationBalance()
        {
            // Walks from the highest ID, which is the oldest entry, down to ID 0, adding each
            // credit to a running sum. With credits of 100 at ID 0, 50 at ID 1 and 20 at ID 2, the
            // balances become 20, 70 and 170 at IDs 2, 1 and 0.
            double balance = 0.0;
            foreach (var item in accounts.OrderByDescending(m => m.ID))
            {
                item.CalculationBalance = balance + item.DebtFundCredit;
                balance = item.CalculationBalance;
            }


        }
        private List<PreviewGetDictionary.EntityDB> GetAllEntityByCaseID(string hozlapCaseNum, string entityName, string licId)
        {
            using (DataAccess da = new DataAccess())
            {
                var entities = new List<PreviewGetDictionary.EntityDB>();
                // Case and license numbers have single quotes doubled so they stay inside their
                // SQL literals. Rows come back in no stated order, so callers sort them by
                // ActivityDate.
                var reader = da.ExecuteReader(@"SELECT dbID,EntityType,Entity,EventRowID,ProcessID,DocUrl 
                                            FROM EntityDB 
                                            WHERE CaseNumber = '" + (hozlapCaseNum ?? "").Replace("'", "''") + "' AND EntityType IN('" + entityName + "') AND LicenseNumber IN('" + (licId ?? "").Replace("'", "''") + "')");
                PreviewGetDictionary dict = new PreviewGetDictionary();
                while (reader.Read())
                {
                    entities.Add(dict.ReaderToEntityObject(reader));
                }
                // Publishes the row count through the shared static counterStatus, counted before
                // any filtering on DebtFundCredit.
                CaseInfoIndex.counterStatus = entities.Count();
                reader.Dispose();
                reader = null;
                dict.Dispose();
                return entities;
            }
        }
        /// <summary>
        /// הפיכת רשימת האוביקטים הטלקט למחרוזת
        /// </summary>
        /// <returns></returns>
        private string GetHtmlStringByObject()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em\"><table style=\"border-collapse:collapse;border:1px solid black;margin-bottom:10px;width:100%\">");
            sb.Append(GetStringHeaderForTable());
            // Every row AppendCreditPage adds has IsNew set, so this filter passes them all; the
            // cells follow the header's eight columns in order.
            foreach (var item in accounts.Where(m => m.IsNew).ToList())
            {

                sb.Append($"<tr style=\"border:1px solid;padding-bottom:5px;vertical-align: top;border:1px solid gray\"><td>" + item.ActivityDate + "</td>");
                sb.Append($"<td style=\"border:1px solid gray\">" + item.ValueDate + "</td>");
                // A zero credit, or a zero OrdinalNumber below, renders an empty cell instead of
                // 0.00 or 0. Amounts use a thousands separator and two decimals, so 1234.5 shows
                // as 1,234.50.
                sb.AppendFormat(item.DebtFundCredit == default(float) ? @"<td style=""border:1px solid gray""></td>" : @"<td dir=""ltr"" style=""text-align:right;border:1px solid;"">" + String.Format("{0:#,0.00}", item.DebtFundCredit) + "</td>");
                sb.AppendFormat(@"<td dir=""ltr"" style=""text-align:right;border:1px solid;"">" + String.Format("{0:#,0.00}", item.CalculationBalance) + "</td>");
                sb.AppendFormat(@"<td style=""border:1px solid gray"">" + item.SourceCaseSequenceNum + "</td>");
                sb.AppendFormat(item.OrdinalNumber == default(int) ? @"<td style=""border:1px solid gray""></td>" : @"<td style=""border:1px solid gray"">" + item.OrdinalNumber + "</td>");
                String reason = item.Reason;
                sb.AppendFormat(@"<td style=""padding-left:20px;border:1px solid;"">" + reason + "</td>");
                sb.AppendFormat(@"<td style=""padding-left:20px;border:1px solid;"">" + item.DebtEntryType + "</td></tr>");
            }
            sb.Append("</table></div>");
            return sb.ToString();
        }
        private string GetStringHeaderForTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr style=\"border:1px solid gray;padding-bottom:5px;background-color:#07c;color:white;vertical-align: top\">");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray\">תאריך</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:100px;border:1px solid gray\">תאריך ערך</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:70px;border:1px solid gray\">זכות</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:70px;border:1px solid gray\">מאזן</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:50px;border:1px solid gray\"> הליך</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:50px;border:1px solid gray\"> חייב</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:200px;border:1px solid gray\">הערות</th>");
            sb.Append("<th style=\"text-align:right;padding-bottom:5px;width:200px;border:1px solid gray\">סוג תנועה</th>");
            sb.Append("</tr>");

            return sb.ToString();
        }
    }
}
