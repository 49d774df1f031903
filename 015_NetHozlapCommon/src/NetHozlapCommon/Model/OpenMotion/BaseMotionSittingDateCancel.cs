/*
 * Carries only the original sitting date, kept as a string, so no date format is checked.
 */
using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionSittingDateCancel
    {
        public BaseMotionSittingDateCancel() { }
        /// <summary>
        /// תאריך ישיבה (תוסר)
        /// </summary>
        public string OriginalSittingDate { get; set; }
    }
}
