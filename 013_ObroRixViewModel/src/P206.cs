using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// Form model with the same field keys as P206_V2 for case, court, judgment and attachment
    /// fields. Debt rows here go into one list that can grow, not into six fixed row properties.
    /// </summary>
    public class P206 : BaseOpenCase
    {
        /// <summary>
        /// Only the list and the text fields are set. The list starts empty, so a case with no debt
        /// rows adds no rows.
        /// </summary>
        public P206()
        {
            DebtFundTable = new List<TableDebtFund>();
            NumCaseCourt = string.Empty;
            NameCourt = string.Empty;
            OtherDetails = string.Empty;
            TotalPayDelivered = string.Empty;
            ExistFilePower = string.Empty;
            DateJudgment = string.Empty;
            MessageDateJudgmentToDebtor = string.Empty;
        }

        #region מכל

        /// <summary>
        /// טבלה
        /// </summary>
        [Display(Name = "w", GroupName = "table")]
        public List<TableDebtFund> DebtFundTable { get; set; }

        #endregion

        #region ParamIn

        /// <summary>
        /// תיק חייב
        /// </summary>
        [Display(Name = "c1", ShortName = "תיק חייב")]
        public bool IsCaseDebtor { get; set; }

        /// <summary>
        /// מס' תיק בימייש
        /// </summary>
        [Display(Name = "T1", ShortName = "מס' תיק בימייש")]
        public string NumCaseCourt { get; set; }

        /// <summary>
        /// שם בימייש
        /// </summary>
        [Display(Name = "T2", ShortName = "שם בימייש")]
        public string NameCourt { get; set; }

        /// <summary>
        /// אחר
        /// </summary>
        [Display(Name = "c3", ShortName = "אחר")]
        public bool IsOther { get; set; }

        /// <summary>
        /// תאור אחר
        /// </summary>
        [Display(Name = "T3", ShortName = "תאור אחר")]
        public string OtherDetails { get; set; }

        /// <summary>
        /// תאריך פסייד
        /// </summary>
        [Display(Name = "T4", ShortName = "תאריך פסייד")]
        public string DateJudgment { get; set; }

        /// <summary>
        /// מועד המצאה לחייב
        /// </summary>
        [Display(Name = "T5", ShortName = "מועד המצאה לחייב")]
        public string MessageDateJudgmentToDebtor { get; set; }

        /// <summary>
        /// ניתן פטור מאגרה בבימייש
        /// </summary>
        [Display(Name = "c4", ShortName = "ניתן פטור מאגרה בבימייש")]
        public bool IsFeeExemptionCourt { get; set; }

        /// <summary>
        /// מצהיר על קביעה פסייד
        /// </summary>
        [Display(Name = "c5", ShortName = "מצהיר על קביעה פסייד")]
        public bool IsDeclaresJudgment { get; set; }

        /// <summary>
        /// עיקול זמני בבימייש
        /// </summary>
        [Display(Name = "c6", ShortName = "עיקול זמני בבימייש")]
        public bool IsForeclosureTimeCourt { get; set; }

        /// <summary>
        /// תשלומים על חשבון
        /// </summary>
        [Display(Name = "T6", ShortName = "תשלומים על חשבון")]
        public string TotalPayDelivered { get; set; }

        /// <summary>
        /// פטור מאגרה עפיי' דין
        /// </summary>
        [Display(Name = "c7", ShortName = "פטור מאגרה עפיי' דין")]
        public bool IsFeeExempt { get; set; }

        /// <summary>
        /// בקשה לדחיית תשלום
        /// </summary>
        [Display(Name = "c8", ShortName = "בקשה לדחיית תשלום")]
        public bool IsAskDelayFee { get; set; }

        /// <summary>
        /// טופס נתוני חישוב קרן
        /// </summary>
        [Display(Name = "c9", ShortName = "טופס נתוני חישוב קרן")]
        public bool IsExistFileCalculation { get; set; }

        /// <summary>
        /// פסייד מאושר
        /// </summary>
        [Display(Name = "c10", ShortName = "פסייד מאושר")]
        public bool IsApprovedJudgment { get; set; }

        /// <summary>
        /// יפוי כח      
        /// </summary>
        [Display(Name = "c11", ShortName = "יפוי כח")]
        public bool IsExistFilePowerNum { get; set; }

        /// <summary>
        /// יפוי כח כלל מספר        
        /// </summary>
        [Display(Name = "T7", ShortName = "יפוי כח כלל מספר")]
        public string ExistFilePower { get; set; }

        /// <summary>
        /// תשלומים
        /// </summary>
        [Display(Name = "c2", ShortName = "תשלומים")]
        public bool IsPayments { get; set; }
        #endregion



        /// <summary>
        /// Unlike the nested row class in P206_V2, this constructor does nothing. Every string
        /// member stays null until it is assigned, so readers of these rows must handle null text.
        /// </summary>
        public class TableDebtFund
        {
            public TableDebtFund()
            {
               
            }

            public string TypeOfFund { get; set; }
            public string Total { get; set; }
            /// <summary>
            /// DateOfRepayment keeps DateTime.MinValue when it is not assigned.
            /// </summary>
            public DateTime DateOfRepayment { get; set; }
            public string Rule { get; set; }
            public string PercentInterest { get; set; }
            public string PercentFromTable { get; set; }
            public string LinkedIndex { get; set; }
            public string EveryFewMonths { get; set; }
            public string PercentVariable { get; set; }
            /// <summary>
            /// IsQuarter is the only flag in this row. This class has no debtor or linkage flags.
            /// </summary>
            public bool IsQuarter { get; set; }


        }
    }
}
