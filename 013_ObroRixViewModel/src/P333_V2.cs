/*
 * Stores one motion form as data: a single flag, IsMotion350, and a detail node with checklist
 * bools plus two strings. The constructor creates both the node and the argument object, so
 * neither is null on a new instance.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P333_V2 : BaseMotion
    {
        public P333_V2()
        {
            Motion350 = new Motion350Node();
            Arguments = new BaseMotionArguments();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = " ")]
        public bool IsMotion350 { get; set; }
        public Motion350Node Motion350 { get; set; }

        /// <summary>
        /// All checklist bools start false and both strings start empty. An unchecked IsOther
        /// therefore leaves OtherNotes as empty text rather than null, and nothing clears the notes
        /// if the flag is turned off later.
        /// </summary>
        public class Motion350Node
        {
            public Motion350Node()
            {
                OtherNotes = String.Empty;
                FromDate = String.Empty;
            }

            [Display(Name = "C2", ShortName = "רישום")]
            public bool IsSketch { get; set; }

            [Display(Name = "C3", ShortName = "רישום חוזר")]
            public bool IsRecurringRegistration { get; set; }

            [Display(Name = "C4", ShortName = "האזהרה נמסרה לחייב")]
            public bool IsTheWarningGivenDebtor { get; set; }

            [Display(Name = "C5", ShortName = "סכום החוב בתיק עולה על ₪ 10,000")]
            public bool IsTheAmountDebtPortfolio { get; set; }

            [Display(Name = "C6", ShortName = "החייב זומן לחקירת יכולת")]
            public bool IsTheDebtorSummonedCapacityInvestigation { get; set; }

            [Display(Name = "C7", ShortName = "החייב לא הגיש בקשה לשינוי צו")]
            public bool IsTheDebtorDidNotFileRequestChangeOrder { get; set; }

            [Display(Name = "C8", ShortName = "נתבקש מידע אודות החייב")]
            public bool IsInformationAboutDebtorRequested { get; set; }

            [Display(Name = "C9", ShortName = "כנגד החייב הוטלו הגבלות")]
            public bool IsRestrictionsImposedDebtor { get; set; }

            [Display(Name = "C10", ShortName = "")]
            public bool IsOther { get; set; }

            [Display(Name = "T2", ShortName = "")]
            public string OtherNotes { get; set; }

            /// <summary>
            /// FromDate is a string, so no date format is enforced here.
            /// </summary>
            [Display(Name = "T1", ShortName = "")]
            public string FromDate { get; set; }
        }
    }

}
