/*
 * Holds one new-court-case record as public labelled fields: a case number, a type, a number, a
 * month and a year. It also has the MustUpdate and GetPreviewString pair found on every entity
 * here.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Month and year are ints, so an unset value reads as 0.
    /// </summary>
    public class CaseAlimonyNew
    {
        [Display(Name = "מספר תיק ביטוח לאומי")]
        public string AlimonyCaseNumber;
        /// <summary>
        /// The type is a free string with no GroupName, so no lookup table resolves it.
        /// </summary>
        [Display(Name = "סוג")]
        public string NewCourtCaseTypeId;
        [Display(Name = "מספר")]
        public string NewCourtCaseNumber;
        [Display(Name = "חודש")]
        public int NewCourtCaseMonth;
        [Display(Name = "שנה")]
        public int NewCourtCaseYear;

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
