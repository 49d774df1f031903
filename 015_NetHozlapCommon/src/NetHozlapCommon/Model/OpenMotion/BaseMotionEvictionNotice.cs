/*
 * Eviction notice with an executive type, a date kept as text, and an address of the
 * eviction-warrant address type.
 */
using System;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionEvictionNotice
    {
        /// <summary>
        /// Creates the address, so it is never null on a new notice and is always written.
        /// </summary>
        public BaseMotionEvictionNotice()
        {
            EvictionAddress = new BaseMotionEvictionWarrant.EvictionAddressNode();
        }

        public int ExecutiveTypeID { get; set; }

        public String EvictionDate { get; set; }

        [XmlElement]
        public BaseMotionEvictionWarrant.EvictionAddressNode EvictionAddress { get; set; }
    }
}
