using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 4096 : מימוש כספי בתיק המממש
    /// </summary>
    public class CreditorMoneySeizureRealizationData
    {

        /// <summary>
        /// סכום שמומש
        /// </summary>
        [Display(Name = "סכום שמומש")]
        public float RefundPaymentSum;

        /// <summary>
        /// מספר תיק מממש
        /// </summary>
        [Display(Name = "מספר תיק מממש")]
        public string CaseDisplayIdentifier;

        /// <summary>
        /// מספר הליך
        /// </summary>
        [Display(Name = "מספר הליך")]
        public int InitiatingSourceCaseSequenceNum;


        /// <summary>
        /// Always returns true, so every realization record in the realizing case is flagged for
        /// update.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// The sql argument is ignored, and the preview is always empty.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
