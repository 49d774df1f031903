/*
 * Formal sale order with an asset type and separate nodes for real estate, car, other asset and
 * purchaser. None of the nodes is created on construction. Nothing here ties AssetTypeID to which
 * node is filled, so any node left null is simply omitted from the XML.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionFormalSaleOrder
    {
        public String AssetTypeID { get; set; }

        public RealEstateDetailseNode RealEstateDetails { get; set; }

        public class RealEstateDetailseNode
        {
            public String Block { get; set; }

            public String Parcel { get; set; }

            public String SubParcel { get; set; }
        }

        public CarDetailsNode CarDetails { get; set; }

        public class CarDetailsNode
        {
            public String CarNumber { get; set; }
        }

        public OtherAssetDetailsNode OtherAssetDetails { get; set; }

        public class OtherAssetDetailsNode
        {
            public String OtherAssetTypeID { get; set; }
        }

        public PurchaseDetailsNode PurchaseDetails { get; set; }

        /// <summary>
        /// Purchaser identity is a separate node here, while the sale-approval model keeps the same
        /// fields flat.
        /// </summary>
        public class PurchaseDetailsNode
        {
            public String PurchaseAuthenticationTypeID { get; set; }

            public String PurchaserIdentificationNumber { get; set; }

            public String PurchaserFirstName { get; set; }

            public String PurchaserLastName { get; set; }
        }
    }
}
