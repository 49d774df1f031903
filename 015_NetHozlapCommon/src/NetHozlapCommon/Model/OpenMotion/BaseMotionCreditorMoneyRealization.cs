using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// The sequence number and sum are strings, so neither is parsed or range-checked here.
    /// </summary>
    public class BaseMotionCreditorMoneyRealization
    {
        public BaseMotionCreditorMoneyRealization() { }
        /// <summary>
        /// מספר רץ של פרטי התיק
        /// </summary>
        public string SourceCaseSequenceNum { get; set; }
        /// <summary>
        /// סכום התיק
        /// </summary>
        public string SeizureSum { get; set; }
    }
}
