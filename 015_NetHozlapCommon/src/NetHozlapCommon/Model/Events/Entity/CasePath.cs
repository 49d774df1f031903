using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מסלול תיק
    /// </summary>
    public class CasePath
    {

        /// <summary>
        /// סוג המסלול הנוכחי
        /// </summary>
        [Display(Name = " ")]
        public string PathType;

        /// <summary>
        /// תאריך כניסה למסלול
        /// </summary>
        [Display(Name = "תאריך כניסה למסלול ")]
        public DateTime StartDate;

        /// <summary>
        /// תאריך יציאה
        /// </summary>
        [Display(Name = "תאריך יציאה ")]
        public DateTime EndDate;

    }
}
