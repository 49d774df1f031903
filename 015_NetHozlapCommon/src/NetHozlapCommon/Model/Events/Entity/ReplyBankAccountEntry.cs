/*
 * Holds one account movement line: order id, ordinal, bank, branch and account numbers, action and
 * currency text, a reference, value and action dates, credit and debit sums, and the balance after
 * the action. Fields are public and labelled, and the two methods return constants.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class ReplyBankAccountEntry
    {
        #region Properties

        [Display(Name = "מספר צו בתיק")]
        public string OrderId;


        [Display(Name = "מס' סידורי")]
        public Int32 OrdinalNumber;


        /// <summary>
        /// BankId is an int while BranchId is a string, so a branch code keeps any leading zeros
        /// and the bank code does not.
        /// </summary>
        [Display(Name = "מס' בנק")]
        public Int32 BankId;

        [Display(Name = "מס' סניף")]
        public string BranchId;

        [Display(Name = "מס' חשבון")]
        public string AccountNumber;


        [Display(Name = "תיאור פעולה")]
        public string ActionDesc;


        [Display(Name = "תיאור מטבע")]
        public string CurrencyDesc;


        [Display(Name = "אסמכתה")]
        public string Referance;

        [Display(Name = "תאריך ערך")]
        public DateTime ValueDate;

        [Display(Name = "תאריך ביצוע")]
        public DateTime ActionDate;

        /// <summary>
        /// Credit, debit and balance are separate floats. The class computes nothing, so
        /// TotalAfterAction is stored as given and not derived from the two sums.
        /// </summary>
        [Display(Name = "סכום זכות")]
        public float CreditSum;


        [Display(Name = "סכום חובה")]
        public float DebtSum;


        [Display(Name = "יתרה לאחר ביצוע")]
        public float TotalAfterAction;


        #endregion


        #region IxmlCeted Members

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }

        #endregion
    }
}
