/*
 * Describes one assignment: the assigned person's identification, name and address, the decision,
 * start and end dates, a status, a guarantee type and expiry, and an asset-type code. These are
 * followed by three asset lists for cars, other assets and real estate. Each asset type carries
 * its own AssetPartiesList of AssetParty entries, and AssetParty is declared once at the outer
 * level, so all three lists use the same party shape. Every list is created empty at construction.
 * The class has no methods, so it is filled and read purely through its public fields.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;
    using System.Collections.Generic;

    public class ReceiverAssignmentData
    {
        #region Properties

        [Display(Name = "מספר מינוי כונס בתיק")]
        public int AssignmentId;
        [Display(Name = "סוג זיהוי כונס")]
        public int AuthenticationTypeId;
        [Display(Name = "מספר זיהוי כונס")]
        public string LegalEntityNumber;
        [Display(Name = "שם משפחה כונס")]
        public string LastName;
        [Display(Name = "שם פרטי כונס")]
        public string FirstName;
        [Display(Name = "רחוב")]
        public string StreetName;
        /// <summary>
        /// CityId and ZipCode are ints, so a zip code given as 01234 is stored as 1234.
        /// </summary>
        [Display(Name = "ישוב")]
        public int CityId;
        [Display(Name = "מיקוד")]
        public int ZipCode;
        [Display(Name = "תאריך  החלטה")]
        public DateTime DecisionDate;
        [Display(Name = "סטאטוס המינוי", GroupName = "rt_AssignmentStatus", Description = "Value")]
        public int AssignmentStatus;
        /// <summary>
        /// Start and end are independent DateTime fields; nothing here checks that the end follows
        /// the start, and an unset end stays DateTime.MinValue.
        /// </summary>
        [Display(Name = "תאריך שבו המינוי נכנס לתוקף")]
        public DateTime AssignmentStartDate;
        [Display(Name = "תאריך סיום מינוי")]
        public DateTime AssignmentEndDate;
        [Display(Name = "הערה")]
        public string Remark;
        [Display(Name = "סוג ערובה",GroupName = "rt_OfficialReceiverGuaranteeType", Description = "Value")]
        public int OfficialReceiverGuaranteeType;
        [Display(Name = "תוקף ערובה")]
        public DateTime GuaranteeExpirationDate;
        /// <summary>
        /// A single code on the assignment itself, separate from which of the three lists below
        /// hold items.
        /// </summary>
        [Display(Name = "סוג נכס",GroupName = "rt_AssetType", Description = "Value")]
        public int AssetType;

        #endregion



        #region Array
        /// <summary>
        /// Display Name is empty on all three lists and on every nested party list.
        /// </summary>
        [Display(Name = "")]
        public List<Car> CarsList = new List<Car>();


        [Display(Name = "")]
        public List<OtherAssets> OtherAssetsList = new List<OtherAssets>();


        [Display(Name = "")]
        public List<RealEstate> RealEstateList = new List<RealEstate>();


        #endregion



        #region Class array
        public class Car
        {

            [Display(Name = "מספר רכב")]
            public string CarPlateNumber;

            /// <summary>
            /// Held as a string even though the name ends in Id.
            /// </summary>
            [Display(Name = "דגם רכב")]
            public string CarTypeId;

            /// <summary>
            /// Nullable, so null can mark a missing answer while 0 remains an ordinary value.
            /// </summary>
            [Display(Name = "צמ\"ה(האם ציוד מכני(")]
            public int? IsConstructionEquipment;

            #region Array2
            /// <summary>
            /// Each car gets its own party list at construction, so parties added to one car never
            /// appear on another.
            /// </summary>
            [Display(Name = "")]
            public List<AssetParty> AssetPartiesList = new List<AssetParty>();

            #endregion
        }
        public class OtherAssets
        {

            [Display(Name = "סוג נכס אחר", GroupName = "rt_OtherAssetType", Description = "Value")]
            public int OtherAssetTypeID;


            [Display(Name = "תאור")]
            public string OtherAssetTypeDesc;



            #region Array2
            [Display(Name = "")]
            public List<AssetParty> AssetPartiesList = new List<AssetParty>();

            #endregion
        }
        public class RealEstate
        {

            /// <summary>
            /// Block, Parcel, SubParcel and ParcelParts are strings, kept exactly as entered rather
            /// than parsed; CityId is the only int in this type.
            /// </summary>
            [Display(Name = "גוש ")]
            public string Block;


            [Display(Name = "חלקה")]
            public string Parcel;


            [Display(Name = "תת חלקה")]
            public string SubParcel;

            [Display(Name = "חלקים")]
            public string ParcelParts;

            [Display(Name = "רחוב ו מספר בית")]
            public string StreetAndBuilding;

            [Display(Name = "ישוב")]
            public int CityId;

            [Display(Name = "תיאור")]
            public string AddressDesc;


            #region Array2
            [Display(Name = "")]
            public List<AssetParty> AssetPartiesList = new List<AssetParty>();

            #endregion
        }
        #endregion

        #region Class array 2
        /// <summary>
        /// Used by Car, OtherAssets and RealEstate. A person linked to two assets appears as a
        /// separate AssetParty in each asset's list, and nothing links the copies.
        /// </summary>
        public class AssetParty
        {
            [Display(Name = "סוג זיהוי")]
            public int AuthenticationTypeId;

            [Display(Name = "מספר זיהוי")]
            public string LegalEntityNumber;

            [Display(Name = "שם פרטי")]
            public string FirstName;

            [Display(Name = "שם משפחה")]
            public string LastName;

            /// <summary>
            /// A plain int with no GroupName, unlike coded fields such as OtherAssetTypeID.
            /// </summary>
            [Display(Name = "קשר צד לנכס")]
            public int AssetPartyId;





        }
        #endregion

    }
}
