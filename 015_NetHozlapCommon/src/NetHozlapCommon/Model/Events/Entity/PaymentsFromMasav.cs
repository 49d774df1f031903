/*
 * Describes one payment: header fields for the amount, date, receiving bank, branch and account, a
 * clearing code and a return status, followed by PaymentsList, whose MasavPaymentInfo items break
 * the payment down per case. All data is in public fields labelled with DisplayAttribute.
 * PaymentsList is created empty at construction, so items can be added straight away. The two
 * methods return fixed values and do not look at the data.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using NetHozlapCommon.Model.Common.Validation;

    public class PaymentsFromMasav
    {
        #region Properties

        [Display(Name = "מספר רישיון")]
        public string CaseDebtorId;

        [Display(Name = "סכום ששולם")]
        public float TotalNetRefundSum;

        [Display(Name = "מזהה ישות משלם כספית/משנית מוטב חליפי")]
        public int FinancialPayingEntityIDCalculationAlternativePay;

        [Display(Name = "תאריך תשלום")]
        public DateTime PaymentDate;

        /// <summary>
        /// Only the bank id carries a GroupName; the branch and account below are plain values.
        /// </summary>
        [Display(Name = "בנק אליו הועבר הכסף ", GroupName = "dt_Bank", Description = "Value")]
        public int ReceivingBankId;

        [Display(Name = "סניף הבנק אליו הועבר הכסף ")]
        public int ReceivingBranchId;

        [Display(Name = "חשבון שאליו הועבר הכסף")]
        public string ReceivingBankAccountId;

        [Display(Name = "קוד תנועה")]
        public int BankClearingPaymentId;

        [Display(Name = "תאריך החזרה ממס\"ב")]
        public DateTime MasavCancellationDate;

        [Display(Name = "סטאטוס חיווי במערכת סאפ")]
        public int SAPPaymentReceiptStatusID;

        /// <summary>
        /// Held as an int with no GroupName here; ReturnedPaymentsFromMasav keeps a field of the
        /// same name as a string.
        /// </summary>
        [Display(Name = "קוד סיבת החזרה ממס\"ב")]
        public int MasavReturnReasonID; 

        [Display(Name = "תיאור סיבת החזרה ממס\"ב")]
        public string MasavReturnReasonDesc;


        #endregion



        #region IxmlCeted Members

        /// <summary>
        /// Constant true; GetPreviewString below ignores its sql argument and returns an empty
        /// string.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
        #endregion


        #region Array

        /// <summary>
        /// Initialized inline, so a new instance never has a null list. Nothing ties the items'
        /// ReceiptSum values to TotalNetRefundSum.
        /// </summary>
        [Display(Name = "פרוט ההעברות לפי תיק")]
        public List<MasavPaymentInfo> PaymentsList = new List<MasavPaymentInfo>();
        #endregion


        #region Class array
        /// <summary>
        /// Nested type for one per-case line. Outside code refers to it as
        /// PaymentsFromMasav.MasavPaymentInfo, which keeps it distinct from the same-named type in
        /// ReturnedPaymentsFromMasav.
        /// </summary>
        public class MasavPaymentInfo
        {
            [Display(Name = "מספר תיק")]
            public string CaseDisplayIdentifier;

            [Display(Name = "מספר תיק חיצוני")]
            public string ExternalCaseNumber;

            [Display(Name = "סכום")]
            public float ReceiptSum;

            [Display(Name = "מספר חייב")]
            public int OrdinalNumber;

            [Display(Name = "מהות התשלום")]
            public string PaymentRequestTypeDescription;

        }
        #endregion

    }
}
