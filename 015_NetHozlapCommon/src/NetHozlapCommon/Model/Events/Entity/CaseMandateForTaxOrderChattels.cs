/*
 * Describes a tax-order mandate on chattels. The outer fields give one chattel description and its
 * address, with a city id and an int zip. ChattelsList holds further CommonChattels entries with
 * the same address shape. The list is created empty with the instance, so it is never null unless
 * it is reassigned. The methods return fixed values.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseMandateForTaxOrderChattels
    {
        [Display(Name = "סוג נכס", GroupName = "rt_PropertyType", Description = "Value")]
        public int PropertyTypeId;
        [Display(Name = "מקום רישום הנכס", GroupName = "rt_PropertyRegistrationPlace", Description = "Value")]
        public int PropertyRegistrationPlaceId;
        [Display(Name = "תיאור המיטלטלין")]
        public string ChattelDesc;       
        [Display(Name = "כתובת")]
        public string StreetAndBuilding;
        [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
        public int CityId;
        [Display(Name = "מיקוד")]
        public int ZipCode;
        [Display(Name = "תאור כתובת")]
        public string AddressDesc;            
        /// <summary>
        /// Entries carry no registration place or property type of their own. Only the outer
        /// PropertyTypeId and PropertyRegistrationPlaceId exist for the whole mandate.
        /// </summary>
        [Display(Name = "ריבוי  מיטלטלין")]
        public List<CommonChattels> ChattelsList = new List<CommonChattels>();

        /// <summary>
        /// One extra chattel with its own address. Unset CityId and ZipCode read as 0.
        /// </summary>
        public class CommonChattels
        {
            [Display(Name = "תיאור המיטלטלין")]
            public string ChattelDesc;    
            [Display(Name = "כתובת")]
            public string StreetAndBuilding;
            [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
            public int CityId;
            [Display(Name = "מיקוד")]
            public int ZipCode;
            [Display(Name = "תאור כתובת")]
            public string AddressDesc;
        }

        /// <summary>
        /// Returns true without reading any field.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string for any sql, null included.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
