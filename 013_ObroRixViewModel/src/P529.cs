/*
 * View model for a request to add a person's details. Unlike the other motion classes here, it has
 * no base class and declares its own office-name and case-number fields. The constructor sets only
 * Arguments, so every string property stays null until assigned.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// בקשה לצירוף פרט במערכת
    /// </summary>
    public class P529 
    {
        public P529()
        {
            Arguments = new BaseMotionArguments();      
        }
        #region properities
        [Display(Name = "A1", ShortName = "לשכת ההוצאה לפועל")]
        public string UnitName { get; set; }
        [Display(Name = "A2", ShortName = "תיק מספר")]
        public string CaseNum { get; set; }
        #endregion
        public BaseMotionArguments Arguments { get; set; }
        #region Extra
        /// <summary>
        /// Name, ID, street, phone and city are separate strings. City is keyed A22 even though it
        /// is declared after A23.
        /// </summary>
        [Display(Name = "G1", ShortName = "שם פרט ומשפחה")]
        public string FullName { get; set; }
        [Display(Name = "A17", ShortName = "מס' מזהה")]
        public string IdNum { get; set; }
        [Display(Name = "A21", ShortName = "כתובת")]
        public string StreetAndHousedNum { get; set; }
        [Display(Name = "A23", ShortName = "מס' טלפון")]
        public string PhoneNumber { get; set; }
        [Display(Name = "A22", ShortName = "יישוב")]
        public string City { get; set; }

        #endregion
    }
}
