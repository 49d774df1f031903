/*
 * Renovation request for an execution proceeding. Its members match the cancel model one for one,
 * but it is a separate type.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionExecutionProceedingRenovation
    {
        public int EventLevelId { get; set; }

        public String SourceCaseSequenceNum { get; set; }

        public String ExecutionProceedingTypeID { get; set; }

        public int IsUnification { get; set; }

        public int IsOneCaseFromUnification { get; set; }

        public String CaseID { get; set; }
    }
}
