/*
 * Holds how a debit notice was issued and when the debt became final. Both are labelled public
 * fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ConclusiveDate defaults to DateTime.MinValue when not set.
    /// </summary>
    public class CaseFeeType
    {
        /// <summary>
        /// Free text, not a lookup id.
        /// </summary>
        [Display(Name = "הדרך בה הוצאה הודעת החיוב לחייב")]
        public string DebitAnnouncementMode;
        [Display(Name = "המועד בו הפך החוב לחלוט")]
        public DateTime ConclusiveDate;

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
