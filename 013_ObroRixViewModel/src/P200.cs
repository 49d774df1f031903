/*
 * A form model for opening a case that adds to BaseOpenCase a set of checkbox flags, free-text
 * fields and two row lists, each property tagged with a short Display Name code and a Hebrew
 * ShortName label. The constructor gives every string property and both lists a non-null starting
 * value, while the flags start false. The nested row types keep dates and amounts as plain
 * strings, so no parsing or format checking happens in this model.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// P200
    /// </summary>
    public class P200 : BaseOpenCase
    {
        public P200()
        {
            // Both lists start empty rather than null, so callers can add rows or loop over them
            // without a null check.
            DebtFundTable = new List<TableDebtFund>();
            // Only these three string properties get empty defaults here; the bool flags keep
            // their default of false.
            ExistFilePower = string.Empty;
            RevaluedAmount = string.Empty;
            OtherDiscription = string.Empty;
            PaymentsTable = new List<TablePayments>();

        }
        //while Fund Table
        [Display(GroupName = "table", Name = "w")]
        public List<TableDebtFund> DebtFundTable { get; set; }
        /// <summary>
        /// פטור מאגרה עפיי' דין
        /// </summary>
        [Display(Name = "c1", ShortName = "פטור מאגרה עפיי' דין")]
        public bool IsFeeExempt { get; set; }
        /// <summary>
        /// טופס ריכוז חשבון
        /// </summary>
        [Display(Name = "c3", ShortName = "טופס ריכוז חשבון")]
        public bool IsExistFileBillSum { get; set; }


        [Display(Name = "c4", ShortName = "יפוי כח")]
        public bool IsExistFilePowerNum { get; set; }
        /// <summary>
        /// Text that goes with the c4 flag; nothing here requires it to be filled only when
        /// IsExistFilePowerNum is true.
        /// </summary>
        [Display(Name = "t5", ShortName = "יפוי כח כלל מספר")]
        public string ExistFilePower { get; set; }

        [Display(Name = "c6", ShortName = "תשלומים")]
        public bool IsPayments { get; set; }

        /// <summary>
        /// סכום משוערך למועד הגשה
        /// </summary>
        [Display(Name = "L18", ShortName = "סכום משוערך למועד הגשה")]
        public string RevaluedAmount { get; set; }
        /// <summary>
        /// מסירה אישית
        /// </summary>
        [Display(Name = "c10", ShortName = "מסירה אישית")]
        public bool IsPersonalDelivery { get; set; }
        /// <summary>
        /// דואר רגיל
        /// </summary>
        [Display(Name = "c11", ShortName = "דואר רגיל")]
        public bool IsMail { get; set; }
        /// <summary>
        /// דואר רשום
        /// </summary>
        [Display(Name = "c12", ShortName = "דואר רשום")]
        public bool IsRegisteredMail { get; set; }
        /// <summary>
        /// אחר
        /// </summary>
        [Display(Name = "c13", ShortName = "אחר")]
        public bool IsOther { get; set; }
        /// <summary>
        /// פירוט אחר
        /// </summary>
        [Display(Name = "L23", ShortName = "פירוט אחר")]
        public string OtherDiscription { get; set; }
        /// <summary>
        /// מצורפים מסמכים המעידים על דרך המצאת החיוב
        /// </summary>
        [Display(Name = "c14", ShortName = "מצ\"ב מסמכים המעידים על דרך המצאת החיוב")]
        public bool IsAttachDoc { get; set; }

        //while Payments Table
        [Display(Name = "w", GroupName="table")]
        public List<TablePayments> PaymentsTable { get; set; }

        /// <summary>
        /// One row of DebtFundTable; a value such as "1500.00" in Total stays text exactly as
        /// entered.
        /// </summary>
        public class TableDebtFund
        {
            public TableDebtFund()
            {
                InvoiceNum = string.Empty;
                Total = string.Empty;
                DateOfRepayment = string.Empty;
                NumberCar = string.Empty;
            }
            public string InvoiceNum { get; set; }
            public string Total { get; set; }
            public string DateOfRepayment { get; set; }
            public string NumberCar { get; set; }
        }
        /// <summary>
        /// One row of PaymentsTable, which carries the same Display Name "w" and GroupName "table"
        /// as DebtFundTable, so the attribute alone does not tell the two lists apart.
        /// </summary>
        public class TablePayments
        {
            public TablePayments()
            {
                DateCreated = string.Empty;
                Total = string.Empty;
            }
            public string DateCreated { get; set; }
            public string Total { get; set; }
        }
    }
}
