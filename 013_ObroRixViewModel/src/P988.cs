/*
 * View model for a general motion: shared arguments, a selector for sub-motion 988, and a node
 * that holds only a free-text description of the request. The constructor creates both objects and
 * empties the description, so none of the members declared here is null on a new instance.
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    /// <summary>
    /// בקשה כללית
    /// </summary>
    public class P988 : BaseMotion
    {
        public P988()
        {
            Arguments = new BaseMotionArguments();
            Motion988 = new Motion988Node();
        }
        public BaseMotionArguments Arguments { get; set; }

        #region 988
        #region properities
        /// <summary>
        /// As in the other motion classes, the node exists whether or not this selector is set.
        /// </summary>
        [Display(Name = "C1", ShortName = "בקשה כללית")]
        public bool IsMotion988 { get; set; }
        #endregion
        public Motion988Node Motion988 { get; set; }
        #endregion

        #region Node class
        #region 988
        /// <summary>
        /// 988 node class
        /// </summary>
        public class Motion988Node
        {
            public Motion988Node()
            {
                DescriptionOfRequest = string.Empty;
            }
            [Display(Name = "T5", ShortName = "תאור הבקשה")]
            public string DescriptionOfRequest { get; set; }
        }
        #endregion
        #endregion
    }
}
