/*
 * Models a request with one motion flag, IsMotion60, whose address and phone inputs live in
 * Motion60Node, plus three payment-method flags and bank detail strings. The constructor builds
 * the node and empties every string, so no member of a new object is null. Display codes C1 to C4
 * and T1 to T7 are shared between the class and its node without repeats.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P509 : BaseMotion
    {
        public P509()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion60 = new Motion60Node();
            BankId = string.Empty;
            BankBranchId = string.Empty;
            AccountNumber = string.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "צו הבאה")]
        public bool IsMotion60 { get; set; }

        public Motion60Node Motion60 { get; set; }

        /// <summary>
        /// The three payment flags are independent bools, so any combination, including none, can
        /// be stored. No code here ties the bank strings to them, and those strings are free text
        /// with no format check.
        /// </summary>
        [Display(Name = "C2", ShortName = "שובר")]
        public bool IsVoucher { get; set; }

        [Display(Name = "C3", ShortName = "כרטיס אשראי")]
        public bool IsCreditCard { get; set; }

        [Display(Name = "C4", ShortName = "הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        [Display(Name = "T5", ShortName = "מס' בנק")]
        public string BankId { get; set; }

        [Display(Name = "T6", ShortName = "מס' סניף")]
        public string BankBranchId { get; set; }

        [Display(Name = "T7", ShortName = "מס'חשבון")]
        public string AccountNumber { get; set; }

        public class Motion60Node
        {
            public Motion60Node()
            {
                StreetAndNumberHome = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
                PhoneNumber = string.Empty;
            }

            [Display(Name = "T1", ShortName = "רח' ומס' בית")]
            public string StreetAndNumberHome { get; set; }

            [Display(Name = "T2", ShortName = "ישוב")]
            public string City { get; set; }

            [Display(Name = "T3", ShortName = "מיקוד")]
            public string ZipCode { get; set; }

            [Display(Name = "T4", ShortName = "מספר טלפון")]
            public string PhoneNumber { get; set; }
        }
    }
}
