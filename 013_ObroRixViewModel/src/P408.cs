/*
 * Holds one motion's form data: a flag, the argument object and a detail node, with the
 * constructor creating the last two. The node groups three choice bools, old and new name and
 * licence strings, link option bools, and bank details. Each string starts empty, so reading any
 * field of a new instance never yields null.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P408 : BaseMotion
    {
        public P408()
        {
            Arguments = new BaseMotionArguments();
            Motion111 = new Motion111Node();

        }
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "בקשה לשינוי יצוג")]
        public bool IsMotion111 { get; set; }
        public Motion111Node Motion111 { get; set; }
        /// <summary>
        /// The strings fall into three groups: the Old/OLD fields, the New fields and the bank
        /// fields. All nine are set to empty in the constructor.
        /// </summary>
        public class Motion111Node
        {
            public Motion111Node()
            {
                FirstNameOld = String.Empty;
                LastNameOLD = String.Empty;
                LicenceNumberOLD = String.Empty;
                FirstNameNew = String.Empty;
                LastNameNew = String.Empty;
                LicenceNumberNew = String.Empty;
                Bank = String.Empty;
                BankBranch = String.Empty;
                AccountNumber = String.Empty;
            }

            /// <summary>
            /// IsSwap, IsAdd and IsCancel are separate bools rather than one value. The type does
            /// not force exactly one choice, so a consumer must decide what two true values mean.
            /// </summary>
            [Display(Name = "C2", ShortName = "החלפה")]
            public bool IsSwap { get; set; }

            [Display(Name = "C3", ShortName = "הוספת בא כח")]
            public bool IsAdd { get; set; }

            [Display(Name = "C4", ShortName = "ביטול")]
            public bool IsCancel { get; set; }

            /// <summary>
            /// The old-value fields mix Old and OLD casing. Code that finds them by name with
            /// default case-sensitive reflection must match each spelling exactly.
            /// </summary>
            [Display(Name = "T1", ShortName = "")]
            public string FirstNameOld { get; set; }

            [Display(Name = "T2", ShortName = "")]
            public string LastNameOLD { get; set; }

            [Display(Name = "T3", ShortName = "")]
            public string LicenceNumberOLD { get; set; }

            /// <summary>
            /// The three link options are independent bools with no exclusivity enforced.
            /// </summary>
            [Display(Name = "C5", ShortName = "קישור לכל הגורמים הלא מיוצגים באותו צד")]
            public bool IsLinkAllAgents { get; set; }

            [Display(Name = "C6", ShortName = "החלפת בא כח לכל מיוצגיו")]
            public bool IsSwapAgents { get; set; }

            [Display(Name = "C7", ShortName = "ביטול קשר לכל מיוצגיו")]
            public bool IsCancelLinkAllAgents { get; set; }

            [Display(Name = "T4", ShortName = "")]
            public string FirstNameNew { get; set; }

            [Display(Name = "T5", ShortName = "")]
            public string LastNameNew { get; set; }

            [Display(Name = "T6", ShortName = "")]
            public string LicenceNumberNew { get; set; }

            /// <summary>
            /// IsAgentsThereCase, IsIndependent and IsWorkOffice are likewise independent, so any
            /// combination can be stored.
            /// </summary>
            [Display(Name = "C8", ShortName = "גורם בתיק")]
            public bool IsAgentsThereCase { get; set; }

            [Display(Name = "C9", ShortName = "עצמאי")]
            public bool IsIndependent { get; set; }

            [Display(Name = "C10", ShortName = "מטעם משרד")]
            public bool IsWorkOffice { get; set; }

            [Display(Name = "T7", ShortName = "בנק")]
            public string Bank { get; set; }

            [Display(Name = "T8", ShortName = "סניף")]
            public string BankBranch { get; set; }

            [Display(Name = "T9", ShortName = "מס' חשבון")]
            public string AccountNumber { get; set; }

        }
        
    }
}
