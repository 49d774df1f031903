/*
 * Models a request that can select several motions at once, each through an IsMotionNN flag. The
 * nodes Motion11, Motion24 and Motion142 hold extra data for the flags that need it, while
 * IsMotion8 and IsMotion9 have no node. Top-level flags record the acting party and the payment
 * method, and three strings hold bank details. The constructor creates every node and empties
 * every string, so a new object has no nulls in its graph. Display codes are unique across the
 * class and its nodes, though C2 and C3 are not used.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P505 : BaseMotion
    {
        public P505()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion11 = new Motion11Node();
            this.Motion24 = new Motion24Node();
            this.Motion142 = new Motion142Node();
            BankId = string.Empty;
            BankBranchId = string.Empty;
            AccountNumber = string.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "הודעת פינוי")]
        public bool IsMotion11 { get; set; }

        public Motion11Node Motion11 { get; set; }

        [Display(Name = "C4", ShortName = "פינוי")]
        public bool IsMotion24 { get; set; }

        public Motion24Node Motion24 { get; set; }

        [Display(Name = "C5", ShortName = "עשיית מעשה")]
        public bool IsMotion8 { get; set; }

        [Display(Name = "C6", ShortName = "הודעה בדבר עשיית מעשה")]
        public bool IsMotion9 { get; set; }

        [Display(Name = "C7", ShortName = "הוספת צו עשה")]
        public bool IsMotion142 { get; set; }

        public Motion142Node Motion142 { get; set; }

        /// <summary>
        /// The party flags C13 to C16 and the payment flags C17 to C19 are independent bools. No
        /// code here enforces a single choice within either group.
        /// </summary>
        [Display(Name = "C13", ShortName = "פקיד הוצלפ")]
        public bool IsClerkHozlap { get; set; }

        [Display(Name = "C14", ShortName = "בא כח זוכה")]
        public bool IsRepresentativeCreditor { get; set; }

        [Display(Name = "C15", ShortName = "בעל תפקיד מטעם  הלשכה")]
        public bool ISAnOfficialFromTheBureau { get; set; }

        [Display(Name = "C16", ShortName = "בא כח בעל תפקיד מטעם")]
        public bool ISAnOfficialFromTheCreditor { get; set; }

        [Display(Name = "C17", ShortName = "שובר")]
        public bool IsVoucher { get; set; }

        [Display(Name = "C18", ShortName = "כרטיס אשראי")]
        public bool IsCreditCard { get; set; }

        [Display(Name = "C19", ShortName = "הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        /// <summary>
        /// Bank details are text, so leading zeros are kept. Nothing here validates them or links
        /// them to IsDirectDebitAuthorization.
        /// </summary>
        [Display(Name = "T11", ShortName = "מס' בנק")]
        public string BankId { get; set; }

        [Display(Name = "T12", ShortName = "מס' סניף")]
        public string BankBranchId { get; set; }

        [Display(Name = "T13", ShortName = "מס'חשבון")]
        public string AccountNumber { get; set; }


        /// <summary>
        /// Holds the single value for IsMotion11 as text. No date parsing or format check happens
        /// here.
        /// </summary>
        public class Motion11Node
        {
            public Motion11Node()
            {
                MessageDateEvacuation = string.Empty;
            }

            [Display(Name = "T1", ShortName = "מועד פינוי")]
            public string MessageDateEvacuation { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion24: a proceedings number, a from/to pair and an address split into
        /// parts, all strings starting empty. FromDate and ToDate are never compared, so a ToDate
        /// earlier than FromDate is stored as given.
        /// </summary>
        public class Motion24Node
        {
            public Motion24Node()
            {
                NumberOfPreliminaryProceedings = string.Empty;
                FromDate = string.Empty;
                ToDate = string.Empty;
                StreetAndBuilding = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
                AddressDesc = string.Empty;
                Desccriptions = string.Empty;
            }

            [Display(Name = "T2", ShortName = "מס' הליך מקדים")]
            public string NumberOfPreliminaryProceedings { get; set; }

            [Display(Name = "T3", ShortName = "מתאריך ")]
            public string FromDate { get; set; }

            [Display(Name = "T4", ShortName = "עד תאריך")]
            public string ToDate { get; set; }

            [Display(Name = "T5", ShortName = "")]
            public string StreetAndBuilding { get; set; }

            [Display(Name = "T6", ShortName = "")]
            public string City { get; set; }

            [Display(Name = "T7", ShortName = "")]
            public string ZipCode { get; set; }

            [Display(Name = "T8", ShortName = "")]
            public string AddressDesc { get; set; }

            [Display(Name = "T9", ShortName = "")]
            public string Desccriptions { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion142: four kind flags C8 to C11, which may all be set together, the
        /// OtherDescription text and an unlabelled flag C12. Only the string needs initialising,
        /// since the bools default to false.
        /// </summary>
        public class Motion142Node
        {
            public Motion142Node()
            {
                OtherDescription = string.Empty;
            }

            [Display(Name = "C8", ShortName = "פינוי")]
            public bool IsEvacuation { get; set; }

            [Display(Name = "C9", ShortName = "עשיית מעשה")]
            public bool IsPerformingAnAct { get; set; }

            [Display(Name = "C10", ShortName = "החזרת חפץ")]
            public bool IsReturnObject { get; set; }

            [Display(Name = "C11", ShortName = "אחר")]
            public bool IsOther { get; set; }

            [Display(Name = "T10", ShortName = "תאריך הוצאת הדרכון")]
            public string OtherDescription { get; set; }

            [Display(Name = "C12", ShortName = "")]
            public bool IsCopyDoc { get; set; }
        }
    }
}
