/*
 * Holds a paid sum, a coded reason, and an identification type and number as labelled public
 * fields, with no logic beyond two methods that return constants.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class PaidGuaranteeData
    {
        #region Properties

        [Display(Name = "סכום ששולם")]
        public float GuaranteeSum;

        [Display(Name = "סיבת עירבון", GroupName = "rt_FinancialGuaranteeReasonType", Description = "Value")]
        public int GuaranteeReasonTypeID;

        [Display(Name = "סוג זיהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeID;

        /// <summary>
        /// Kept as a string, so leading zeros and non-digit characters are preserved exactly as
        /// given.
        /// </summary>
        [Display(Name = "מספר זיהוי של החייב")]
        public string LegalEntityNumber;


        #endregion

        #region IxmlCeted Members

        /// <summary>
        /// Constant true; reads no field.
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
