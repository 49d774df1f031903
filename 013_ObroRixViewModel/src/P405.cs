/*
 * View model for a motion to give force to a settlement or arrangement decision. It holds the
 * shared arguments, a selector for sub-motion 302, and a node with the decision date and a flag
 * for whether the agreement document exists. The constructor creates both objects and empties the
 * date.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// מתן תוקף של החלטה לפשרה או הסדר
    /// </summary>
    public class P405 : BaseMotion
    {
        public P405()
        {
            Arguments = new BaseMotionArguments();
            Motion302 = new Motion302Node();
        }
        public BaseMotionArguments Arguments { get; set; }
        #region 302
        #region properities
        [Display(Name = "C1", ShortName = "מתן תוקף של החלטה לפשרה או הסדר")]
        public bool IsMotion302 { get; set; }
        #endregion
        public Motion302Node Motion302 { get; set; }
        #endregion
        #region Node class
        #region 302
        /// <summary>
        /// 302 node class
        /// </summary>
        public class Motion302Node
        {
            public Motion302Node()
            {
                Date = string.Empty;
            }
            /// <summary>
            /// Date is keyed D11, unlike the T keys of text fields elsewhere, and stays a plain
            /// string with no parsing.
            /// </summary>
            [Display(Name = "D11", ShortName = "מיום")]
            public string Date { get; set; }
            [Display(Name = "C2", ShortName = "הסכם פרשה")]
            public bool IsDocExist { get; set; }
        }
        #endregion
        #endregion
    }
}
