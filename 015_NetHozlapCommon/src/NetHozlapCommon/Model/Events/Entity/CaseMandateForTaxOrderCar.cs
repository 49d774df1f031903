/*
 * Describes a tax-order mandate on cars. The outer fields describe a single car, with property
 * type, registration place, construction-equipment flag and plate number. CarsList holds any
 * number of further CommonCar entries. The list starts empty rather than null, so callers can add
 * entries without creating it first. The outer IsConstructionEquipment is a string, while the
 * per-car one is a Boolean, so the two need conversion to compare. MustUpdate returns true and
 * GetPreviewString returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseMandateForTaxOrderCar
    {
        [Display(Name = "סוג נכס", GroupName = "rt_PropertyType", Description = "Value")]
        public int PropertyTypeId;
        [Display(Name = "מקום רישום הנכס", GroupName = "rt_PropertyRegistrationPlace", Description = "Value")]
        public int PropertyRegistrationPlaceId;        
        [Display(Name = "האם ציוד מכני הנדסי")]
        public string IsConstructionEquipment;
        [Display(Name = "מספר רישוי")]
        public string CarPlateNumber;
        [Display(Name = "ריבוי  רכבים")]
        public List<CommonCar> CarsList = new List<CommonCar>();

        /// <summary>
        /// One entry of CarsList. OrdinalNumber, CarTypeId and Sum are strings, so their order and
        /// amounts are not checked here.
        /// </summary>
        public class CommonCar
        {
            [Display(Name = "מספר סידורי")]
            public string OrdinalNumber;          
            [Display(Name = "מספר רישוי")]
            public string CarPlateNumber;
            [Display(Name = "מזהה סוג רכב", GroupName = "rt_CarType", Description = "Value")]
            public string CarTypeId;
            [Display(Name = "האם ציוד מכני הנדסי")]
            public Boolean IsConstructionEquipment;
            [Display(Name = "סכום")]
            public string Sum;           
        }

        /// <summary>
        /// Returns true for every instance.
        /// </summary>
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
