/*
 * Holds a guarantee refund as public fields whose Display attributes supply each label and, for
 * the id type, a lookup table. The two methods return fixed values and read no field.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    /// <summary>
    /// Guarantee returned to the person who deposited it, identified by id type and number.
    /// </summary>
    public class RefundGuaranteeToDepositorInCaseData
    {
        #region Properties

        /// <summary>
        /// Float, so an amount past about seven significant digits is rounded.
        /// </summary>
        [Display(Name = "סכום שהוחזר")]
        public float RefundPaymentSum;

        /// <summary>
        /// Looked up in rt_AuthenticationType.
        /// </summary>
        [Display(Name = "סוג זיהוי של המפקיד", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        /// <summary>
        /// Read together with AuthenticationTypeId; no check here ties the number to that type.
        /// </summary>
        [Display(Name = "מספר זיהוי של המפקיד")]
        public string LegalEntityNumber;

        [Display(Name = "שם פרטי המפקיד")]
        public string FirstName;

        [Display(Name = "שם משפחה המפקיד")]
        public string LastName;


        #endregion


        #region IxmlCeted Members

        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// The sql argument is never read.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }

        #endregion
    }
}
