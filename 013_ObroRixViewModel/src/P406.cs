/*
 * Models a form with three optional sections: Motion71_Case, Motion71_Debtor and Motion76. Each
 * section is a bool flag plus a node that the constructor always creates, and every string in the
 * nodes starts empty. Motion71CaseNode and Motion76Node have the same shape but different codes
 * (C7–C9 with T1, versus C3–C5 with T6).
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P406 : BaseMotion
    {
        public P406()
        {
            Motion71_Case = new Motion71CaseNode();
            Motion71_Debtor = new Motion71DebtorNode();
            Arguments = new BaseMotionArguments();
            Motion76 = new Motion76Node();
        }

        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// The three top-level flags have a single-space ShortName, so the attribute carries only
        /// the code.
        /// </summary>
        [Display(Name = "C1", ShortName = " ")]
        public bool IsMotion71_Case { get; set; }
        public Motion71CaseNode Motion71_Case { get; set; }

        [Display(Name = "C2", ShortName = " ")]
        public bool IsMotion71_Debtor { get; set; }
        public Motion71DebtorNode Motion71_Debtor { get; set; }

        [Display(Name = "C6", ShortName = " ")]
        public bool IsMotion76 { get; set; }
        public Motion76Node Motion76 { get; set; }

        public class Motion71CaseNode
        {
            public Motion71CaseNode()
            {
                OtherNotes = string.Empty;
            }

            [Display(Name = "C7", ShortName = "ויתור על החוב")]
            public bool IsWaiverOfDebt { get; set; }

            [Display(Name = "C8", ShortName = "תשלום החוב באופן עצמאי על ידי צד ג'")]
            public bool IsPaymentOfTheDebtIndependentlyByThirdParties { get; set; }

            /// <summary>
            /// IsOther pairs with OtherNotes just below it. The notes are stored whether or not the
            /// box is set.
            /// </summary>
            [Display(Name = "C9", ShortName = " ")]
            public bool IsOther { get; set; }
            [Display(Name = "T1", ShortName = " ")]
            public string OtherNotes { get; set; }
        }

        public class Motion71DebtorNode
        {
            public Motion71DebtorNode()
            {
                ReasonForClosing = string.Empty;
                OrdinalNumber = string.Empty;
                DebtorName = string.Empty;
                IDNUm = string.Empty;
            }

            /// <summary>
            /// Motion71DebtorNode has no check boxes, only four text fields: T2–T4 with an empty
            /// ShortName, and T5 with a label.
            /// </summary>
            [Display(Name = "T2", ShortName = "")]
            public string OrdinalNumber { get; set; }
            [Display(Name = "T3", ShortName = "")]
            public string DebtorName { get; set; }
            [Display(Name = "T4", ShortName = "")]
            public string IDNUm { get; set; }
            [Display(Name = "T5", ShortName = "סיבה הסגירה")]
            public string ReasonForClosing { get; set; }
        }

        public class Motion76Node
        {
            public Motion76Node()
            {
                OtherNotes = string.Empty;
            }

            [Display(Name = "C3", ShortName = "ויתור על החוב")]
            public bool IsWaiverOfDebt { get; set; }

            [Display(Name = "C4", ShortName = "תשלום החוב באופן עצמאי על ידי צד ג'")]
            public bool IsPaymentOfTheDebtIndependentlyByThirdParties { get; set; }

            /// <summary>
            /// As in Motion71CaseNode, IsOther and OtherNotes form the "other" choice, here under
            /// C5 and T6.
            /// </summary>
            [Display(Name = "C5", ShortName = " ")]
            public bool IsOther { get; set; }
            [Display(Name = "T6", ShortName = " ")]
            public string OtherNotes { get; set; }
        }

    }
}
