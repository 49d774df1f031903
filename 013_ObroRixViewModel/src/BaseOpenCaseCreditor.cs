/*
 * Holds one creditor row of a case-opening form: minor and territory flags, name, ID type and
 * number, address, phone, email and two notification opt-in flags. The constructor sets every
 * string to empty, and the four bools start false.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class BaseOpenCaseCreditor
    {
        public BaseOpenCaseCreditor()
        {
            NameFirst = string.Empty;
            NameLast = string.Empty;
            IdType = string.Empty;
            IdNum = string.Empty;
            StreetAndHousedNum = string.Empty;
            City = string.Empty;
            ZipCode = string.Empty;
            PhoneNumder = string.Empty;
            Email = string.Empty;
        }

        [Display(Name = "")]
        public bool IsMinor { get; set; }

        [Display(Name = "")]
        public bool IsTerritory { get; set; }

        [Display(Name = "")]
        public string NameFirst { get; set; }

        [Display(Name = "")]
        public string NameLast { get; set; }

        [Display(Name = "")]
        public string IdType { get; set; }

        [Display(Name = "")]
        public string IdNum { get; set; }

        [Display(Name = "")]
        public string StreetAndHousedNum { get; set; }

        [Display(Name = "")]
        public string City { get; set; }

        [Display(Name = "")]
        public string ZipCode { get; set; }

        [Display(Name = "")]
        public string PhoneNumder { get; set; }

        [Display(Name = "")]
        public string Email { get; set; }

        /// <summary>
        /// The email and SMS opt-ins are independent of whether Email or PhoneNumder is filled, and
        /// nothing here checks that a matching contact value exists.
        /// </summary>
        [Display(Name = "")]
        public bool IsInterestedInReceivingEmail { get; set; }

        [Display(Name = "")]
        public bool IsInterestedInReceivingSms { get; set; }
    }
}
