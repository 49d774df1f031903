/*
 * Carries a decision in a debt claim: the particular case number, the decision date, and a
 * document string with its file name. The Display attribute on the document field sets
 * AutoGenerateField = true. Both methods return fixed values.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class TrusteeDecisionInDebtClaim
    {
        [Display(Name = "מספר תיק פרטני")]
        public string ParticularCaseNumber;

        [Display(Name = "תאריך הכרעה")]
        public System.DateTime DecisionDebtClaimDate;

        [Display(Name = "שם המסמך")]
        public string DocumentFileName;

        [Display(Name = "מסמך", AutoGenerateField = true)]
        public string Document;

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
