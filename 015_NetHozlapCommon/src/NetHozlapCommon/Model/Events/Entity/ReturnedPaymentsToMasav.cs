/*
 * Extends PaymentsToMasav, inheriting its header fields and receipt tree, and adds a cancellation
 * date, a coded status and a return reason. It also declares the two constant methods that the
 * base class does not have.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class ReturnedPaymentsToMasav : PaymentsToMasav
    {
        #region Properties
        [Display(Name = "תאריך ביטול מס\"ב")]
        public DateTime MasavCancellationDate;

        [Display(Name = "סטאטוס עדכני של הוראת התשלום", GroupName = "rt_SAPPaymentReceiptStatus", Description = "Value")]
        public int SAPPaymentReceiptStatusID;

        /// <summary>
        /// A string code whose Prompt pairs its name with SAPPaymentReceiptStatusID above.
        /// </summary>
        [Display(Name = "סיבה לביטול מס\"ב", GroupName = "rt_MasavReturnReason.SAPPaymentReceiptStatusID", Description = "MasavReturnReasonDesc", Prompt = "SAPPaymentReceiptStatusID:MasavReturnReasonID")]
        public string MasavReturnReasonID;

        [Display(Name = "תאור")]
        public string MasavReturnReasonDesc;

        #endregion




        #region IxmlCeted Members

        /// <summary>
        /// Declared here, not inherited; the base type has no such method.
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
    }
}
