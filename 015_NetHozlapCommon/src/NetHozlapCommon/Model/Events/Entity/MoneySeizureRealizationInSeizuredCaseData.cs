using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 4085 : מימוש כספי בתיק המעוקל
    /// </summary>
    public class MoneySeizureRealizationInSeizuredCaseData
    {

        /// <summary>
        /// סכום שמומש מהתיק המעוקל
        /// </summary>
        [Display(Name = "סכום שמומש מהתיק המעוקל")]
        public float RealizedAmount;

        /// <summary>
        /// תאריך מימוש
        /// </summary>
        [Display(Name = "תאריך מימוש")]
        public DateTime RealizedDate;


        /// <summary>
        /// Always true. RealizedAmount and RealizedDate are not examined.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string for any input, and sql is unused.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
