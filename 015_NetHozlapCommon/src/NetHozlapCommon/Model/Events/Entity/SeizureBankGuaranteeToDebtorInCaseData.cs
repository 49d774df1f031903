/*
 * Records a forfeited bank-guarantee sum for the debtor in the same case. The debtor is identified
 * by an authentication-type id, an identity number and first and last names.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class SeizureBankGuaranteeToDebtorInCaseData
    {
        /// <summary>
        /// A float, so a sum such as 1234567.89 is stored as 1234567.875.
        /// </summary>
        [Display(Name = "סכום שחולט")]
        public float ReturnSum;

        [Display(Name = "סוג זיהוי של חייב", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        [Display(Name = "מספר זיהוי של החייב")]
        public string LegalEntityNumber;

        [Display(Name = "שם פרטי החייב")]
        public string FirstName;

        [Display(Name = "שם משפחה החייב")]
        public string LastName;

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
