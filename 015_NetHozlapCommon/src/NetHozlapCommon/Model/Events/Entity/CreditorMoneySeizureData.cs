using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 4093 : עיקול ממשי כספי מעקל-מממש בתיק המעקל
    /// </summary>
    public class CreditorMoneySeizureData
    {

        /// <summary>
        /// סכום לעיקול
        /// </summary>
        [Display(Name = "סכום לעיקול")]
        public float SeizureSum;

        /// <summary>
        /// מספר תיק מעקל
        /// </summary>
        [Display(Name = "מספר תיק מעקל")]
        public string CaseDisplayIdentifier;

        /// <summary>
        /// מספר הליך בתיק מעקל
        /// </summary>
        [Display(Name = "מספר הליך בתיק מעקל")]
        public string InitiatingSourceCaseSequenceNum;


        /// <summary>
        /// Always true, with no check on SeizureSum, so a zero or negative sum is still flagged for
        /// update.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string regardless of sql.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
