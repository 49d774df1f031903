using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות בית משפט אחר
    /// </summary>
    public class CaseVerdictGroupOther
    {

        /// <summary>
        /// סוג תיק אחר
        /// </summary>
        [Display(Name = "סוג תיק אחר")]
        public string ExternalCaseTypeId;

        /// <summary>
        /// מספר תיק אחר
        /// </summary>
        [Display(Name = "מספר תיק אחר")]
        public string ExternalCaseNumber;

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
        /// Always true. The external case type and number are plain strings with no lookup table,
        /// and nothing here validates them.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Always returns an empty string, and sql is never read.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
