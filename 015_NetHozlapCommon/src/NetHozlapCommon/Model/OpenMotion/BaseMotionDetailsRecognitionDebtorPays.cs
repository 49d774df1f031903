/*
 * Debtor-pays recognition request: a reference to a debt reduction, another reason, a deletion
 * request, an amount and a mobile phone, all kept as text.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionDetailsRecognitionDebtorPays
    {
        public String AttachedReferenceToDebtReduction { get; set; }

        public String AnotherReason { get; set; }

        public String RequestingDeletingExecutionProceeding { get; set; }

        public String AmountInReference { get; set; }

        public String MobilePhone { get; set; }
    }
}
