using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5010 : השבת הסכום שנתפס
    /// </summary>
    public class RefundedAmountData
    {

        /// <summary>
        /// סכום שהושב לתיק המעוקל 
        /// </summary>
        [Display(Name = "סכום שהושב לתיק המעוקל ")]
        public float RefundedAmount;

        /// <summary>
        /// תאריך השבה
        /// </summary>
        [Display(Name = "תאריך השבה")]
        public DateTime RefundDate;

        /// <summary>
        /// מספר הליך שבוטל
        /// </summary>
        [Display(Name = "מספר הליך שבוטל")]
        public int InitiatingSourceCaseSequenceNum;


        /// <summary>
        /// Returns true unconditionally, whatever the refund amount or date.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores sql and always yields an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
