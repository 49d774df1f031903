/*
 * Holds a motion form with no nested node. Four choice flags and three strings sit directly on the
 * class, and the constructor sets the strings to empty and creates the argument object.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P410 : BaseMotion
    {
        public P410()
        {
            Arguments = new BaseMotionArguments();
            DateCtreatedComments = String.Empty;
            NumberMotions = String.Empty;
            Descriptions = String.Empty;
        }
        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// The four flags are independent, so any combination, including none, can be stored.
        /// </summary>
        [Display(Name = "C1", ShortName = "תגובה להחלטה")]
        public bool IsCommentDecision { get; set; }

        [Display(Name = "C2", ShortName = "בקשה להארכה לתגובה")]
        public bool IsRequestForExtensionReaction { get; set; }

        [Display(Name = "C3", ShortName = "ביטול החלטה")]
        public bool IsCancellationDecision { get; set; }

        [Display(Name = "C4", ShortName = "הודעות")]
        public bool IsPosts { get; set; }

        /// <summary>
        /// The date is kept as text and is never parsed here.
        /// </summary>
        [Display(Name = "T1", ShortName = "")]
        public string DateCtreatedComments { get; set; }

        [Display(Name = "T2", ShortName = "")]
        public string NumberMotions { get; set; }

        [Display(Name = "T3", ShortName = "תאור הבקשה")]
        public string Descriptions { get; set; }
    }
}
