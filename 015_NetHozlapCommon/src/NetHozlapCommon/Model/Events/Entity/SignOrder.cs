/*
 * Records the signing of an order as a pair of source and target case sequence numbers plus the
 * proceeding state id. Its first three members match those of
 * ReportManuallyOnExecutionProceedingData, but neither type derives from the other.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class SignOrder
    {

        [Display(Name = "ממספר הליך מקור בתיק")]
        public string SourceCaseSequenceNum;

        [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;

        [Display(Name = "סטטוס הליך", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStateId;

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
