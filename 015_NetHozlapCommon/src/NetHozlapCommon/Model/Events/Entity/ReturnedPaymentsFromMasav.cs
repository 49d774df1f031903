/*
 * Describes a returned payment with the same header shape as PaymentsFromMasav (amount, date,
 * receiving bank, branch and account, clearing id). It adds a cancellation date, a coded status
 * and a return reason, followed by PaymentsList with a per-case breakdown. It is a separate class,
 * not a subclass, so a change to one type does not reach the other. Fields are public and
 * labelled, and the two methods return fixed values.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using NetHozlapCommon.Model.Common.Validation;

    public class ReturnedPaymentsFromMasav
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

        [Display(Name = "בנק אליו הועבר הכסף ", GroupName = "dt_Bank", Description = "Value")]
        public int ReceivingBankId;

        [Display(Name = "סניף הבנק אליו הועבר הכסף ")]
        public int ReceivingBranchId;

        [Display(Name = "חשבון שאליו הועבר הכסף")]
        public string ReceivingBankAccountId;

        [Display(Name = "קוד תנועה")]
        public int BankClearingPaymentId;

        [Display(Name = "תאריך ביטול מס\"ב")]
        public DateTime MasavCancellationDate;

        [Display(Name = "סטאטוס עדכני של הוראת התשלום", GroupName = "rt_SAPPaymentReceiptStatus", Description = "Value")]
        public int SAPPaymentReceiptStatusID;

        /// <summary>
        /// Held as a string here, unlike the int field of the same name in PaymentsFromMasav.
        /// Prompt pairs the names SAPPaymentReceiptStatusID and MasavReturnReasonID, separated by a
        /// colon.
        /// </summary>
        [Display(Name = "סיבה לביטול מס\"ב", GroupName = "rt_MasavReturnReason.SAPPaymentReceiptStatusID", Description = "MasavReturnReasonDesc", Prompt = "SAPPaymentReceiptStatusID:MasavReturnReasonID")]
        public string MasavReturnReasonID;

        [Display(Name = "תאור")]
        public string MasavReturnReasonDesc;

        #endregion

        #region IxmlCeted Members

        /// <summary>
        /// Constant true; GetPreviewString below ignores its argument and returns an empty string.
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
        /// Created empty at construction, so items can be appended directly.
        /// </summary>
        [Display(Name = "פרוט ההעברות לפי תיק")]
        public List<MasavPaymentInfo> PaymentsList = new List<MasavPaymentInfo>();
        #endregion


        #region Class array
        /// <summary>
        /// Same name as the nested type in PaymentsFromMasav but without ExternalCaseNumber. The
        /// two are distinct types, so items move between the lists only by copying fields.
        /// </summary>
        public class MasavPaymentInfo
        {
            [Display(Name = "מספר תיק")]
            public string CaseDisplayIdentifier;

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
