/*
 * Same field names and types as SeizureBankGuaranteeToDebtorInCaseData, so code mapping one class
 * can map the other by name. The difference is in the labels, which describe the receiving party
 * as a third party or a party in the case rather than the debtor.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class SeizureBankGuaranteeToDebtorInDiffCaseData
    {
        [Display(Name = "הסכום שחולט")]
        public float ReturnSum;

        [Display(Name = "סוג זיהוי גורם מקבל- צד ג או גורם בתיק", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        [Display(Name = "מספר זיהוי גורם מקבל- צד ג או גורם בתיק")]
        public string LegalEntityNumber;

        [Display(Name = "שם פרטי הגורם המקבל")]
        public string FirstName;

        [Display(Name = "שם משפחה הגורם המקבל")]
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
