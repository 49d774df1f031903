/*
 * Models a form whose single section, switched by IsMotion104, holds two text fields and a list of
 * rows in Motion104.Table. The constructor creates Arguments and Motion104, and Motion104Node
 * starts Table as an empty list, so a new instance has no rows but never a null Table. Each row is
 * a TableItem of plain string fields plus two bools. Unlike the other members, TableItem
 * properties carry no Display attribute.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P409:BaseMotion
    {
        public P409()
        {
            Arguments = new BaseMotionArguments();
            Motion104 = new Motion104Node();
        }
        #region Arguments

        public BaseMotionArguments Arguments { get; set; }

        #endregion

        [Display(Name = "C1", ShortName = "שינוי כלל חישוב בתיק")]
        public bool IsMotion104 { get; set; }

        public Motion104Node Motion104 { get; set; }

        public class Motion104Node
        {
            public Motion104Node()
            {
                NumberDebtFund = string.Empty;
                TypeNumberDebtFund = string.Empty;
                Table = new List<TableItem>();
            }
            [Display(Name = "T1", ShortName = "מס' קרן חוב")]
            public string NumberDebtFund { get; set; }

            [Display(Name = "T2", ShortName = "סוג קרן חוב")]
            public string TypeNumberDebtFund { get; set; }

            /// <summary>
            /// The Display attribute here sets GroupName as well as Name; rows are added by
            /// callers, and nothing here limits how many the list holds.
            /// </summary>
            [Display(Name = "w", GroupName = "table")]
            public List<TableItem> Table { get; set; }

            public class TableItem
            {
                /// <summary>
                /// Sets all eleven string columns to empty; IsAllDebtor and IsOneDebtor stay false
                /// and are not kept exclusive of each other.
                /// </summary>
                public TableItem()
                {
                    OrderOfProceedings = string.Empty;
                    Sum = string.Empty;
                    FromDate = string.Empty;
                    CalculationDebtFund = string.Empty;
                    PercentInterest = string.Empty;
                    TableInterest = string.Empty;
                    PercentVariable = string.Empty;
                    TotalMonth = string.Empty;
                    TableIndex = string.Empty;
                    IndexationPercentage = string.Empty;
                    DebtorNumber = string.Empty;
                }
                public string OrderOfProceedings { get; set; }
                public string Sum { get; set; }
                public string FromDate { get; set; }
                public string CalculationDebtFund { get; set; }
                public string PercentInterest { get; set; }
                public string TableInterest { get; set; }
                public string PercentVariable { get; set; }
                public string TableIndex { get; set; }

                public string IndexationPercentage { get; set; }
                public string TotalMonth { get; set; }
                public bool IsAllDebtor { get; set; }
                public bool IsOneDebtor { get; set; }
                public string DebtorNumber { get; set; }
            }

        }
    }
}
