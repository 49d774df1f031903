/*
 * Eviction warrant fields plus the address node type that the notice, expel-seizure and
 * habeas-corpus models also use. Here the address is not created on construction and stays null
 * until set.
 */
using System;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionEvictionWarrant
    { 
        public String SourceCaseSequenceNum { get; set; }

        public int ExecutiveTypeID { get; set; }

        public String EvictionDate { get; set; }

        public String RemarkEvictionDate { get; set; }

        [XmlElement]
        public EvictionAddressNode EvictionAddress { get; set; }

        public class EvictionAddressNode
        {
            public String StreetAndBuilding { get; set; }

            /// <summary>
            /// City, zip and the territories flag are ints in this node, so an unset one is written
            /// as 0.
            /// </summary>
            public int CityID { get; set; }

            public int ZipCode { get; set; }

            public String AddressDesc { get; set; }

            public int IsTerritories { get; set; }
        }
    }
}
