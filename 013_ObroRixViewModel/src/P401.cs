/*
 * View model for a motion form that carries shared motion arguments plus two sub-motions, 112 and
 * 113. Each sub-motion is a boolean selector paired with a nested node that holds its fields. The
 * constructor builds the arguments object and both nodes up front, so a caller can read or fill
 * any node field without a null check, whether or not its selector is set. Strings in the nodes
 * start empty and booleans start false.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// זימון
    /// </summary>
    public class P401 : BaseMotion
    {
        public P401()
        {
            // Arguments is created here rather than left null, so it can be used as soon as the
            // form object exists.
            Arguments = new BaseMotionArguments();
            Motion112 = new Motion112Node();
            Motion113 = new Motion113Node();
        }
        public BaseMotionArguments Arguments { get; set; }
        #region 112
        #region properities
        /// <summary>
        /// The selector and its node are independent: leaving IsMotion112 false neither clears nor
        /// removes Motion112.
        /// </summary>
        [Display(Name = "C1", ShortName = "בקשה לדחיית מועד דיון")]
        public bool IsMotion112 { get; set; }
        #endregion
        public Motion112Node Motion112 { get; set; }
        #endregion
        #region 113
        #region properities
        [Display(Name = "C2", ShortName = "בקשה לביטול מועד דיון")]
        public bool IsMotion113 { get; set; }
        #endregion
        public Motion113Node Motion113 { get; set; }
        #endregion
        #region Node class
        /// <summary>
        /// 112 node class
        /// </summary>
        public class Motion112Node
        {
            /// <summary>
            /// Every string field starts as an empty string, so a fresh node never yields null for
            /// them unless a caller assigns null later.
            /// </summary>
            public Motion112Node()
            {
                CategoryType = string.Empty;
                Date = string.Empty;
                Time = string.Empty;
                FromDate = string.Empty;
                ToDate = string.Empty;
                OtherNotes = string.Empty;
                Yes_Ditaise = string.Empty;
                ChangeTheDateOfTheHearing = string.Empty;
                SpecifyThePositionOfTheLitigantsWithRespectToChangingTheDate = string.Empty;
            }
            [Display(Name = "T1", ShortName = "סוג")]
            public string CategoryType { get; set; }
            /// <summary>
            /// Date and Time are kept as plain strings, and this class applies no format or parsing
            /// to them.
            /// </summary>
            [Display(Name = "T2", ShortName = "תאריך ")]
            public string Date { get; set; }
            [Display(Name = "T3", ShortName = "שעה")]
            public string Time { get; set; }
            [Display(Name = "C3", ShortName = "נסיבות אישיות של בעל הדין או בא כוחו")]
            public bool IsPersonalCircumstancesOfTheLitigantOrHisRepresentative { get; set; }
            [Display(Name = "C4", ShortName = "קיומו של דיון מקביל")]
            public bool IsTheExistenceOfAParallelDiscussion { get; set; }
            [Display(Name = "C5", ShortName = "מילואים, חופשת לידה או נסיבות רפואיות")]
            public bool IsReserveDuty { get; set; }
            [Display(Name = "C6", ShortName = "קיומם של הליכי משא ומתן בין בעלי הדין")]
            public bool IsTheExistenceOfNegotiationsBetweenTheParties { get; set; }
            [Display(Name = "C7", ShortName = "אחר")]
            public bool IsOther { get; set; }
            [Display(Name = "T4", ShortName = "פירות אחר")]
            public string OtherNotes { get; set; }
            /// <summary>
            /// The no and yes answers are two separate booleans, so the class itself allows both,
            /// either or neither to be true. Yes_Ditaise is the free text that goes with the yes
            /// answer, according to its label.
            /// </summary>
            [Display(Name = "C8", ShortName = "האם נדחו בעבר דיונים בתיק זה:לא")]
            public bool IsWereDiscussionsInThisCaseRejectedInThePast_No { get; set; }
            [Display(Name = "C9", ShortName = "האם נדחו בעבר דיונים בתיק זה:כן")]
            public bool IsWereDiscussionsInThisCaseRejectedInThePast_Yes { get; set; }
            [Display(Name = "T5", ShortName = "פירוט כן")]
            public string Yes_Ditaise { get; set; }
            [Display(Name = "T6", ShortName = "ציין מתי נודע לך על הצורך בשינוי מועד הדיון")]
            public string ChangeTheDateOfTheHearing { get; set; }
            [Display(Name = "T7", ShortName = "ציין מהי עמדת יתר בעלי הדין לעניין שינוי המועד")]
            public string SpecifyThePositionOfTheLitigantsWithRespectToChangingTheDate { get; set; }
            /// <summary>
            /// FromDate and ToDate form a hearing-date range. They are emptied in the constructor
            /// along with the other strings.
            /// </summary>
            [Display(Name = "T8", ShortName = "מתאריך דיון")]
            public string FromDate { get; set; }
            [Display(Name = "T9", ShortName = "עד תאריך דיון")]
            public string ToDate { get; set; }
        }

        /// <summary>
        /// 113 node class
        /// </summary>
        public class Motion113Node
        {
            public Motion113Node()
            {
                Date = string.Empty;
                Time = string.Empty;
                CategoryType = string.Empty;
            }
            /// <summary>
            /// Keys continue from Motion112Node at T10 to T12, so no key repeats within P401 even
            /// though these labels match those of T1 to T3.
            /// </summary>
            [Display(Name = "T10", ShortName = "סוג")]
            public string CategoryType { get; set; }
            [Display(Name = "T11", ShortName = "תאריך ")]
            public string Date { get; set; }
            [Display(Name = "T12", ShortName = "שעה")]
            public string Time { get; set; }
        }
        #endregion
    }
}
