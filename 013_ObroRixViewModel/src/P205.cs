/*
 * Holds the form data for a case page built around a list of TableDebtFund entries. Each entry is
 * an instrument with a number, amount, repayment date and bank details. Around the list sit
 * page-level flags, free-text fields Text1 to Text7, and interest-calculation settings. Keys
 * beginning with c mark bools, while T, text and L keys mark strings. The constructor sets each
 * string and the list to non-null defaults, and the class has no other logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P205 : BaseOpenCase
    {
        /// <summary>
        /// This is a separate type from the nested TableDebtFund in P203_V2, and the two are not
        /// interchangeable. Here the amount and the bank code, branch and account are text, while
        /// OtherBank and Contractual are independent bools.
        /// </summary>
        public class TableDebtFund
        {
          /// <summary>
          /// Sets the five strings to empty. DateOfRepayment stays DateTime.MinValue and both bools
          /// stay false until they are set.
          /// </summary>
          public TableDebtFund()
          {
            BanknoteNumber = string.Empty;
            Total = string.Empty;
            BankCode = string.Empty;
            BankBranch = string.Empty;
            BankAccount = string.Empty;
          }

          public string BanknoteNumber { get; set; }

          public string Total { get; set; }

          public DateTime DateOfRepayment { get; set; }

          public bool OtherBank { get; set; }

          public bool Contractual { get; set; }

          public string BankCode { get; set; }

          public string BankBranch { get; set; }

          public string BankAccount { get; set; }
        }

        public P205()
        {
          // The list starts empty, so Count is 0 until callers add rows.
          DebtFundTable = new List<TableDebtFund>();
          TotalPayDelivered = string.Empty;
          ExistFilePower = string.Empty;
          DocumentDiscussResistance = string.Empty;
          Arguments = string.Empty;
          Text1 = string.Empty;
          Text2 = string.Empty;
          Text3 = string.Empty;
          Text4 = string.Empty;
          Text5 = string.Empty;
          Text6 = string.Empty;
          Text7 = string.Empty;
          Rule = string.Empty;
          PercentInterest = string.Empty;
          PercentFromTable = string.Empty;
          LinkedIndex = string.Empty;
          EveryFewMonths = string.Empty;
          PercentVariable = string.Empty;
        }


        [Display(Name = "w", GroupName = "table")]
        public List<TableDebtFund> DebtFundTable { get; set; }

        [Display(Name = "T1", ShortName = "תשלומים על חשבון")]
        public string TotalPayDelivered { get; set; }

        [Display(Name = "c1", ShortName = "פטור מאגרה עפיי' דין")]
        public bool IsFeeExempt { get; set; }

        [Display(Name = "c3", ShortName = "צילום שיק או שטר")]
        public bool IsCopyChecOrBanknote { get; set; }

        [Display(Name = "c4", ShortName = "יפוי כח")]
        public bool IsExistFilePowerNum { get; set; }

        [Display(Name = "T2", ShortName = "יפוי כח כלל מספר")]
        public string ExistFilePower { get; set; }

        [Display(Name = "T3", ShortName = "דון התנגדות")]
        public string DocumentDiscussResistance { get; set; }

        [Display(Name = "T4", ShortName = "נימוקים")]
        public string Arguments { get; set; }

        [Display(Name = "c6", ShortName = "תשלומים")]
        public bool IsPayments { get; set; }

        [Display(Name = "text1", ShortName = "טקסט 1")]
        public string Text1 { get; set; }

        [Display(Name = "text2", ShortName = "טקסט 2")]
        public string Text2 { get; set; }

        [Display(Name = "text3", ShortName = "טקסט 3")]
        public string Text3 { get; set; }

        [Display(Name = "text4", ShortName = "טקסט 4")]
        public string Text4 { get; set; }

        [Display(Name = "text5", ShortName = "טקסט 5")]
        public string Text5 { get; set; }

        [Display(Name = "text6", ShortName = "טקסט 6")]
        public string Text6 { get; set; }

        [Display(Name = "text7", ShortName = "טקסט 7")]
        public string Text7 { get; set; }

        /// <summary>
        /// Rule, PercentInterest, PercentFromTable, LinkedIndex, EveryFewMonths and
        /// PercentVariable, keyed L23 to L28, hold one value per instance. P203_V2 instead stores
        /// these same-named fields on each row.
        /// </summary>
        [Display(Name = "L23", ShortName = " ")]
        public string Rule { get; set; }

        [Display(Name = "L24", ShortName = " ")]
        public string PercentInterest { get; set; }

        [Display(Name = "L25", ShortName = "")]
        public string PercentFromTable { get; set; }

        [Display(Name = "L26", ShortName = " ")]
        public string LinkedIndex { get; set; }

        [Display(Name = "L27", ShortName = " ")]
        public string EveryFewMonths { get; set; }

        [Display(Name = "L28", ShortName = "אחוז משתנה")]
        public string PercentVariable { get; set; }
    }
}
