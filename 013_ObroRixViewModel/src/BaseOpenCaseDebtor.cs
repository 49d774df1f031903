/*
 * Holds one debtor row of a case-opening form. It has the creditor row's identity and address
 * fields but not its two notification opt-ins, and adds an ordinal number, debtor and incompetence
 * flags, country, birth date, a Latin-letter name and a father's name. It shares no base type with
 * the creditor row, so a change to a common field has to be made in both classes. The constructor
 * sets all fourteen strings to empty, and the four bools start false.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class BaseOpenCaseDebtor
    {
        public BaseOpenCaseDebtor()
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
            OrdinalNumberDebtor = string.Empty;
            CountryName = string.Empty;
            BirthDay = string.Empty;
            FullNameLatinLetters = string.Empty;
            FathersName = string.Empty;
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
        /// Held as text, so when compared as strings "10" comes before "2"; nothing here checks
        /// that the value is numeric.
        /// </summary>
        [Display(Name = "")]
        public string OrdinalNumberDebtor { get; set; }

        [Display(Name = "")]
        public bool IsDebtor { get; set; }

        [Display(Name = "")]
        public bool IsIncompetent { get; set; }

        [Display(Name = "")]
        public string CountryName { get; set; }

        /// <summary>
        /// Neither parsed nor validated here, so an empty or unparsable value is stored exactly as
        /// given.
        /// </summary>
        [Display(Name = "")]
        public string BirthDay { get; set; } //datetime by text

        [Display(Name = "")]
        public string FullNameLatinLetters { get; set; }

        [Display(Name = "")]
        public string FathersName { get; set; }
    }
}
