/*
 * Real-estate seizure registration: a details node and a list of land parcels, both created by
 * field initializers. Its AssetDetails type is also used for the parcel list of the real-estate
 * receiver model.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionRealEstateSeizureRegistration
    {

        public RealEstateSeizurevDetailsNode RealEstateSeizurevDetails = new RealEstateSeizurevDetailsNode();
        public class RealEstateSeizurevDetailsNode
        {
            public String ExecutiveTypeID { get; set; }

            public String LegalEntityID { get; set; }

            public String PrivilegesResultingFromWarning { get; set; }

            public String PersonalDelivery { get; set; }
        }

        /// <summary>
        /// Each entry is written as an AssetDetails element inside an AssetsDetails wrapper.
        /// </summary>
        public List<AssetDetails> AssetsDetails = new List<AssetDetails>();

        public class AssetDetails
        {
            public String Block { get; set; }

            public String Parcel { get; set; }

            public String SubParcel { get; set; }

            public String ParcelPart1 { get; set; }

            public String ParcelPart2 { get; set; }
        }
    }
}
