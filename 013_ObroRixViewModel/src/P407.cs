/*
 * Holds one motion's form data: a flag, the argument object and a detail node, with the
 * constructor creating the last two. The node keeps names, a licence number, bank details and a
 * reference number as strings, plus four bools for the kinds of proof supplied. Nothing here
 * validates or links these values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P407 : BaseMotion
    {
        public P407()
        {
            Arguments = new BaseMotionArguments();
            Motion110 = new Motion110Node();
        }
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "בקשה לשינוי חשבון בנק לבא כוח")]
        public bool IsMotion110 { get; set; }
        public Motion110Node Motion110 { get; set; }

        /// <summary>
        /// Every string is set to empty in the constructor. A consumer reading an untouched node
        /// gets empty text, never null, for all seven string fields.
        /// </summary>
        public class Motion110Node
        {
            public Motion110Node()
            {
                FirstName = String.Empty;
                LastName = String.Empty;
                NumberLicenseAdvocate = String.Empty;
                Bank = String.Empty;
                BankBranch = String.Empty;
                AccountNumber = String.Empty;
                ReferenceNo = String.Empty;
            }

            [Display(Name = "T1", ShortName = "שם פרטי")]
            public string FirstName { get; set; }

            [Display(Name = "T2", ShortName = "שם משפחה")]
            public string LastName { get; set; }

            [Display(Name = "T3", ShortName = "מס' רשיון עוייד")]
            public string NumberLicenseAdvocate { get; set; }

            [Display(Name = "T4", ShortName = "בנק")]
            public string Bank { get; set; }

            [Display(Name = "T5", ShortName = "סניף")]
            public string BankBranch { get; set; }

            [Display(Name = "T6", ShortName = "מסי חשבון")]
            public string AccountNumber { get; set; }

            /// <summary>
            /// The four proof flags are independent bools. Any number of them may be true, and none
            /// is tied to ReferenceNo.
            /// </summary>
            [Display(Name = "C2", ShortName = "צילום שיק")]
            public bool IsCopyChic { get; set; }

            [Display(Name = "C3", ShortName = "צילום כרטיס אשראי")]
            public bool IsPhotoCreditCard { get; set; }

            [Display(Name = "C4", ShortName = "אישור מהבנק")]
            public bool IsBankApproval { get; set; }

            [Display(Name = "C5", ShortName = "הופקדה אסמכתא בלשכה")]
            public bool IsDepositUnits { get; set; }

            /// <summary>
            /// ReferenceNo is kept apart from IsDepositUnits, so it may hold text while that flag
            /// is false.
            /// </summary>
            [Display(Name = "T7", ShortName = "מספר אסמכתא")]
            public string ReferenceNo { get; set; }
        }
    }
}
