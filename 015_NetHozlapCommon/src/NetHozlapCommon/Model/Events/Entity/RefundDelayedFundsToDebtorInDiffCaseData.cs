/*
 * Records a sum moved to another case: the ordinal number, the float amount, the receiving case's
 * identifier, and the identification type, number and name of a party in that case. Fields are
 * public and labelled, and the two methods return fixed values.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class RefundDelayedFundsToDebtorInDiffCaseData
    {
        #region Properties

        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

        [Display(Name = "סכום שהועבר לתיק אחר")]
        public float RefundPaymentSum;

        /// <summary>
        /// Kept as a string, so the case identifier's format is preserved as given.
        /// </summary>
        [Display(Name = "מספר תיק מקבל")]
        public string CaseDisplayIdentifier;

        /// <summary>
        /// The only field here with a GroupName; the identification number and names beside it are
        /// free strings.
        /// </summary>
        [Display(Name = "סוג זיהוי של חייב בתיק מקבל", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        [Display(Name = "מספר זיהוי של חייב בתיק מקבל")]
        public string LegalEntityNumber;

        [Display(Name = "שם פרטי החייב בתיק")]
        public string FirstName;

        [Display(Name = "שם משפחה החייב בתיק")]
        public string LastName;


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
