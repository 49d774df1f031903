using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5028 : שטר תביעה חדש
    /// </summary>
    public class CasePromissoryNoteNew
    {

        /// <summary>
        /// בית משפט המוסמך לדון בהתנגדות
        /// </summary>
        [Display(Name = "בית משפט המוסמך לדון בהתנגדות", GroupName = "rt_Court", Description = "Value")]
        public int AuthorizedCourtId;

        /// <summary>
        /// הנימוק
        /// </summary>
        [Display(Name = "הנימוק")]
        public string ObjectionExplanation;

        /// <summary>
        /// בית משפט הדן בהתנגדות
        /// </summary>
        [Display(Name = "בית משפט הדן בהתנגדות", GroupName = "rt_Court", Description = "Value")]
        public int ObjectionCourtId;

        /// <summary>
        /// סוג
        /// </summary>
        [Display(Name = "סוג", GroupName = "rt_CaseCourtNewType", Description = "Value")]
        public int NewCourtCaseTypeId;

        /// <summary>
        /// מספר
        /// </summary>
        [Display(Name = "מספר")]
        public string NewCourtCaseNumber;

        /// <summary>
        /// חודש
        /// </summary>
        [Display(Name = "חודש")]
        public int NewCourtCaseMonth;

        /// <summary>
        /// שנה
        /// </summary>
        [Display(Name = "שנה")]
        public int NewCourtCaseYear;


        /// <summary>
        /// Returns true unconditionally, so a new claim-document record is always treated as
        /// requiring an update.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores sql and always yields an empty string, so no preview text comes from this type.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
