/*
 * Records the closing of a motion: its identifier from the source system, the motion type code,
 * the closing reason code and a free-text remark. The two codes name their own sets through
 * GroupName and Description. MustUpdate always returns true and GetPreviewString always returns an
 * empty string.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ClosedMotion
    {
        [Display(Name="מספר זיהוי מהמערכת")]
        public string                                    IdentificationFromSystem;

        [Display(Name="סוג הבקשה", GroupName = "rt_MotionType.MotionTypeID", Description = "MotionTypeName")]
        public int                              MotionTypeId                    ;

        [Display(Name="סיבה לסגירה", GroupName = "rt_RejectMotionType", Description = "Value")]
        public int                              ClosedMotionTypeID              ;

        [Display(Name="תאור לסגירה")]
        public string                                    ClosedMotionRemark              ;

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
