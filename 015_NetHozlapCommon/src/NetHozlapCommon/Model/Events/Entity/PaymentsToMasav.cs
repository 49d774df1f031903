/*
 * Models one debit as header fields (first and last name, charged sum, payment run id, date, bank,
 * branch, account and clearing id) above a three-level tree. ReceiptsList holds MasavReceiptInfo
 * items, each of these has a PaymentRequestInfoList, and each payment request holds an
 * InfoOrderOrExeProList. Every list is created empty when its owner is constructed, so a tree can
 * be built by adding items at each level without null checks. Unlike its siblings, the class has
 * no MustUpdate or GetPreviewString; ReturnedPaymentsToMasav derives from it and adds them.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using NetHozlapCommon.Model.Common.Validation;

    public class PaymentsToMasav
    {
        #region Properties

        [Display(Name = "מספר רישיון")]
        public string CaseDebtorId;

        [Display(Name = "שם פרטי של הזוכה")]
        public string LastName;

        [Display(Name = "שם משפחה של הזוכה")]
        public string FirstName;

        [Display(Name = "סכום שחויב")]
        public float Sum;

        [Display(Name = "מס' ריצת תשלום")]
        public string PaymentIdentifier;

        [Display(Name = "תאריך חיוב")]
        public DateTime PaymentDate;

        [Display(Name = "מס' חשבון ממנו נלקח הכסף")]
        public string AccountNumber;

        [Display(Name = "מס' בנק ממנו נלקח הכסף")]
        public int BankId;

        [Display(Name = "מס' סניף ממנו נלקח הכסף")]
        public int BranchId;

        [Display(Name = "מזהה חד ערכי")]
        public int BankClearingPaymentId;


        #endregion


        #region Array

        /// <summary>
        /// Example: one receipt covering two payment requests, each tied to one order, is one
        /// ReceiptsList item holding two PaymentRequestInfoList items, each with one
        /// InfoOrderOrExeProList item.
        /// </summary>
        [Display(Name = "מידע בעניין קבלה")]
        public List<MasavReceiptInfo> ReceiptsList = new List<MasavReceiptInfo>();
        #endregion


        #region Class array
        public class MasavReceiptInfo
        {
            [Display(Name = "מספר קבלה")]
            public string ReceiptNumber;

            [Display(Name = "סכום בקבלה")]
            public float ReceiptSum;

            [Display(Name = "סוג חיוב")]
            public string DebitType;

            [Display(Name = "מידע בעניין קבלה")]
            public List<PaymentRequestInfo> PaymentRequestInfoList = new List<PaymentRequestInfo>();

            #region Class array 2
            /// <summary>
            /// Nested inside MasavReceiptInfo, so outside code names it
            /// PaymentsToMasav.MasavReceiptInfo.PaymentRequestInfo.
            /// </summary>
            public class PaymentRequestInfo
            {
                [Display(Name = "מספר שובר /דרישת תשלום",GroupName="")]
                public string PaymentDocumentNumber;

                [Display(Name = "סכום שובר  /דרישת תשלום")]
                public float RequestSum;

                [Display(Name = "מספר תיק")]
                public string CaseDisplayIdentifier;

                [Display(Name = "מספר תיק חיצוני")]
                public string ExternalCaseNumber;

                [Display(Name = "סוג שובר")]
                public string PaymentRequestTypeDescription;

                /// <summary>
                /// Created per payment request, so each request owns its own order list and two
                /// requests never share one.
                /// </summary>
                [Display(Name = "מידע בעניין קבלה")]
                public List<InfoOrderOrExePro> InfoOrderOrExeProList = new List<InfoOrderOrExePro>();

                #region Class array 3
                public class InfoOrderOrExePro
                {
                    [Display(Name = "מספר הליך")]
                    public string SourceCaseSequenceNum;

                    /// <summary>
                    /// An int code with a GroupName, while the procedure number beside it is a free
                    /// string.
                    /// </summary>
                    [Display(Name = "סוג צו", GroupName = "rt_OrderType", Description = "Value")]
                    public int OrderID;
                }
                #endregion

            }
            #endregion
        }
        #endregion
    }
}
