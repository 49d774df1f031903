/*
 * Carries the debtor ordinal, reason code and sum for a guarantee deposit or its cancellation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class GuaranteeOrCancelDepositData
    {
        [Display(Name = "מספר החייב בתיק")]
        public int OrdinalNumber;

        /// <summary>
        /// This uses the same reason GroupName as FinancialGuarantee.GuaranteeReasonTypeID, so both
        /// read codes from one list.
        /// </summary>
        [Display(Name = "סיבת העירבון", GroupName = "rt_FinancialGuaranteeReasonType", Description = "Value")]
        public int GuaranteeReasonTypeID;

        [Display(Name = "סכום העירבון")]
        public Single GuaranteeSum;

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
