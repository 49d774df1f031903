/*
 * Cancel request for an execution proceeding. It is identified by event level, source case
 * sequence, proceeding type, case ID and two union flags stored as ints.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionExecutionProceedingCancel
    {
        public int EventLevelId { get; set; }

        public String SourceCaseSequenceNum { get; set; }

        public String ExecutionProceedingTypeID { get; set; }

        public int IsUnification { get; set; }

        public int IsOneCaseFromUnification { get; set; }

        public String CaseID { get; set; }
    }
}
