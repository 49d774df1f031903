/*
 * Expel-seizure motion with an executive type, a source case sequence, and an address of the
 * eviction-warrant address type that stays null until assigned.
 */
using System;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionExpelSeizure
    {
        public int ExecutiveTypeID { get; set; }

        public String SourceCaseSequenceNum { get; set; }

        [XmlElement]
        public BaseMotionEvictionWarrant.EvictionAddressNode Address { get; set; }
    }
}
