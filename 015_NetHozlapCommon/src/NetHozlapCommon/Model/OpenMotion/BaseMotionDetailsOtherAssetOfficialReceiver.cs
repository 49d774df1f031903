/*
 * Other-asset counterpart of the car receiver motion: a list of asset entries plus the shared
 * receiver and security nodes from the real-estate receiver model.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionDetailsOtherAssetOfficialReceiver
    {
        /// <summary>
        /// Renames each list item to AssetDetails inside the AssetsDetails wrapper, instead of
        /// using the nested type's own name.
        /// </summary>
        [XmlArrayItem("AssetDetails")]
        public List<AssetsDetailsNode_M67> AssetsDetails = new List<AssetsDetailsNode_M67>();

        public class AssetsDetailsNode_M67
        {
            public String OtherAssetTypeID { get; set; }

            public String OtherAssetTypeDesc { get; set; }
        }

        public BaseMotionDetailsRealEstateOfficialReceiver.ReceiverDetailsNode ReceiverDetails = new BaseMotionDetailsRealEstateOfficialReceiver.ReceiverDetailsNode();

        public BaseMotionDetailsRealEstateOfficialReceiver.SecurityDetailsNode SecurityDetails = new BaseMotionDetailsRealEstateOfficialReceiver.SecurityDetailsNode();
    }
}
