/*
 * Holds one form's entries as plain properties with no logic beyond defaults: ten text fields for
 * an amount, a number, payment dates and a period, two bool flags, and two lists of TableItem
 * rows. The constructor sets every top-level string and both lists, so none of them is null on a
 * new instance. Dates, counts and amounts remain unparsed strings, so no format or range is
 * checked here. Unlike the other view models in this document, P208 has no base class and carries
 * only the members declared below.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace ObroRix.ViewModel
{
    public class P208
    {
        /// <summary>
        /// Sets defaults only. The two bool flags, IsCalculationOfPastDebt and
        /// IsPeriodicBillingDataFreeze, start false.
        /// </summary>
        public P208()
        {
            // Both tables start as empty lists, so an instance with no rows can be enumerated or
            // appended to without a null check.
            TablePastDebt = new List<TableItem>();
            TableCalculatingArrears = new List<TableItem>();
            Total = string.Empty;
            Number = string.Empty;
            DateDownpayment = string.Empty;
            PayEveryDay = string.Empty;
            WithinDays = string.Empty;
            DateLastPayment = string.Empty;
            DateOfCalculatingDebt = string.Empty;
            CalculationOfAllMonths = string.Empty;
            FromDate = string.Empty;
            ToDate = string.Empty;
        }


        #region param

        /// <summary>
        /// סכום 
        /// </summary>
        [Display(Name = "T1", ShortName = "סכום ")]
        public string Total { get; set; }
        /// <summary>
        /// מספר  
        /// </summary>
        [Display(Name = "T2", ShortName = "מספר ")]
        public string Number { get; set; }
        /// <summary>
        /// מועד תשלום ראשון
        /// </summary>
        [Display(Name = "T3", ShortName = "מועד תשלום ראשון ")]
        public string DateDownpayment { get; set; }
        /// <summary>
        /// תשלום כל יום
        /// </summary>
        [Display(Name = "T6", ShortName = "תשלום כל יום בחודש ")]
        public string PayEveryDay { get; set; }
        /// <summary>
        ///  בתוך
        /// </summary>
        [Display(Name = "T7", ShortName = "בתוך ימים ")]
        public string WithinDays { get; set; }
        /// <summary>
        /// מועד תשלום אחרון 
        /// </summary>
        [Display(Name = "T8", ShortName = "מועד תשלום אחרון ")]
        public string DateLastPayment { get; set; }

        /// <summary>
        /// תאחיך בסיס לחישוב חוב
        /// </summary>
        [Display(Name = "T11", ShortName = "תאריך בסיס לחישוב חוב ")]
        public string DateOfCalculatingDebt { get; set; }

        /// <summary>
        /// חישוב כל חודשים
        /// </summary>
        [Display(Name = "T14", ShortName = "חישוב כל חודשים ")]
        public string CalculationOfAllMonths { get; set; }

        /// <summary>
        ///חישוב חוב העבר
        /// </summary>
        [Display(Name = "C1", ShortName = "חישוב חוב העבר ")]
        public bool IsCalculationOfPastDebt { get; set; }
        /// <summary>
        /// מתאריך
        /// </summary>
        [Display(Name = "T15", ShortName = "מתאריך ")]
        public string FromDate { get; set; }
        /// <summary>
        /// עד תאריך
        /// </summary>
        [Display(Name = "T16", ShortName = "עד תאריך ")]
        public string ToDate { get; set; }
        /// <summary>
        /// הקפאת נתונים חיוב תקופתיים
        /// </summary>
        [Display(Name = "C2", ShortName = "הקפאת נתונים חיוב תקופתיים ")]
        public bool IsPeriodicBillingDataFreeze { get; set; }


        #endregion


        #region   table
        /// <summary>
        /// מכפיל נתונים
        /// </summary>
        [Display(Name = "w", GroupName = "table")]
        public List<TableItem> TablePastDebt { get; set; }

        /// <summary>
        /// מכפיל 
        /// </summary>
        [Display(Name = "w", GroupName = "table")]
        public List<TableItem> TableCalculatingArrears { get; set; }


        #endregion

        /// <summary>
        /// One row type shared by both tables. Nothing in a row records which list it belongs to,
        /// so only its containing list tells a past-debt row from an arrears row.
        /// </summary>
        public class TableItem
        {
            /// <summary>
            /// Sets its strings to empty except TableIndex, which is not assigned and so starts
            /// null. All bools start false.
            /// </summary>
            public TableItem()
            {
                FromDate = string.Empty; 
                ToDate = string.Empty; 
                PercentInterest = string.Empty;  
                TableInterest = string.Empty;  
                PercentVariable = string.Empty;  
                TotalMonth = string.Empty; 
                TotalMonth = string.Empty; 
                IndexationPercentage = string.Empty;  
                CurrencyTable = string.Empty; 
            }
         
            /// <summary>
            /// OrderOfProceedings and IsCodeOrder are plain flags with no link to the other members
            /// of the row.
            /// </summary>
            public bool OrderOfProceedings { get; set; }

            public bool IsCodeOrder { get; set; }

            /// <summary>
            /// Row dates are strings held per row, separate from the form-level FromDate and ToDate
            /// of P208, which share these names.
            /// </summary>
            public string FromDate { get; set; }

            public string ToDate { get; set; }

            public string PercentInterest { get; set; }

            public string TableInterest { get; set; }

            public string PercentVariable { get; set; }

            /// <summary>
            /// IsByQuarter and IsByMonth are separate flags, and nothing here prevents both or
            /// neither from being set.
            /// </summary>
            public bool IsByQuarter { get; set; }

            public bool IsByMonth { get; set; }

            public string TotalMonth { get; set; }

            /// <summary>
            /// The only string in the row left null by the constructor, so readers of a new row see
            /// null here rather than an empty string.
            /// </summary>
            public string TableIndex { get; set; }

            public string IndexationPercentage { get; set; }

            public string CurrencyTable { get; set; }
        }
    }
}
