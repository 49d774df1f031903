/*
 * Models a form with one section, switched by IsMotion102 and held in the Motion102 node, which
 * the constructor always creates alongside Arguments. Motion102Node holds seventeen bool flags
 * under C2 to C18 and three text fields under T1 to T3, and its constructor sets those three
 * strings to empty. Nothing in these classes relates one flag to another or checks the text
 * fields.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P503 : BaseMotion
    {
        public P503()
        {
            Arguments = new BaseMotionArguments();
            Motion102 = new Motion102Node();
        }

        #region Arguments

        public BaseMotionArguments Arguments { get; set; }

        #endregion

        [Display(Name = "C1", ShortName = "הקטנת קרן")]
        public bool IsMotion102 { get; set; }

        public Motion102Node Motion102 { get; set; }

        public class Motion102Node
        {
            /// <summary>
            /// Runs for every new Motion102Node. TheAmountOfReduction and RightToday are plain
            /// text, so any numeric or date format is left to whoever fills them.
            /// </summary>
            public Motion102Node()
            {
                OtherNotes = string.Empty;
                TheAmountOfReduction = string.Empty;
                RightToday = string.Empty;
            }

            /// <summary>
            /// IsPresentedByTheCreditor and IsPresentedByTheDebtor are separate bools; both, or
            /// neither, may be true, since nothing here enforces a choice.
            /// </summary>
            [Display(Name = "C2", ShortName = "מוגש ע\"י זוכה")]
            public bool IsPresentedByTheCreditor { get; set; }

            [Display(Name = "C3", ShortName = "מוגש ע\"י חייב")]
            public bool IsPresentedByTheDebtor { get; set; }

            [Display(Name = "C4", ShortName = "שנוי קרן")]
            public bool IsChangeFund { get; set; }

            [Display(Name = "C5", ShortName = "טעות בחישוב")]
            public bool IsErrorInTheCalculation { get; set; }

            [Display(Name = "C6", ShortName = "טעות סופר")]
            public bool IsClericalError { get; set; }

            [Display(Name = "C7", ShortName = "החלטת רשם")]
            public bool IsRegistrarDecision { get; set; }

            [Display(Name = "C8", ShortName = "תשלום פרטי")]
            public bool IsPaymentDetails { get; set; }

            [Display(Name = "C9", ShortName = "תשלום ממונה")]
            public bool IsPaymentCharged { get; set; }

            [Display(Name = "C10", ShortName = "תשלום חייב")]
            public bool IsPaymentDebtor { get; set; }

            [Display(Name = "C11", ShortName = "תשלום ערב")]
            public bool IsEveningPayment { get; set; }

            [Display(Name = "C12", ShortName = "החזר אגרה")]
            public bool IsRefundFee { get; set; }

            [Display(Name = "C13", ShortName = "שובר אגרה")]
            public bool IsATollVoucher { get; set; }

            [Display(Name = "C14", ShortName = "סגירת תיק")]
            public bool IsClosingCase { get; set; }

            [Display(Name = "C15", ShortName = "סגירת קרן")]
            public bool IsClosingFund { get; set; }

            [Display(Name = "C16", ShortName = "בעקבות סגירת חייב יחיד בקרן")]
            public bool IsFollowingClosureSingleDebtorFund { get; set; }

            /// <summary>
            /// IsOther is the last of the C2 to C17 flags and is followed directly by OtherNotes
            /// (T1), but the code does not link the two.
            /// </summary>
            [Display(Name = "C17", ShortName = "אחר/ שונות")]
            public bool IsOther { get; set; }

            /// <summary>
            /// T1
            /// </summary>
            [Display(Name = "T1", ShortName = "")]
            public string OtherNotes { get; set; }

            /// <summary>
            /// T2
            /// </summary>
            [Display(Name = "T2", ShortName = "סכום ההקטנה")]
            public string TheAmountOfReduction { get; set; }

            /// <summary>
            /// T3
            /// </summary>
            [Display(Name = "T3", ShortName = "נכון להיום")]
            public string RightToday { get; set; }


            /// <summary>
            /// Carries C18, the highest code here, yet is declared after the T fields, so
            /// declaration order does not follow code order.
            /// </summary>
            [Display(Name = "C18", ShortName = "תיק בהסדר")]
            public bool IsCaseSettlement { get; set; }
        }

    }

}
