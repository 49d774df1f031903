/*
 * Describes a tax-order mandate on real estate. The outer fields give one property by block,
 * parcel, sub-parcel, two part numbers and an address. RealEstateList holds further
 * Common_RealEstate entries and starts empty, not null. Each entry carries its own
 * PropertyRegistrationPlaceId, so entries in one mandate can name different registration places.
 * The outer fields hold only one. Zip codes are ints, so leading zeros are dropped. MustUpdate
 * returns true and GetPreviewString returns an empty string.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseMandateForTaxOrderRealEstate
    {
        [Display(Name = "סוג נכס", GroupName = "rt_PropertyType", Description = "Value")]
        public int PropertyTypeId;
        [Display(Name = "מקום רישום הנכס", GroupName = "rt_PropertyRegistrationPlace", Description = "Value")]
        public int PropertyRegistrationPlaceId;
        [Display(Name = "גוש")]
        public int Block;
        [Display(Name = "חלקה")]
        public int Parcel;
        [Display(Name = "תת חלקה")]
        public int SubParcel;
        [Display(Name = "חלקים 1")]
        public int ParcelPart1;
        [Display(Name = "חלקים 2")]
        public int ParcelPart2;
        [Display(Name = "כתובת")]
        public string StreetAndBuilding;
        [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
        public int CityId;
        [Display(Name = "מיקוד")]
        public int ZipCode;
        [Display(Name = "תאור כתובת")]
        public string AddressDesc;        
        [Display(Name = "ריבוי  מקרקעין")]
        public List<Common_RealEstate> RealEstateList = new List<Common_RealEstate>();

        /// <summary>
        /// In each entry, Block is an int, but Parcel, SubParcel and both part fields are strings.
        /// The outer class keeps the same names as ints. Copying a parcel of 12 from the outer
        /// class needs a conversion to "12", and the reverse needs parsing.
        /// </summary>
        public class Common_RealEstate
        {
            [Display(Name = "גוש")]
            public int Block;
            [Display(Name = "חלקה")]
            public string Parcel;
            [Display(Name = "תת חלקה")]
            public string SubParcel;
            [Display(Name = "חלקים 1")]
            public string ParcelPart1;
            [Display(Name = "חלקים 2")]
            public string ParcelPart2;
            [Display(Name = "כתובת")]
            public string StreetAndBuilding;
            [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
            public int CityId;
            [Display(Name = "מיקוד")]
            public int ZipCode;
            [Display(Name = "תאור כתובת")]
            public string AddressDesc;
            /// <summary>
            /// This per-entry registration place is independent of the outer
            /// PropertyRegistrationPlaceId, and nothing here keeps the two in step.
            /// </summary>
            [Display(Name = "מקום רישום הנכס", GroupName = "rt_PropertyRegistrationPlace", Description = "Value")]
            public int PropertyRegistrationPlaceId;
        }

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
