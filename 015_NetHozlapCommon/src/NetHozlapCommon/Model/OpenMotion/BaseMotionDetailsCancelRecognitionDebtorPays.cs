/*
 * Cancel request for debtor-pays recognition: a reason code and a free-text alternative reason,
 * both stored as text.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionDetailsCancelRecognitionDebtorPays
    {
        public string ReasonForDeletingRecognitionDebtorPaysID { get; set; }

        public String AnotherReason { get; set; }
    }
}
