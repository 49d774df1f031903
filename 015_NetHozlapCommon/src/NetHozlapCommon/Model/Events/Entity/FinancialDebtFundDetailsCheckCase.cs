/*
 * Extends FinancialDebtFund with a list of cheque or promissory-note entries. Each entry records a
 * type flag, a number, an amount and a due date. It also records an interest flag and the bank,
 * branch and account it was drawn on.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFundDetailsCheckCase : FinancialDebtFund
    {
        /// <summary>
        /// Starts empty, so a fund with no instruments still has a usable list.
        /// </summary>
        [Display(Name = "")]
        public List<CheckCaseDebtFund> CheckCaseDebtFundList = new List<CheckCaseDebtFund>();


        public class CheckCaseDebtFund
        {         
            /// <summary>
            /// This type flag is an int rather than a bool, so values other than 0 and 1 are also
            /// accepted.
            /// </summary>
            [Display(Name = "דגל שיק/שטר")]
            public int IsPromissoryNoteCheck;

            [Display(Name = "מספר שיק/שטר")]
            public String PromissoryNoteCheckNumber;

            [Display(Name = "דגל ריבית הסכמית")]
            public Boolean IsInterest;

            [Display(Name = "סכום שיק/שטר")]
            public Single PromissoryNoteCheckSum;

            [Display(Name = "מועד פרעון")]
            public DateTime PaymentDate;

            [Display(Name = "המחאה מבנק זר")]
            public Boolean IsForeignBank;

            /// <summary>
            /// Unlike the rt_ codes elsewhere, the bank code is a String and its GroupName carries
            /// a dt_ prefix.
            /// </summary>
            [Display(Name = " בנק", GroupName = "dt_Bank", Description = "Value")]
            public String BankId;

            [Display(Name = "קוד סניף")]
            public int BankBranchId;

            [Display(Name = "מספר חשבון")]
            public String BankAccountNumber;
        }

    }
}
