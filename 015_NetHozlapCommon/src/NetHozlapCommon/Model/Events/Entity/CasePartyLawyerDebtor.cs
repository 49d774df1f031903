/*
 * Holds the contact details of a party in a case along with the number of the debtor it
 * represents: identity, name, phone, email and one address. The address has a local form, with a
 * city code tied by GroupName to rt_City, and a foreign form with city and country as text. Which
 * set is filled is not enforced here. ZipCode is an int, so it drops leading zeros and reads 0
 * when absent. The two methods return true and an empty string without reading any field.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CasePartyLawyerDebtor
    {
        [Display(Name = "מספר זיהוי")]
        public string                              LegalEntityNumber;

        [Display(Name="מספר החייב המיוצג")]
        public string                              RepresentatedDebtorNumber;

        [Display(Name="שם פרטי")]
        public string                              FirstName;

        [Display(Name="שם משפחה")]
        public string                              LastName;

        [Display(Name="מספר טלפוןץ")]
        public string                              PhoneNumber;

        [Display(Name="מייל")]
        public string                              EmailAddress;

        [Display(Name="מקור הכתובת", GroupName = "rt_LegalEntityAddressSource", Description = "Value")]
        public int                                 LegalEntityAddressSourceID;

        [Display(Name="לידי")]
        public string                              Recipient;
        
        [Display(Name="רחוב ובית")]
        public string                              StreetName;
        
        [Display(Name="ישוב", GroupName = "rt_City", Description = "Value")]
        public int                                 CityID;
        
        [Display(Name="ישוב חוץ לארץ")]
        public string                              ForeignCity;
        
        [Display(Name="מיקוד")]
        public int                                 ZipCode;
        
        [Display(Name="ארץ")]
        public string                              CountryName;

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
