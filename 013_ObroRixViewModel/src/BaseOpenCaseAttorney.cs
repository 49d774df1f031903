/*
 * Describes the attorney section of a case-opening form: licence number and identity, whether the
 * attorney acts alone or for an office, two separate bank accounts, and yes/no flags such as
 * IsCheckCopy and IsBankCardCopy with a reference number. Every property carries a Display code
 * and a Hebrew label. The constructor sets each string to empty, while the bool flags keep their
 * default of false.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class BaseOpenCaseAttorney
    {
        public BaseOpenCaseAttorney()
        {
            LicenseNum = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            IdNum = string.Empty;

            RepresentorOfficeName = string.Empty;

            WinnerBankID = string.Empty;
            WinnerBankBranch = string.Empty;
            WinnerBankAccount = string.Empty;

            BillingBankID = string.Empty;
            BillingBankBranch = string.Empty;
            BillingBankAccount = string.Empty;

            NumberReference = string.Empty;
        }

        [Display(Name = "L10", ShortName = "מס' רשיון")]
        public string LicenseNum { get; set; }

        [Display(Name = "L11", ShortName = "שם פרטי")]
        public string FirstName { get; set; }

        [Display(Name = "L12", ShortName = "שם משפחה")]
        public string LastName { get; set; }

        [Display(Name = "L13", ShortName = "מס' ת.ז.")]
        public string IdNum { get; set; }

        /// <summary>
        /// IsSelfRepresnted and IsRepresented are independent flags, and nothing here stops both or
        /// neither from being true, so callers must keep them consistent with each other.
        /// </summary>
        [Display(Name = "V1", ShortName = "עצמאי")]
        public bool IsSelfRepresnted { get; set; }

        [Display(Name = "V2", ShortName = "מטעם משרד")]
        public bool IsRepresented { get; set; }

        [Display(Name = "L14", ShortName = "שם משרד")]
        public string RepresentorOfficeName { get; set; }

        /// <summary>
        /// The Winner* account (codes L15 to L17) and the Billing* account (codes L7 to L9) are
        /// separate fields with distinct codes, and filling one never copies into the other.
        /// </summary>
        [Display(Name = "L15", ShortName = "קוד בנק")]
        public string WinnerBankID { get; set; }

        [Display(Name = "L16", ShortName = "קוד סניף")]
        public string WinnerBankBranch { get; set; }

        [Display(Name = "L17", ShortName = "מסי חשבון")]
        public string WinnerBankAccount { get; set; }

        [Display(Name = "L7", ShortName = "קוד בנק")]
        public string BillingBankID { get; set; }

        [Display(Name = "L8", ShortName = "קוד סניף")]
        public string BillingBankBranch { get; set; }

        [Display(Name = "L9", ShortName = "מס' חשבון")]
        public string BillingBankAccount { get; set; }

        [Display(Name = "V3", ShortName = "צילום שיק")]
        public bool IsCheckCopy { get; set; }

        [Display(Name = "V4", ShortName = "צילום כרטיס אשראי")]
        public bool IsBankCardCopy { get; set; }

        [Display(Name = "V5", ShortName = "צילום אישור הבנק על ניהול חשבון")]
        public bool IsBankAccountCopy { get; set; }

        [Display(Name = "V6", ShortName = "הופקדה אסמכתא")]
        public bool IsWasDepositedReference { get; set; }

        /// <summary>
        /// Nothing in this class ties NumberReference to IsWasDepositedReference; it stays empty
        /// unless set, whatever the flag holds.
        /// </summary>
        [Display(Name = "L30", ShortName = "מספר אסמכתא")]
        public string NumberReference { get; set; }
    }
}
