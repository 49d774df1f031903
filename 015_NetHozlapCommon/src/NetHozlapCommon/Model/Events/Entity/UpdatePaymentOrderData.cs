using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Represents an update payment order data.
    /// ישות זוגי עדכון הוראת תשלום
    /// </summary>
    public class UpdatePaymentOrderData
    {
        /// <summary>
        /// Represents Payment Order Id from SOLV account page.
        /// מזהה הוראת תשלום- מהדף חשבון
        /// </summary>
        [Display(Name = "מזהה הוראת תשלום- מהדף חשבון")]
        public int PaymentOrderId;

        /// <summary>
        /// Represents Order Date.
        /// תאריך עדכון
        /// </summary>
        [Display(Name = "תאריך עדכון")]
        public DateTime OrderDate;
        
        /// <summary>
        /// Represents SAP Updated Payment Status
        /// סטאטוס עדכני של הוראת התשלום
        /// </summary>
        [Display(Name = "סטאטוס עדכני של הוראת התשלום", GroupName = "rt_SAPPaymentReceiptStatus", Description = "Value")]
        public int SapUpdatedPaymentStatus;

        /// <summary>
        /// Represents SAP Payment Method Type Id
        /// שיטת תשלום עדכנית- מרכז סליקה בנקאי/שיק
        /// </summary>
        [Display(Name = "שיטת תשלום עדכנית- מרכז סליקה בנקאי/שיק", GroupName = "rt_SAPPaymentMethodType", Description = "Value")]
        public string SapPaymentMethodTypeId;

        /// <summary>
        /// Represents Payment Identifier
        /// מספר שיק עדכני/מספר מס'ב
        /// </summary>
        [Display(Name = "מספר שיק עדכני/מספר מס''ב")]
        public string PaymentIdentifier;

        /// <summary>
        /// Represents Refund Sum
        /// סכום ההחזר לתשלום
        /// </summary>
        [Display(Name = "סכום ההחזר לתשלום")]
        public double RefundSum;

        /// <summary>
        /// Always returns true, so the payment order update is applied without comparing any field.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }
        /// <summary>
        /// The sql argument is not used; the preview is always an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
