using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות בית משפט חדש
    /// </summary>
    public class CaseVerdictGroupNew
    {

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
        /// Always returns true, so a new-court verdict record is always flagged for update
        /// regardless of its dates or flags.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// The sql parameter is ignored and the result is always empty, so no preview is produced
        /// for this verdict.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
