/*
 * Holds the entered values of a filing form as a view model derived from BaseOpenCase. It has
 * attachment and option flags, free-text claim fields, and a list of TableDebtFund rows, where
 * each row describes one debt principal with its own amount, repayment date and interest or
 * indexation settings. Outer properties carry a Display attribute key with Hebrew label text. Both
 * constructors set every string to string.Empty, so none starts null.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ObroRix.ViewModel
{
    public class P203 : BaseOpenCase
    {
        /// <summary>
        /// Creates the empty row list and empties each outer string, so a new P203 has no null
        /// outer members. Booleans stay false.
        /// </summary>
        public P203()
        {
            DebtFundTable = new List<TableDebtFund>();
            TotalPayDelivered = string.Empty;
            ExistFilePower= string.Empty;
            DocumentDiscussResistance = string.Empty;
            Arguments = string.Empty;
            NumberLaw = string.Empty;
            SubjectOfTheClaim = string.Empty;
            StatementOfClaim = string.Empty;
            ShippingTimeAlert = string.Empty;
        }
        /// <summary>
        /// Rows keep list order. DebtFundOrdinalNumber is a separate field that is not kept in step
        /// with a row's position, so reordering or removing rows leaves the numbers as they were.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "w", GroupName = "table")]
        public List<P203.TableDebtFund> DebtFundTable { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T1", ShortName = "תשלומים על חשבון")]
        public string TotalPayDelivered { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T2", ShortName = "מועד משלוח ההתראה")]
        public string ShippingTimeAlert { get; set; } 
        [System.ComponentModel.DataAnnotations.Display(Name = "c1", ShortName = "פטור מאגרה עפיי' דין")]
        public bool IsFeeExempt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c3", ShortName = "כתב תביעה")]
        public bool IsClaim { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c4", ShortName = "העתק התראה")]
        public bool IsCopyWarning { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c5", ShortName = "אישור על משלוח")]
        public bool IsConfirmationOfDelivery { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c6", ShortName = "בקשת ביצוע")]
        public bool IsRequestExecution { get; set; }
        /// <summary>
        /// The power-of-attorney flag and its number text are set independently, as in P201.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c7", ShortName = "יפוי כח")]
        public bool IsExistFilePowerNum { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T3", ShortName = "יפוי כח כלל מספר")]
        public string ExistFilePower { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T5", ShortName = "דון התנגדות")]
        public string DocumentDiscussResistance { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T6", ShortName = "נימוקים")]
        public string Arguments { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T7", ShortName = "פניה לסעיף ושם חוק")]
        public string NumberLaw { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c9", ShortName = "תשלומים")]
        public bool IsPayments { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T8", ShortName = "נושא התביעה")]
        public string SubjectOfTheClaim { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T9", ShortName = "כתב התביעה")]
        public string StatementOfClaim { get; set; }
        /// <summary>
        /// A per-row version of the calculation fields that P201 and P202 hold once per form, so
        /// each principal can have its own rule, rates and indexation. Row members carry no Display
        /// attributes.
        /// </summary>
        public  class TableDebtFund{
            public TableDebtFund()
            {
                TypeOfFund = string.Empty;
                Total= string.Empty;
                Rule = string.Empty;
                PercentInterest= string.Empty;
                PercentFromTable= string.Empty;
                LinkedIndex= string.Empty;
                PercentageLinkedIndex= string.Empty;
                EveryFewMonths= string.Empty;
                PercentVariable= string.Empty;
            }
            /// <summary>
            /// The constructor does not set this or DateOfRepayment, so a new row reads as ordinal
            /// 0 with DateOfRepayment equal to DateTime.MinValue until they are assigned.
            /// </summary>
            public int  DebtFundOrdinalNumber{ get; set; }
            public string TypeOfFund{ get; set; }
            public string Total{ get; set; }
            public DateTime DateOfRepayment{ get; set; }
            public string Rule{ get; set; }
            public string PercentInterest{ get; set; }
            public string PercentFromTable{ get; set; }
            public string LinkedIndex{ get; set; }
            public string PercentageLinkedIndex{ get; set; }
            public string EveryFewMonths{ get; set; }
            public string PercentVariable{ get; set; }
            public bool IsQuarter{ get; set; }
        }

    }
}
