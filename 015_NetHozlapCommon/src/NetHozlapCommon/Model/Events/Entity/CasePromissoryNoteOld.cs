using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5027 : שטר תביעה ישן
    /// </summary>
    public class CasePromissoryNoteOld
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
        /// בית משפט
        /// </summary>
        [Display(Name = "בית משפט", GroupName = "rt_oldcourt", Description = "Value")]
        public int OldCourtCaseCourtId;

        /// <summary>
        /// סוג
        /// </summary>
        [Display(Name = "סוג", GroupName = "rt_casecourtoldtype", Description = "Value")]
        public int OldCourtCaseTypeId;

        /// <summary>
        /// שנה
        /// </summary>
        [Display(Name = "שנה", GroupName = "", Description = "")]
        public int OldCourtCaseYear;

        /// <summary>
        /// מספר
        /// </summary>
        [Display(Name = "מספר", GroupName = "", Description = "")]
        public string OldCourtCaseNumber;

        /// <summary>
        /// שם התיק
        /// </summary>
        [Display(Name = "שם התיק", GroupName = "", Description = "")]
        public string CaseName;  


        /// <summary>
        /// Always true, with no check of the old court, type, year or number fields.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// The sql argument is unused, and the result is always an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
