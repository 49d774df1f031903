/*
 * Holds one form's entries as plain properties with no logic beyond defaults. Yes/no choices are
 * bool, and text and dates are string. Payments are a growable PaymentsNode list, and the
 * debt-fund table is six fixed TableDebtFund rows. The constructor fills every top-level string
 * and row, so a new instance has no null strings or rows, and the properties can be set in any
 * order. On P206_V2's own properties, Display names starting with c mark bool flags and names
 * starting with T mark text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// P206 keeps its fund rows in one list, but this type exposes them as six named properties and
    /// uses the list for payments instead.
    /// </summary>
    public class P206_V2 : BaseOpenCase
    {
        /// <summary>
        /// Sets defaults only. Bools stay false, and the DateTime members of the nested rows stay
        /// at DateTime.MinValue until they are assigned.
        /// </summary>
        public P206_V2()
        {
            // Empty rather than null, so a form with zero payments can be enumerated or appended
            // to at once.
            PaymentsRow = new List<PaymentsNode>();
            NumCaseCourt = string.Empty;
            NameCourt = string.Empty;
            OtherDetails = string.Empty;
            TotalPayDelivered = string.Empty;
            ExistFilePower = string.Empty;
            DateJudgment = string.Empty;
            MessageDateJudgmentToDebtor = string.Empty;
            // All six rows exist from the start, so TableRow1 to TableRow6 are never null on a new
            // instance. An unused row has empty strings and false flags.
            TableRow1 = new TableDebtFund();
            TableRow2 = new TableDebtFund();
            TableRow3 = new TableDebtFund();
            TableRow4 = new TableDebtFund();
            TableRow5 = new TableDebtFund();
            TableRow6 = new TableDebtFund();
            DateToPayByVerdict = string.Empty;
            DescriptionIfExistTofes210 = string.Empty;
        }

        #region מכפיל

        /// <summary>
        /// Tagged Name "w" with GroupName "table", the same pair that P206 uses for its list of
        /// fund rows.
        /// </summary>
        [Display(Name = "w", GroupName = "table")]
        public List<PaymentsNode> PaymentsRow { get; set; }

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

        #region Row

        /// <summary>
        /// The six rows share GroupName "tableRow" and differ only by Name, which runs e, f, g, h,
        /// j, k.
        /// </summary>
        [Display(Name = "e", GroupName = "tableRow")]
        public TableDebtFund TableRow1 { get; set; }

        [Display(Name = "f", GroupName = "tableRow")]
        public TableDebtFund TableRow2 { get; set; }

        [Display(Name = "g", GroupName = "tableRow")]
        public TableDebtFund TableRow3 { get; set; }

        [Display(Name = "h", GroupName = "tableRow")]
        public TableDebtFund TableRow4 { get; set; }

        [Display(Name = "j", GroupName = "tableRow")]
        public TableDebtFund TableRow5 { get; set; }

        [Display(Name = "k", GroupName = "tableRow")]
        public TableDebtFund TableRow6 { get; set; }

        #endregion
        /// <summary>
        /// מצורף אישור מסירה        
        /// </summary>
        [Display(Name = "c12", ShortName = "מצורף אישור מסירה")]
        public bool IsDeliverCertFile { get; set; }

        /// <summary>
        /// המועד שנקבע בפסק הדין לתשלום החוב        
        /// </summary>
        [Display(Name = "T8", ShortName = "המועד שנקבע בפסק הדין לתשלום החוב")]
        public string DateToPayByVerdict { get; set; }
       
        /// <summary>
        ///   מצורף אישור אסמכתא בנק        
        /// </summary>
        [Display(Name = "c13", ShortName = "מצורף אישור אסמכתא בנק")]
        public bool IsAccounsCheckCopy { get; set; }
        /// <summary>
        /// The only property of P206_V2 whose ShortName is set to an empty string, so it carries no
        /// label text.
        /// </summary>
        [Display(Name = "T10", ShortName = "")]
        public string DescriptionIfExistTofes210 { get; set; }

        /// <summary>
        /// Bool flag keyed c14. Its ShortName says the judgment was given on a ground other than a
        /// loan.
        /// </summary>
        [Display(Name = "c14", ShortName = "פסק הדין ניתן בשל עילה אחרת שאינה הלוואה")]
        public bool Snif6 { get; set; }

        /// <summary>
        /// A separate nested type from P206.TableDebtFund, so values do not convert between the
        /// two. It keeps the same ten members in the same order and adds debtor selection and three
        /// LinkedIndex flags.
        /// </summary>
        public class TableDebtFund
        {
            /// <summary>
            /// Sets each string to empty, whereas P206.TableDebtFund leaves its strings null.
            /// DateOfRepayment and the bools keep their defaults.
            /// </summary>
            public TableDebtFund()
            {
                TypeOfFund = string.Empty;
                Total = string.Empty;
                Rule = string.Empty;
                PercentInterest = string.Empty;
                PercentFromTable = string.Empty;
                LinkedIndex = string.Empty;
                EveryFewMonths = string.Empty;
                PercentVariable = string.Empty;
                DebtorOrdinalNumber = string.Empty;
            }


            /// <summary>
            /// Amounts and rates are held as text, so no numeric format or range is checked here.
            /// </summary>
            public string TypeOfFund { get; set; }
            public string Total { get; set; }

            public DateTime DateOfRepayment { get; set; }
            public string Rule { get; set; }
            public string PercentInterest { get; set; }
            public string PercentFromTable { get; set; }
            public string LinkedIndex { get; set; }
            public string EveryFewMonths { get; set; }
            public string PercentVariable { get; set; }
            public bool IsQuarter { get; set; }
            /// <summary>
            /// IsAllDebtors, IsDebtor and DebtorOrdinalNumber are independent. Nothing here stops
            /// both flags from being true or requires a number when IsDebtor is set.
            /// </summary>
            public bool IsAllDebtors { get; set; }
            public bool IsDebtor { get; set; }
            public string DebtorOrdinalNumber { get; set; }
            /// <summary>
            /// Three bools sit beside the string LinkedIndex, and the type does not tie them to
            /// each other or to that string.
            /// </summary>
            public bool LinkedIndex1 { get; set; }
            public bool LinkedIndex2 { get; set; }
            public bool LinkedIndex3 { get; set; }

        }

        public class PaymentsNode
        {
            public PaymentsNode()
            {
                // Total starts empty, while PaymentsDate stays DateTime.MinValue until it is set.
                Total =string.Empty;
            }
            public DateTime PaymentsDate { get; set; }
            public string Total { get; set; }
        }
    }
}
