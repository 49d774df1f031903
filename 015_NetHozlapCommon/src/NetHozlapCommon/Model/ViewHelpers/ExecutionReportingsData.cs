using NetHozlapCommon.Model.Events.Entity;

namespace NetHozlapCommon.Model.ViewHelpers
{
    /// <summary>
    /// עזר להצגת דיווחי ביצוע ותמונת מצב ויזואלית
    /// </summary>
    public class ExecutionReportingsData
    {
        /// <summary>
        /// Either one of the two reports may be null; this type only pairs them for display.
        /// </summary>
        public ExecutionProceedingReporting ExecutionProceedingReporting { get; set; }
        public ReportManuallyOnExecutionProceedingData ReportManuallyOnExecutionProceedingData { get; set; }

    }
}
