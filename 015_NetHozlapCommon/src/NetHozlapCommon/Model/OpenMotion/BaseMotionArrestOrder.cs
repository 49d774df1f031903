using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// בקשה לצו מאסר                      
    /// </summary>
    public class BaseMotionArrestOrder 
    {
        /// <summary>
        /// Reuses the eviction address node, so any change to that type also changes the XML of
        /// this motion.
        /// </summary>
        public BaseMotionArrestOrder()
        {
        }
        /// <summary>
        /// כתובת מבקש המאסר
        /// </summary>
        [XmlElement]
        public BaseMotionEvictionWarrant.EvictionAddressNode Address { get; set; }	//בקשה לצו פינוי
        /// <summary>
        /// סכום חוב        
        /// </summary>
        public int OrderCancellationSum { get; set; }
        /// <summary>
        /// האם מבקש שההזמנה תומצא על פי כתובת החייב
        /// </summary>
        public int IsPersonalDelivery  { get; set; } //בקשה לצו מאסר
    }

    
}
