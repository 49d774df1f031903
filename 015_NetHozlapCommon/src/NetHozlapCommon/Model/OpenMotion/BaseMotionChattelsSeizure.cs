/*
 * Chattels seizure motion data: a chattel type, an executive type id and the address where seizure
 * is requested.
 */
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// בקשה לתפיסת מטלטלין
    /// </summary>
    public class BaseMotionChattelsSeizure 
    {
        public BaseMotionChattelsSeizure()
        {
            // The address is created up front so callers can fill its fields directly. It reuses
            // the eviction warrant address type.
            Address = new BaseMotionEvictionWarrant.EvictionAddressNode(); 
        }
        public string ChattelType { get; set; }
        public int ExecutiveTypeID { get; set; }
        /// <summary>
        /// כתובת תפיסת מטלטלין
        /// </summary>
        [XmlElement]
        public BaseMotionEvictionWarrant.EvictionAddressNode Address { get; set; }	
    }
}
