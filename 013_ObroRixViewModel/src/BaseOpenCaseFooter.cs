/*
 * Holds the signing block at the bottom of a case-opening form: representor name, fill date,
 * signer name and signature.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class BaseOpenCaseFooter
    {
        public BaseOpenCaseFooter()
        {
            ReresentorName = string.Empty;
            SignerFullName = string.Empty;
            Signature = string.Empty;
        }

        [Display(Name = "L21", ShortName = "שם הזוכה")]
        public string ReresentorName { get; set; }

        /// <summary>
        /// The constructor does not set this DateTime, so it starts at DateTime.MinValue, unlike
        /// the text dates used in the other classes.
        /// </summary>
        [Display(Name = "F1", ShortName = "תאריך")]
        public DateTime DateFilled { get; set; }

        [Display(Name = "F2", ShortName = "שם מלא")]
        public string SignerFullName { get; set; }

        [Display(Name = "S1", ShortName = "חתימה")]
        public string Signature { get; set; }
    }
}
