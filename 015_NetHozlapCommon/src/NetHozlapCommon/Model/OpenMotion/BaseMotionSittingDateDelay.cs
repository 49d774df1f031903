/*
 * Holds only the original sitting date as a plain string; no format is checked.
 */
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionSittingDateDelay
    {
        
        /// <summary>
        /// תאריך ישיבה (תוסר)
        /// </summary>
        public string OriginalSittingDate { get; set; }
        public BaseMotionSittingDateDelay() { }
    }
}
