/*
 * View model for a case-opening form built on BaseOpenCase. It adds four ordinal-number fields,
 * two for creditors and two for debtors, and the constructor sets all four to empty strings.
 */
using System;
using ObroRix;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// אינדקס ראשוני
    /// </summary>
    public class P0001 : BaseOpenCase
    {
        public P0001()
        {
            OrdinalNumberCreditor1 = String.Empty;
            OrdinalNumberCreditor2 = String.Empty;
            OrdinalNumberDebtor1 = String.Empty;
            OrdinalNumberDebtor2 = String.Empty;
        }
        #region Extra
        /// <summary>
        /// N1 to N4 are the only keys here and carry no ShortName label, unlike the motion classes.
        /// </summary>
        [Display(Name = "N1")]
        public string OrdinalNumberCreditor1 { get; set; }
        [Display(Name = "N2")]
        public string OrdinalNumberCreditor2 { get; set; }
        [Display(Name = "N3")]
        public string OrdinalNumberDebtor1 { get; set; }
        [Display(Name = "N4")]
        public string OrdinalNumberDebtor2 { get; set; }
        #endregion
    }
}
