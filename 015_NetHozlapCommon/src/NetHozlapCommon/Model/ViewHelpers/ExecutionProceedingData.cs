/*
 * View container grouping the current and old execution proceeding, its reporting, manual report
 * data and a third-party seizure interface item. Each property stays null until set.
 */
using NetHozlapCommon.Model.Events.Entity;

namespace NetHozlapCommon.Model.ViewHelpers
{
    /// <summary>
    /// עזר להצגת ישות ביצוע
    /// </summary>
    public class ExecutionProceedingData
    {
        public ExecutionProceeding ExecutionProceeding { get; set; }
        public ExecutionProceedingOLD ExecutionProceedingOLD { get; set; }
        public ExecutionProceedingReporting ExecutionProceedingReporting { get; set; }
        public ReportManuallyOnExecutionProceedingData ReportManuallyOnExecutionProceedingData { get; set; }
        public ExecutionProceedingThirdPartySeizureInterfaceItem ExecutionProceedingThirdPartySeizureInterfaceItem { get; set; }
    }
}
