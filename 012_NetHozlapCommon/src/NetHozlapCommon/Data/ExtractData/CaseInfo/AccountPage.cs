using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    /// <summary>
    /// Tab 1: the account page of a case (every debt and credit entry of AccountActivityPageForLawyer) with a
    /// running balance, oldest first; the merged case follows as in CreditPage.
    /// </summary>
    public class AccountPage
    {
        public class AccountPageLawyer
        {
            public int ID;
            public string ActivityDate, ValueDate, SourceCaseSequenceNum, Reason, DebtEntryType;
            public double DebtFundCredit, DebtFundDebt, CalculationBalance;
            public int OrdinalNumber;
            public bool IsNew;
        }

        public string GetAccountPage(string hozlapCaseNum, string licId)
        {
            string html = GetHtml(GetAccounts(hozlapCaseNum, licId));
            string unitedCaseNum = new UnitedCase().GetUnitedCase(hozlapCaseNum, licId);
            if (!string.IsNullOrEmpty(unitedCaseNum))
            {
                html += $"<div style=\"width: 98%;float:right;margin-right:2%;font-family: Arial;margin-top:3%\"><h2 style=\"text-align:right;color: cornflowerblue;\">תיק איחוד {unitedCaseNum}</h2></div>";
                html += GetHtml(GetAccounts(unitedCaseNum, licId));
            }
            return html;
        }

        public List<AccountPageLawyer> GetAccounts(string hozlapCaseNum, string licId)
        {
            var items = LocalRepository.GetEntityList<AccountActivityPageForLawyer>(licId, hozlapCaseNum);
            CaseInfoIndex.counterStatus = items.Count;

            var accounts = new List<AccountPageLawyer>();
            double balance = 0.0;
            int id = 0;
            foreach (var item in items.OrderBy(m => m.ActivityDate))
            {
                string reason = SysTable.FinancialRegistrationDebtEntryType.financialRegistrationDebtEntryType.FirstOrDefault(m => m.Key == item.DebtEntryTypeId).Value
                    + SysTable.FinancialDebtComponentType.financialDebtComponentType.FirstOrDefault(m => m.Key == item.DebtComponentTypeId).Value;
                if (item.ReasonId != default(int))
                    reason += "<br/>" + SysTable.DebtFundChangeReason.debtFundChangeReason.FirstOrDefault(m => m.Key == item.ReasonId).Value;
                else if (item.LastChangeReasonID != default(int))
                    reason += "<br/>" + SysTable.FinancialDebtFundLastChangeResonType.financialDebtFundLastChangeResonType.FirstOrDefault(m => m.Key == item.LastChangeReasonID).Value;
                string debtEntryType = SysTable.FinancialDebtFundType.financialDebtFundType.FirstOrDefault(m => m.Key == item.DebtFundTypeId).Value;
                if (item.TransactionTypeId != default(int))
                    debtEntryType += ", " + SysTable.FinancialRegistrationTransactionType.financialRegistrationTransactionType.FirstOrDefault(m => m.Key == item.TransactionTypeId).Value;

                balance += item.DebtFundDebt - item.DebtFundCredit;
                accounts.Add(new AccountPageLawyer
                {
                    ID = id++,
                    ActivityDate = item.ActivityDate.ToString("dd/MM/yyyy"),
                    ValueDate = item.ValueDate.ToString("dd/MM/yyyy"),
                    DebtFundCredit = item.DebtFundCredit,
                    DebtFundDebt = item.DebtFundDebt,
                    CalculationBalance = balance,
                    SourceCaseSequenceNum = item.SourceCaseSequenceNum,
                    OrdinalNumber = item.OrdinalNumber,
                    Reason = reason,
                    IsNew = true,
                    DebtEntryType = debtEntryType
                });
            }
            return accounts;
        }

        private static string Amount(double value)
        {
            return value == default(float) ? "<td style=\"border:1px solid gray\"></td>"
                : "<td dir=\"ltr\" style=\"text-align:right;border:1px solid;\">" + String.Format("{0:#,0.00}", value) + "</td>";
        }

        private string GetHtml(List<AccountPageLawyer> accounts)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em\"><table style=\"border-collapse:collapse;border:1px solid black;margin-bottom:10px;width:100%\">");
            sb.Append("<tr style=\"border:1px solid gray;padding-bottom:5px;background-color:#07c;color:white;vertical-align: top\">");
            foreach (string th in new[] { "תאריך", "תאריך ערך", "חובה", "זכות", "יתרה", " הליך", " חייב", "הערות", "סוג תנועה" })
                sb.Append("<th style=\"text-align:right;padding-bottom:5px;border:1px solid gray\">" + th + "</th>");
            sb.Append("</tr>");
            foreach (var item in accounts.Where(m => m.IsNew))
            {
                sb.Append("<tr style=\"border:1px solid;padding-bottom:5px;vertical-align: top;border:1px solid gray\"><td>" + item.ActivityDate + "</td>");
                sb.Append("<td style=\"border:1px solid gray\">" + item.ValueDate + "</td>");
                sb.Append(Amount(item.DebtFundDebt) + Amount(item.DebtFundCredit));
                sb.Append("<td dir=\"ltr\" style=\"text-align:right;border:1px solid;\">" + String.Format("{0:#,0.00}", item.CalculationBalance) + "</td>");
                sb.Append("<td style=\"border:1px solid gray\">" + item.SourceCaseSequenceNum + "</td>");
                sb.Append("<td style=\"border:1px solid gray\">" + (item.OrdinalNumber == default(int) ? "" : item.OrdinalNumber.ToString()) + "</td>");
                sb.Append("<td style=\"padding-left:20px;border:1px solid;\">" + item.Reason + "</td>");
                sb.Append("<td style=\"padding-left:20px;border:1px solid;\">" + item.DebtEntryType + "</td></tr>");
            }
            sb.Append("</table></div>");
            return sb.ToString();
        }
    }
}
