/*
 * Holds the selections for one motion request as plain properties: three bool flags, each marked
 * by a Display code, shared BaseMotionArguments, and a Motion74Node with the fields that go with
 * IsMotion74. The constructor creates both child objects, so a new instance has no null child or
 * string, and every flag starts false.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P235 : BaseMotion
    {
        public P235()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion74 = new Motion74Node();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "בקשת זוכה המוגשת בתיק הפרטני")]
        public bool IsMotion74 { get; set; }

        [Display(Name = "C4", ShortName = "בקשת חייב המוגשת בתיק האיחוד")]
        public bool IsMotion75 { get; set; }

        public Motion74Node Motion74 { get; set; }

        [Display(Name = "C2", ShortName = "בקשה לביטול איחוד תיקים")]
        public bool IsMotion154 { get; set; }

        /// <summary>
        /// Groups the inputs for IsMotion74. It exists whether or not that flag is set, and its
        /// strings start empty rather than null.
        /// </summary>
        public class Motion74Node
        {
            public Motion74Node()
            {
                NumberUnionCase = string.Empty;
                NumberUnionCaseAttache = string.Empty;
            }

            [Display(Name = "T2", ShortName = "מס' תיק האיחוד")]
            public string NumberUnionCase { get; set; }

            [Display(Name = "T1", ShortName = "מס' תיק פרטני לצירוף")]
            public string NumberUnionCaseAttache { get; set; }

            [Display(Name = "C3", ShortName = "קבלה")]
            public bool IsAttacheAcceptance { get; set; }
        }
    }
}
