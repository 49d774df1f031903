/*
 * Carries a manual report on an execution proceeding. It holds the source and target case sequence
 * numbers, a state id tied through its attribute to rt_ExecutionProceedingState, numeric report
 * and item ids, and free text. The two methods return constants regardless of the field values.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ReportManuallyOnExecutionProceedingData
    {
        [Display(Name = "מספר הליך מקורב בתיק")]
        public string SourceCaseSequenceNum;

        [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;

        [Display(Name = "סטטוס", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStateId;

        /// <summary>
        /// ReportID, ReportingItemID and SequenceNum are ints that default to 0, so an unset id
        /// looks like id 0.
        /// </summary>
        [Display(Name = "מזהה דיווח")]
        public int ReportID;

        [Display(Name = "מזהה פריט")]
        public int ReportingItemID;

        [Display(Name = "מספר סידורי")]
        public int SequenceNum;

        [Display(Name = "תיאור")]
        public string Description;

        [Display(Name = "הערה")]
        public string Note;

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
