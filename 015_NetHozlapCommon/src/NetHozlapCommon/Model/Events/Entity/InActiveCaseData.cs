/*
 * Holds a case's inactivity status text and its planned closing date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class InActiveCaseData
    {
        [Display(Name = "סטטוס חוסר מעש- בעקבות תקנה  126 ד")]
        public String InactivityStatus;

        /// <summary>
        /// This date is not nullable, so a case with no planned closing keeps DateTime.MinValue.
        /// </summary>
        [Display(Name = "תאריך מתוכנן לסגירה")]
        public DateTime PlannedDateForClosingCase;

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
