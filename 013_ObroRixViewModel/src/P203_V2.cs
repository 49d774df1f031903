/*
 * Holds the form data for one case page as plain settable properties on a BaseOpenCase subclass,
 * with no logic beyond default values. Each page-level property carries a Display attribute whose
 * Name is a short key and whose ShortName is a Hebrew label. In this class, keys starting with c
 * sit on bool flags and keys starting with T sit on strings. Repeating data has two nested shapes:
 * six fixed TableDebtFund rows and a growable list of PaymentsNode entries. The constructor gives
 * every string and object property declared here a non-null starting value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P203_V2 : BaseOpenCase
    {
        /// <summary>
        /// One row of a debt table. Amounts, percentages, the linked index and the debtor number
        /// are all text; only DebtFundOrdinalNumber (int) and DateOfRepayment (DateTime) are typed,
        /// and the class does no parsing or range checking on any of them.
        /// </summary>
        public class TableDebtFund
        {
          /// <summary>
          /// Sets all ten string properties to empty so that a fresh row reads as blank rather than
          /// null. DebtFundOrdinalNumber stays 0 and every bool stays false. DateOfRepayment keeps
          /// default(DateTime), which is DateTime.MinValue, so a row with no date entered holds
          /// that value.
          /// </summary>
          public TableDebtFund()
          {
            TypeOfFund = string.Empty;
            Total = string.Empty;
            Rule = string.Empty;
            PercentInterest = string.Empty;
            PercentFromTable = string.Empty;
            LinkedIndex = string.Empty;
            PercentageLinkedIndex = string.Empty;
            EveryFewMonths = string.Empty;
            PercentVariable = string.Empty;
            DebtorOrdinalNumber = string.Empty;
          }
          public int DebtFundOrdinalNumber { get; set; }

          public string TypeOfFund { get; set; }

          public string Total { get; set; }

          public DateTime DateOfRepayment { get; set; }

          public string Rule { get; set; }

          public string PercentInterest { get; set; }

          public string PercentFromTable { get; set; }

          public string LinkedIndex { get; set; }

          public string PercentageLinkedIndex { get; set; }

          public string EveryFewMonths { get; set; }

          public string PercentVariable { get; set; }

          public bool IsQuarter { get; set; }

          /// <summary>
          /// IsAllDebtors and IsDebtor are independent flags, and the class does not make them
          /// exclusive. DebtorOrdinalNumber holds its text whichever flag is set.
          /// </summary>
          public bool IsAllDebtors { get; set; }

          public bool IsDebtor { get; set; }

          public string DebtorOrdinalNumber { get; set; }

          /// <summary>
          /// LinkedIndex1 to LinkedIndex3 are separate bools that sit beside the string
          /// LinkedIndex. Nothing here ties any flag to that text.
          /// </summary>
          public bool LinkedIndex1 { get; set; }

          public bool LinkedIndex2 { get; set; }

          public bool LinkedIndex3 { get; set; }
        }

        /// <summary>
        /// One payment entry. Both the date and the amount are text, and both start empty rather
        /// than null.
        /// </summary>
        public class PaymentsNode
        {
          public PaymentsNode()
          {
            PaymentsDate = string.Empty;
            Total = string.Empty;
          }

          public string PaymentsDate { get; set; }

          public string Total { get; set; }
        }

        /// <summary>
        /// All six rows are created up front, so TableRow1 to TableRow7 are non-null on a new
        /// instance. PaymentsTable starts with Count 0.
        /// </summary>
        public P203_V2()
        {
          TotalPayDelivered = string.Empty;
          ExistFilePower = string.Empty;
          DocumentDiscussResistance = string.Empty;
          Arguments = string.Empty;
          NumberLaw = string.Empty;
          SubjectOfTheClaim = string.Empty;
          StatementOfClaim = string.Empty;
          ShippingTimeAlert = string.Empty;
          TheProsecutionTotal = string.Empty;
          TableRow1 = new TableDebtFund();
          TableRow2 = new TableDebtFund();
          TableRow3 = new TableDebtFund();
          TableRow5 = new TableDebtFund();
          TableRow6 = new TableDebtFund();
          TableRow7 = new TableDebtFund();
          PaymentsTable = new List<PaymentsNode>();
          ArreementPage1 = string.Empty;
          ArreementPage2 = string.Empty;
          CourtName = string.Empty;
          CourtReason = string.Empty;
        }


        /// <summary>
        /// Carries GroupName "table" and the key "w" instead of a per-field key, marking it as the
        /// list-valued group. It stays empty until entries are added.
        /// </summary>
        [Display(Name = "w", GroupName = "table")]
        public List<PaymentsNode> PaymentsTable { get; set; }

        /// <summary>
        /// The amount is kept as a string, like TheProsecutionTotal, so no numeric format is
        /// enforced here.
        /// </summary>
        [Display(Name = "T1", ShortName = "תשלומים על חשבון")]
        public string TotalPayDelivered { get; set; }

        [Display(Name = "T2", ShortName = "מועד משלוח ההתראה")]
        public string ShippingTimeAlert { get; set; }

        [Display(Name = "c1", ShortName = "פטור מאגרה עפיי' דין")]
        public bool IsFeeExempt { get; set; }

        [Display(Name = "c3", ShortName = "כתב תביעה")]
        public bool IsClaim { get; set; }

        [Display(Name = "c4", ShortName = "העתק התראה")]
        public bool IsCopyWarning { get; set; }

        [Display(Name = "c5", ShortName = "אישור על משלוח")]
        public bool IsConfirmationOfDelivery { get; set; }

        [Display(Name = "c6", ShortName = "בקשת ביצוע")]
        public bool IsRequestExecution { get; set; }

        [Display(Name = "c7", ShortName = "יפוי כח")]
        public bool IsExistFilePowerNum { get; set; }

        [Display(Name = "T3", ShortName = "יפוי כח כלל מספר")]
        public string ExistFilePower { get; set; }

        [Display(Name = "T5", ShortName = "דון התנגדות")]
        public string DocumentDiscussResistance { get; set; }

        [Display(Name = "T6", ShortName = "נימוקים")]
        public string Arguments { get; set; }

        [Display(Name = "T7", ShortName = "פניה לסעיף ושם חוק")]
        public string NumberLaw { get; set; }

        [Display(Name = "c9", ShortName = "תשלומים")]
        public bool IsPayments { get; set; }

        [Display(Name = "T8", ShortName = "נושא התביעה")]
        public string SubjectOfTheClaim { get; set; }

        [Display(Name = "T9", ShortName = "כתב התביעה")]
        public string StatementOfClaim { get; set; }


        [Display(Name = "T14", ShortName = "בית משפט להתנגדות")]
        public string CourtName { get; set; }

        [Display(Name = "T15", ShortName = "סיבה הסמכות")]
        public string CourtReason { get; set; }

        [Display(Name = "T10", ShortName = "סכום התביעה")]
        public string TheProsecutionTotal { get; set; }

        [Display(Name = "c8", ShortName = "העתק מכתב התראה")]
        public bool CopyStatementOfClaim { get; set; }

        /// <summary>
        /// Six row properties share GroupName "tableRow", keyed e, f, g, j, k and l. Because each
        /// is a fixed property, an instance holds exactly six rows of this shape.
        /// </summary>
        [Display(Name = "e", GroupName = "tableRow")]
        public TableDebtFund TableRow1 { get; set; }

        [Display(Name = "f", GroupName = "tableRow")]
        public TableDebtFund TableRow2 { get; set; }

        [Display(Name = "g", GroupName = "tableRow")]
        public TableDebtFund TableRow3 { get; set; }

        [Display(Name = "j", GroupName = "tableRow")]
        public TableDebtFund TableRow5 { get; set; }

        [Display(Name = "k", GroupName = "tableRow")]
        public TableDebtFund TableRow6 { get; set; }

        [Display(Name = "l", GroupName = "tableRow")]
        public TableDebtFund TableRow7 { get; set; }

        [Display(Name = "c14", ShortName = "הוראה לחיוב חשבון")]
        public bool IsOrderToDebitAccount { get; set; }

        [Display(Name = "c10", ShortName = "מזומן")]
        public bool IsCash { get; set; }

        [Display(Name = "c11", ShortName = "כרטיס אשראי")]
        public bool IsBankCard { get; set; }

        [Display(Name = "c12", ShortName = "הלוואה במשכנתא")]
        public bool IsMortgageLoan { get; set; }

        [Display(Name = "c13", ShortName = "אין הלוואה במשכנתא")]
        public bool IsNoMortgageLoan { get; set; }

        [Display(Name = "c15", ShortName = "תביעה ע\"ס חיקוק")]
        public bool IsLawsuit { get; set; }

        [Display(Name = "c16", ShortName = "תביעה מכח חוזה")]
        public bool IsClaimByContract { get; set; }

        /// <summary>
        /// ArreementPage1 and ArreementPage2 are plain text keyed T11 and T12, and both start
        /// empty.
        /// </summary>
        [Display(Name = "T11", ShortName = "")]
        public string ArreementPage1 { get; set; }

        [Display(Name = "T12", ShortName = "")]
        public string ArreementPage2 { get; set; }
    }
}
