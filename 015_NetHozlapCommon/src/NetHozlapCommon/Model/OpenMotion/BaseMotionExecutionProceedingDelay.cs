/*
 * Has the same identifying members as the cancel and renovation models, with no shared base type.
 * It adds a delay start and stop, kept as text and not checked against each other.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionExecutionProceedingDelay
    {
        public int EventLevelId { get; set; }

        public String SourceCaseSequenceNum { get; set; }

        public String ExecutionProceedingTypeID { get; set; }

        public int IsUnification { get; set; }

        public int IsOneCaseFromUnification { get; set; }

        public String CaseID { get; set; }

        public String DelayStart { get; set; }

        public String DelayStop { get; set; }
    }
}
