using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות בית משפט ישנה
    /// </summary>
    public class CaseVerdictGroupOld
    {

        /// <summary>
        /// בית משפט
        /// </summary>
        [Display(Name = "בית משפט", GroupName = "rt_OldCourt", Description = "Value")]
        public int OldCourtCaseCourtId;

        /// <summary>
        /// סוג
        /// </summary>
        [Display(Name = "סוג", GroupName = "rt_CaseCourtOldType", Description = "Value")]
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
        /// תאריך החלטה
        /// </summary>
        [Display(Name = "תאריך החלטה")]
        public DateTime DecisionDate;

        /// <summary>
        /// תאריך המצאה לחייב
        /// </summary>
        [Display(Name = "תאריך המצאה לחייב")]
        public DateTime NotificationDate;

        /// <summary>
        /// ניתן פטור מאגרה בבית המשפט
        /// </summary>
        [Display(Name = "ניתן פטור מאגרה בבית המשפט")]
        public string IsFeeExemptionGranted;

        /// <summary>
        /// האם מצהיר על קביעת מועד מוקדם לביצוע פסק הדין
        /// </summary>
        [Display(Name = "האם מצהיר על קביעת מועד מוקדם לביצוע פסק הדין")]
        public string IsVerdictPredefineAnnouncement;

        /// <summary>
        /// האם ניתן עיקול זמני בבית משפט
        /// </summary>
        [Display(Name = "האם ניתן עיקול זמני בבית משפט")]
        public string IsCourtTempSeizure;


        /// <summary>
        /// Returns true unconditionally. Unlike the new-court variant, this type keys the court by
        /// OldCourtCaseCourtId, but that field is not consulted here.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores sql, including null or empty values, and always returns an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
