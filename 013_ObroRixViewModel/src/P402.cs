/*
 * View model for a motion form with one sub-motion, 306. It is made of a boolean selector and a
 * nested node that lists the outcomes being requested, each as its own boolean, plus a hearing
 * date, a costs sum and free text for the other option. The constructor creates the shared
 * arguments and the node, so neither is null on a fresh instance.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// בקשה להחלתה במעמד צד אחד
    /// </summary>
    public class P402 : BaseMotion
    {
        public P402()
        {
            Arguments = new BaseMotionArguments();
            Motion306 = new Motion306Node();
        }
        public BaseMotionArguments Arguments { get; set; }
        #region 306
        #region properities
        [Display(Name = "C26", ShortName = "בקשה להחלתה במעמד צד אחד")]
        public bool IsMotion306 { get; set; }
        #endregion
        public Motion306Node Motion306 { get; set; }
        #endregion
        #region Node class
        /// <summary>
        /// 306 node class
        /// </summary>
        public class Motion306Node
        {
            /// <summary>
            /// The three string fields start empty and the ten booleans start false, so a new node
            /// requests no outcome.
            /// </summary>
            public Motion306Node()
            {
                DateOfDiscussion = string.Empty;
                SumAwardCosts = string.Empty;
                OtherDetails = string.Empty;
            }
            /// <summary>
            /// The keys in this node (T6, T9, T10 and C16 to C25) do not follow a single run, yet
            /// none repeats within P402.
            /// </summary>
            [Display(Name = "T6", ShortName = "מועד דיון")]
            public string DateOfDiscussion { get; set; }
            [Display(Name = "C16", ShortName = "למחוק את הבקשה")]
            public bool IsDeleteRequestInvestigation { get; set; }
            [Display(Name = "C17", ShortName = "לסגור את התיק")]
            public bool IsCloseCase { get; set; }
            [Display(Name = "C18", ShortName = "לזמן את החייב לחקירה")]
            public bool IsSummonInvestigation { get; set; }
            [Display(Name = "C19", ShortName = "לאשר את הסדר התשלומים")]
            public bool IsApprovePaymentOrder { get; set; }
            [Display(Name = "C20", ShortName = "ליתן צו הבאה כנגד החייב")]
            public bool IsHabeasCorpus { get; set; }
            [Display(Name = "C21", ShortName = "אישור המסירה חזר בציון")]
            public bool IsReturnedAsOtherAddress { get; set; }
            [Display(Name = "C22", ShortName = "לאפשר לי להציג אישור מסירה")]
            public bool IsAllowShowAprove { get; set; }
            [Display(Name = "C23", ShortName = "החייב הוזמן ולא התייצב")]
            public bool IsCreditorMissing { get; set; }
            /// <summary>
            /// IsAwardCosts pairs with SumAwardCosts, which holds the amount as a string with no
            /// numeric check here. In the same way, IsOther pairs with OtherDetails.
            /// </summary>
            [Display(Name = "C24", ShortName = "לפסוק הוצאות הישיבה")]
            public bool IsAwardCosts { get; set; }
            [Display(Name = "T9", ShortName = "הסך")]
            public string SumAwardCosts { get; set; }
            [Display(Name = "C25", ShortName = "אחר")]
            public bool IsOther { get; set; }
            [Display(Name = "T10", ShortName = "פירות אחר")]
            public string OtherDetails { get; set; }
        }
        #endregion
    }
}
