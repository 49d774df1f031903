/*
 * Holds the values for file 210 as plain data, a set of top-level fields plus a list of table
 * rows. Each top-level property carries a Display attribute with a Name key, and all but the row
 * list also carry a Hebrew ShortName caption. The class has no logic; numbers and dates are kept
 * as text exactly as assigned.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    ///  מודל  לתיק 210
    /// </summary>
    public class P210
    {
        /// <summary>
        /// Sets all seven string properties to empty and Table to an empty list, so a new instance
        /// never yields null for them; the two flags start false.
        /// </summary>
        public P210()
        {
            Table = new List<TableItem>();
            NumCase = string.Empty;
            Total = string.Empty;
            DebtorNumber = string.Empty;
            FromDate = string.Empty;
            UnitName = string.Empty;
            SignName = string.Empty;
            DebtFundTypeName = string.Empty;
        }

        /// <summary>
        /// Case number, amount and start date are strings, so no parsing or format check happens
        /// here.
        /// </summary>
        [Display(Name = "T1", ShortName = "מס' תיק ")]
        public string NumCase { get; set; }
        [Display(Name = "T4", ShortName = "סכום ")]
        public string Total { get; set; }
        [Display(Name = "T5", ShortName = "מתאריך ")]
        public string FromDate { get; set; }
        /// <summary>
        /// These two flags are independent; nothing in this class stops both or neither from being
        /// true.
        /// </summary>
        [Display(Name = "C1", ShortName = "כלל החייבים ")]
        public bool IsPresessDebtors { get; set; }
        [Display(Name = "C2", ShortName = "חייב ")]
        public bool IsDebtor { get; set; }
        [Display(Name = "T8", ShortName = "חייב מס' ")]
        public string DebtorNumber { get; set; }
        /// <summary>
        /// The row list is marked with GroupName "table" instead of a ShortName, unlike every other
        /// property here.
        /// </summary>
        [Display(Name = "w", GroupName = "table")]
        public List<TableItem> Table { get; set; }
        [Display(Name = "T9", ShortName = "לשכת ההוצאה לפועל")]
        public string UnitName { get; set; }
        [Display(Name = "name", ShortName = "' ")]
        public string SignName { get; set; }
        [Display(Name = "T10", ShortName = "סוג קרן")]
        public string DebtFundTypeName { get; set; }

        /// <summary>
        /// One row of the table, nested in P210 and holding only data.
        /// </summary>
        public class TableItem
        {
            /// <summary>
            /// Sets all thirteen string properties to empty; the four flags start false.
            /// </summary>
            public TableItem()
            {
                FromDate = string.Empty;
                ToDate = string.Empty;
                PercentInterestFirstWeek = string.Empty;
                PercentInterestAfterFirstWeek = string.Empty;
                PercentInterest = string.Empty;
                TableInterest = string.Empty;
                PercentVariable = string.Empty;
                TotalMonth = string.Empty;
                TableIndex = string.Empty;
                IndexationPercentage = string.Empty;
                DateAdded = string.Empty;
                AddedPercent = string.Empty;
                CurrencyTable = string.Empty;
            }
            public bool OrderOfProceedings { get; set; }

            public bool IsCodeOrder { get; set; }
            public string FromDate { get; set; }
            public string ToDate { get; set; }


            public string PercentInterestFirstWeek { get; set; }
            public string PercentInterestAfterFirstWeek { get; set; }
            public string PercentInterest { get; set; }
            public string TableInterest { get; set; }
            public string PercentVariable { get; set; }

            /// <summary>
            /// Quarter and month flags are separate; nothing here keeps them exclusive.
            /// </summary>
            public bool IsByQuarter { get; set; }
            public bool IsByMonth { get; set; }

            public string TotalMonth { get; set; }
            public string TableIndex { get; set; }
            public string IndexationPercentage { get; set; }
            public string DateAdded { get; set; }
            public string AddedPercent { get; set; }
            public string CurrencyTable { get; set; }

        }
    }
}
