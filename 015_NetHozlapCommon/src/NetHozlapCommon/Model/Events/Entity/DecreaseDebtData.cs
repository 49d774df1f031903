using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 4407 : קבלת החזר ממס הכנסה
    /// </summary>
    public class DecreaseDebtData
    {

        /// <summary>
        /// סכום
        /// </summary>
        [Display(Name = "סכום")]
        public float DecreaseSum;

        /// <summary>
        /// תאריך
        /// </summary>
        [Display(Name = "תאריך")]
        public DateTime DecreaseDate;

        /// <summary>
        /// הסיבה
        /// </summary>
        [Display(Name = "הסיבה")]
        public string DecreaseReason;


        /// <summary>
        /// Returns true unconditionally, even for a zero DecreaseSum.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// The sql argument is unused, and the result is always empty.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
