/*
 * Holds a forfeited guarantee payment for the debtor in the same case: the float PaymentSum and
 * the debtor's identity type and number. Unlike the bank-guarantee variant, it has no name fields.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
        public class SeizureGuaranteeToDebtorInCaseData
    {
        [Display(Name = "סכום שחולט")]
        public float PaymentSum;

        [Display(Name = "סוג זיהוי של חייב", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        [Display(Name = "מספר זיהוי של החייב")]
        public string LegalEntityNumber;

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
