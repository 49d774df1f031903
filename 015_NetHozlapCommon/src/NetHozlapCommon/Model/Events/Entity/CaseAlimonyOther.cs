/*
 * Holds three string references that link a case to a National Insurance case number and to
 * another external case, given by its type and number. The type is kept as a string, and its
 * methods return fixed values.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseAlimonyOther
    {
        [Display(Name = "מספר תיק ביטוח לאומי")]
        public string AlimonyCaseNumber;
        [Display(Name = "סוג תיק אחר")]
        public string ExternalCaseTypeId;
        [Display(Name = "מספר תיק אחר")]
        public string ExternalCaseNumber;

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
