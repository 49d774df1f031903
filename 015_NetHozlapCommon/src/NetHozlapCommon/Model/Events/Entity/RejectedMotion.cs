/*
 * Describes a rejected motion by its identifier, motion type, rejection reason type and remark.
 * Display attributes give each field a label, and the two type IDs also carry GroupName and
 * Description values.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות בקשה שנדחתה
    /// </summary>
    public class RejectedMotion
    {

        /// <summary>
        /// מספר בקשה בליגל
        /// </summary>
        [Display(Name = "מספר בקשה בליגל", AutoGenerateField = true)]
        public string IdentificationFromSystem;

        /// <summary>
        /// בקשה
        /// </summary>
        [Display(Name = "בקשה", GroupName = "rt_MotionType.MotionTypeID", Description = "MotionTypeName")]
        public int MotionTypeId;

        /// <summary>
        /// סיבה לדחייה
        /// </summary>
        [Display(Name = "סיבה לדחייה", GroupName = "rt_RejectMotionType", Description = "Value")]
        public int RejectMotionTypeID;

        /// <summary>
        /// תאור
        /// </summary>
        [Display(Name = "תאור")]
        public string RejectMotionRemark;


        /// <summary>
        /// Returns true unconditionally, whatever the field values are.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            // Returns an empty string for any argument, including null.
            return "";
        }
    }
}
