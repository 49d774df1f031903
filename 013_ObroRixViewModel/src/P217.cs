/*
 * Holds the fields of a third request form as a BaseMotion-derived view model. It has C-coded
 * flags, T-coded strings for bank, address and phone details, and nodes holding the extra fields
 * of IsMotion52, IsMotion60 and IsMotion58. The constructor creates those three nodes and empties
 * every string, so nothing reachable from a new instance starts null. Display Names are unique
 * across the class and its nested types.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P217 : BaseMotion
    {
        #region ctor
        /// <summary>
        /// Creates only Motion52, Motion60 and Motion58, which are the three node properties this
        /// class declares. All seven strings become "" and the bools stay false.
        /// </summary>
        public P217()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion52 = new Motion52Node();
            this.Motion60 = new Motion60Node();
            this.Motion58 = new Motion58Node();
            BankId = string.Empty;
            BankBranchId = string.Empty;
            AccountNumber = string.Empty;
            StreetAndNumberHome = string.Empty;
            City = string.Empty;
            ZipCode = string.Empty;
            PhoneNumber = string.Empty;
        }

        #endregion ctor

        #region P217

        public BaseMotionArguments Arguments { set; get; }

        /// <summary>
        /// Motion52 and Motion60 are declared here, while Motion58 sits in its own region further
        /// down. All three are set in the constructor.
        /// </summary>
        public Motion52Node Motion52 { set; get; }

        public Motion60Node Motion60 { set; get; }

        [Display(Name = "C8", ShortName = "שובר")]
        public bool IsVoucher { get; set; }

        [Display(Name = "C9", ShortName = "כרטיס אשראי")]
        public bool IsCreditCard { get; set; }

        [Display(Name = "C10", ShortName = "הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        [Display(Name = "T13", ShortName = "מס' בנק")]
        public string BankId { get; set; }

        [Display(Name = "T14", ShortName = "מס' סניף")]
        public string BankBranchId { get; set; }

        [Display(Name = "T15", ShortName = "מס'חשבון")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// IsMotion200 and IsMotion201 are plain flags with no extra fields attached in this class.
        /// </summary>
        [Display(Name = "C5", ShortName = "הפקת אזרה חוזרת")]
        public bool IsMotion200 { set; get; }

        [Display(Name = "C11", ShortName = "צו מאסר")]
        public bool IsMotion52 { set; get; }

        [Display(Name = "C12", ShortName = "צו הבאה")]
        public bool IsMotion60 { set; get; }

        [Display(Name = "C13", ShortName = "עיכוב יציאה מהארץ")]
        public bool IsMotion58 { set; get; }

        [Display(Name = "C14", ShortName = "הוספת צו עשה")]
        public bool IsMotion142 { set; get; }

        [Display(Name = "C6", ShortName = "מסירה אישית של אזהרה")]
        public bool IsMotion201 { set; get; }

        /// <summary>
        /// Address and phone fields are plain strings, so PhoneNumber keeps a leading zero or any
        /// separators exactly as entered.
        /// </summary>
        [Display(Name = "T4", ShortName = "רח' ומס' בית")]
        public string StreetAndNumberHome { get; set; }

        [Display(Name = "T5", ShortName = "ישוב")]
        public string City { get; set; }

        [Display(Name = "T6", ShortName = "מיקוד")]
        public string ZipCode { get; set; }

        [Display(Name = "T7", ShortName = "מספר טלפון")]
        public string PhoneNumber { get; set; }

        #endregion P217

        #region Motion58

        public Motion58Node Motion58 { set; get; }

        #endregion Motion58

        #region Motion52

        /// <summary>
        /// IsNo and IsYes are separate bools, as in Motion60Node. Both can be true, or both false,
        /// because nothing here links them.
        /// </summary>
        public class Motion52Node
        {
            public Motion52Node()
            {
                SumPrison = string.Empty;
            }

            [Display(Name = "T1", ShortName = "סכום למאסר")]
            public string SumPrison { set; get; }

            [Display(Name = "C1", ShortName = " מסירה אישית לא")]
            public bool IsNo { set; get; }

            [Display(Name = "C2", ShortName = "מסירה אישית כן")]
            public bool IsYes { set; get; }
        }

        #endregion Motion52

        #region Motion60

        public class Motion60Node
        {
            public Motion60Node()
            {
                Date = string.Empty;
                SumCancelOrder = string.Empty;
            }

            /// <summary>
            /// Date is text, so this class does no parsing or range check on it.
            /// </summary>
            [Display(Name = "T2", ShortName = "המועד בו לא התייצב")]
            public string Date { set; get; }

            [Display(Name = "T3", ShortName = "סכום לביטול הצו")]
            public string SumCancelOrder { set; get; }

            [Display(Name = "C3", ShortName = "מסירה אישית לא")]
            public bool IsNo { set; get; }

            [Display(Name = "C4", ShortName = "מסירה אישית כן")]
            public bool IsYes { set; get; }
        }

        #endregion Motion60

        #region Motion58

        /// <summary>
        /// Passport dates are strings too, and nothing checks that the issue date comes before the
        /// validity date. IsDeclaretion and SeizureSum share a ShortName label but differ in Name
        /// (C7 and T17) and in type.
        /// </summary>
        public class Motion58Node
        {
            public Motion58Node()
            {
                FirstNameForeign = string.Empty;
                LastNameForeign = string.Empty;
                CountryPassport = string.Empty;
                DateOfIssuanceOfPassport = string.Empty;
                DateOfValidityOfPassport = string.Empty;
                SeizureSum = string.Empty;
            }
            [Display(Name = "T8", ShortName = "שם פרטי לועזי")]
            public string FirstNameForeign { set; get; }

            [Display(Name = "T9", ShortName = "שם משפחה לועזי")]
            public string LastNameForeign { set; get; }

            [Display(Name = "T10", ShortName = "ארץ דרכון")]
            public string CountryPassport { set; get; }

            [Display(Name = "T11", ShortName = "תאריך הוצאת הדרכון")]
            public string DateOfIssuanceOfPassport { set; get; }

            [Display(Name = "T12", ShortName = "תאריך תוקף הדרכון")]
            public string DateOfValidityOfPassport { set; get; }

            [Display(Name = "C7", ShortName = "תצהיר")]
            public bool IsDeclaretion { set; get; }

            [Display(Name = "T17", ShortName = "תצהיר")]
            public string SeizureSum { set; get; }
        }

        #endregion Motion58

        #region Motion142

        /// <summary>
        /// Holds four independent bools and a free-text OtherDescription that starts as "". Nothing
        /// here ties OtherDescription to IsOther.
        /// </summary>
        public class Motion142Node
        {
            public Motion142Node()
            {
                OtherDescription = string.Empty;
            }
            [Display(Name = "C15", ShortName = "פינוי")]
            public bool IsEvacuation { set; get; }

            [Display(Name = "C16", ShortName = "עשיית מעשה")]
            public bool IsPerformingAnAct { set; get; }

            [Display(Name = "C17", ShortName = "החזרת חפץ")]
            public bool IsReturnObject { set; get; }

            [Display(Name = "C18", ShortName = "אחר")]
            public bool IsOther { set; get; }

            [Display(Name = "T16", ShortName = "תאריך הוצאת הדרכון")]
            public string OtherDescription { set; get; }
        }
        #endregion Motion142


    }
}
