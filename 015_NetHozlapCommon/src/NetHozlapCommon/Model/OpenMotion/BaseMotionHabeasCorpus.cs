/*
 * Habeas corpus motion: an address of the eviction-warrant type, null until set, and an int
 * personal-delivery flag.
 */
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionHabeasCorpus
    {
        [XmlElement]
        public BaseMotionEvictionWarrant.EvictionAddressNode Address { get; set; }

        public int IsPersonalDelivery { get; set; }
    }
}
