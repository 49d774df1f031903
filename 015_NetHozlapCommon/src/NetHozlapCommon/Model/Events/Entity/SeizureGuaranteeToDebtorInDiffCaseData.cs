/*
 * Describes a guarantee sum forfeited to another case. It holds the receiving case's display
 * number, the debtor there by identity type and number, and a first name only, with no last-name
 * field.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class SeizureGuaranteeToDebtorInDiffCaseData
    {
        [Display(Name = "סכום שחולט לתיק אחר")]
        public float PaymentSum;

        /// <summary>
        /// A display identifier string, not a numeric case id.
        /// </summary>
        [Display(Name = "מספר תיק מקבל")]
        public string CaseDisplayIdentifier;

        [Display(Name = "סוג זיהוי חייב בתיק מקבל", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        [Display(Name = "מספר זיהוי חייב בתיק מקבל")]
        public string LegalEntityNumber;

        [Display(Name = "שם פרטי החייב בתיק")]
        public string FirstName;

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
