/*
 * Holds the free-text closing block of a motion: reasoning, signature, creation date, signer's
 * name, stamp and ID. Each is a string tagged with a Display code and a Hebrew label, and P220
 * embeds one as its Arguments property.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class BaseMotionArguments
    {
        /// <summary>
        /// Starts every field as an empty string, so readers meet null only if a caller later
        /// assigns it.
        /// </summary>
        public BaseMotionArguments()
        {
            Arguments = string.Empty;
            Signature = string.Empty;
            DateCreated = string.Empty;
            FullName = string.Empty;
            Stamp = string.Empty;
            IDLawyer = string.Empty;
        }

        [Display(Name = "A18", ShortName = "נימוקים")]
        public string Arguments { get; set; }

        [Display(Name = "S1", ShortName = "חתימה")]
        public string Signature { get; set; }

        [Display(Name = "D1", ShortName = "תאריך")]
        public string DateCreated { get; set; }

        [Display(Name = "A33", ShortName = "שם מלא כונס הנכסים")]
        public string FullName { get; set; }

        [Display(Name = "Signature1", ShortName = "שם מלא כונס הנכסים")]
        public string Stamp { get; set; }

        [Display(Name = "A34", ShortName = "ת.ז.")]
        public string IDLawyer { get; set; }
    }
}
