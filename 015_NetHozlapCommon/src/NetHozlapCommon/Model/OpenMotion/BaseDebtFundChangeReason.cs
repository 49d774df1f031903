using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// The class name differs from the BaseMotion.cs file that holds it. The sum and date are
    /// strings and are sent as written, not parsed.
    /// </summary>
    public class BaseDebtFundChangeReason
    {
        public BaseDebtFundChangeReason()
        {
            
        }
        /// <summary>
        /// שדה 3
        /// </summary>
        public string DecreaseSum { get; set; }
        public string DecreaseDate { get; set; }
        public int ReasonID { get; set; }
    }
}
