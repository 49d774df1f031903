/*
 * Holds four values of an older protocol record as auto-properties rather than public fields like
 * its siblings. Reflection over properties therefore sees these members but not theirs.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class SittingProtocolOld 
    {
        [Display(Name = "מועד דיון")]
        public DateTime SittingDate { get; set; }

        [Display(Name = "מועד חתימה " )]
        public DateTime SignatureDate { get; set; }

        [Display(Name = "מלל פרוטוקול מהסבה")]
        public string ProtocolConvertTex { get; set; }

        [Display(Name = "נומרטור")]
        public string OldMotionDecisionNumerator { get; set; }
    }
}
