/*
 * View model for a case-transfer motion with two sub-motions, 122 and 210. Each is chosen by its
 * own boolean and backed by a nested node that holds one office-name string. The constructor
 * creates both nodes and the shared arguments, so they exist whichever selector is set.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// בקשה להעברת תיק ללשכה אחרת
    /// </summary>
    public class P403 : BaseMotion
    {
        public P403()
        {
            Arguments = new BaseMotionArguments();

            Motion122 = new Motion122Node();
            Motion210 = new Motion210Node();
        }

        public BaseMotionArguments Arguments { get; set; }
        #region 122
        [Display(Name = "C1", ShortName = "העברת תיק ללשכה אחרת")]
        public bool IsMotion122 { get; set; }
        #endregion
        #region 210
        #region properities
        [Display(Name = "C2", ShortName = "בקשה להעברת תיק ממסלול מקוצר אל מסלול רגיל")]
        public bool IsMotion210 { get; set; }
        #endregion
        public Motion210Node Motion210 { get; set; }
        #endregion
        /// <summary>
        /// Motion122 sits outside the 122 region, but it is the node that pairs with IsMotion122
        /// above.
        /// </summary>
        public Motion122Node Motion122 { get; set; }
        #region Node class
        #region 210
        /// <summary>
        /// 210 node class
        /// </summary>
        public class Motion210Node
        {
            public Motion210Node()
            {
                TransferOfTheNormalCourse = string.Empty;
            }
            /// <summary>
            /// Both nodes carry the same ShortName label. Only the key (T2 here, T1 in
            /// Motion122Node) and the node that holds the field tell the two office names apart.
            /// </summary>
            [Display(Name = "T2", ShortName = "שם הלשכה אליה מבוקש להעביר את התיק")]
            public string TransferOfTheNormalCourse { get; set; }
        }
        #endregion
        #region 122
        /// <summary>
        /// 122 node class
        /// </summary>
        public class Motion122Node
        {
            public Motion122Node()
            {
                UnitName = string.Empty;
            }

            [Display(Name = "T1", ShortName = "שם הלשכה אליה מבוקש להעביר את התיק")]
            public string UnitName { get; set; }
        }
        #endregion
        #endregion
    }
}
