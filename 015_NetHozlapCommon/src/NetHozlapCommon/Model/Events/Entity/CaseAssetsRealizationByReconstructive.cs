/*
 * Describes one registered real-estate asset by block, parcel, sub-parcel, two part numbers and an
 * address. The registration place and the city are int ids with GroupName and Description pairs.
 * ZipCode is an int, so a zip with leading zeros loses them. An unset id or number reads as 0.
 * MustUpdate always returns true, and GetPreviewString returns an empty string.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseAssetsRealizationByReconstructive
    {
        [Display(Name = "מקום רישום הנכס", GroupName = "rt_PropertyRegistrationPlace", Description = "Value")]
        public int PropertyRegistrationPlaceId;
        [Display(Name = "גוש")]
        public int Block;           
        [Display(Name = "חלקה")]
        public int Parcel;         
        [Display(Name = "תת חלקה")]
        public int SubParcel;        
        /// <summary>
        /// ParcelPart1 and ParcelPart2 are independent ints. No code here relates them or checks
        /// their range.
        /// </summary>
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
