/*
 * Describes an official-receiver motion over real estate: an address, a list of land parcels,
 * receiver identity and bank details, security terms and a few text flags. Its ReceiverDetailsNode
 * and SecurityDetailsNode are also used by the car and other-asset receiver models, so changing
 * them changes those payloads too. All nodes and the list are created by field initializers.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Model.OpenMotion 
{
    public class BaseMotionDetailsRealEstateOfficialReceiver
    {
        public AddressNode_M26 Address = new AddressNode_M26();

        public class AddressNode_M26
        {
            public String StreetAndBuilding { get; set; }

            public String CityID { get; set; }

            public String ZipCode { get; set; }

            public String IsTerritories { get; set; }

            public String AddressDesc { get; set; }

        }

        /// <summary>
        /// Parcel entries reuse the seizure-registration asset type, so each item is written as an
        /// AssetDetails element.
        /// </summary>
        public List<BaseMotionRealEstateSeizureRegistration.AssetDetails> AssetsDetails = new List<BaseMotionRealEstateSeizureRegistration.AssetDetails>();

        public ReceiverDetailsNode ReceiverDetails = new ReceiverDetailsNode();

        public class ReceiverDetailsNode
        {
            public String IsNewLegalEntity { get; set; }

            public String AuthenticationTypeID { get; set; }

            public String LegalEntityNumber { get; set; }

            public String BankID { get; set; }

            public String BankBranchID { get; set; }

            public String AccountNumber { get; set; }

        }

        public SecurityDetailsNode SecurityDetails = new SecurityDetailsNode();

        public class SecurityDetailsNode
        {

            public String SecurityTypeId { get; set; }

            public String SecuritySum { get; set; }

            public String SecurityValidity { get; set; }

        }

        public String IsResidentialApartment { get; set; }

        public String IsOfficialReceiverAppointed { get; set; }

        public String AdditionalAttachmentDesc { get; set; }

    }
}
