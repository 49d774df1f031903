using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5009 : תפיסת סכום
    /// </summary>
    public class CaptureAmountData
    {

        /// <summary>
        /// סכום שנתפס
        /// </summary>
        [Display(Name = "סכום שנתפס")]
        public float CaptureAmount;

        /// <summary>
        /// מספר הליך בתיק המעקל
        /// </summary>
        [Display(Name = "מספר הליך בתיק המעקל")]
        public int InitiatingSourceCaseSequenceNum;


        /// <summary>
        /// Always returns true, even when CaptureAmount is zero.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// The sql argument is unused, and the result is always an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
