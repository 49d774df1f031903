/*
 * Holds one income reply for a debtor: current employer, occupational status, income figures and a
 * bank account, all as public fields with Display labels. Only the monthly, yearly and corporation
 * incomes are numeric. The period income and every as-of date are strings, so no date or number
 * parsing happens here.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
     public class ReplyNationalInsuranceIncome
    {
        [Display(Name = "מספר צו בתיק")]
        public string OrderId;

        [Display(Name = "שם מעסיק נוכחי")]
        public string CurrentEmployerName;

        [Display(Name = "כתובת מעסיק נוכחי")]
        public string CurrentEmployerAddress;

        [Display(Name = "מעמד תעסוקתי", GroupName = "rt_OccupetinalState", Description = "Value")]
        public int OccupetinalStateId;

        [Display(Name = "הערה למעמד תעסוקתי")]
        public string OccupetinalStateNote;

        [Display(Name = "הכנסה חודשית")]
        public float MonthlyIncome;

        [Display(Name = "הכנסה חודשית נכון ל")]
        public string MonthlyIncomeCheckDate;

        [Display(Name = "הכנסה שנתית")]
        public float YearlyIncome;

        [Display(Name = "הכנסה שנתית נכון ל")]
        public string YearlyIncomeCheckDate;

        [Display(Name = "הכנסה תקופתית")]
        public string PeriodIncome;

        [Display(Name = "תאריך נכונות הכנסה תקופתית")]
        public string PeriodIncomeCheckDate;

        [Display(Name = "הערה")]
        public string Comment;

        [Display(Name = "הכנסה מתאגיד תאגיד")]
        public float CorpToCorpIncome;

        /// <summary>
        /// The bank is an int id tied through GroupName to dt_Bank rather than an rt_ name, while
        /// the branch below is a plain int with no lookup.
        /// </summary>
        [Display(Name = " בנק", GroupName = "dt_Bank", Description = "Value")]
        public int BankId;

        [Display(Name = "קוד סניף")]
        public int BranchId;

        /// <summary>
        /// The account number and the employer id are strings, so leading zeros are kept as given.
        /// </summary>
        [Display(Name = "מספר חשבון של החייב")]
        public string AccountNumber;

        [Display(Name = "מספר זיהוי מעסיק")]
        public string CurrentEmployerId;

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
