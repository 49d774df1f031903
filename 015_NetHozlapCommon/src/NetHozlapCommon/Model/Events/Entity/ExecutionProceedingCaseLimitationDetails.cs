/*
 * Holds one debtor limitation record within an execution case as public fields labelled by
 * DisplayAttribute. It covers the limitation type and status codes, the expiry and status dates,
 * and a cancellation debt sum. MustUpdate always answers true, and GetPreviewString always returns
 * an empty string.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion Using Directives

namespace NetHozlapCommon.Model.Events.Entity
{
    // ReSharper disable InconsistentNaming
    public class ExecutionProceedingCaseLimitationDetails
    // ReSharper restore InconsistentNaming
    {
        /// <summary>
        /// GroupName here takes a dotted form and Description names a column other than "Value",
        /// the same pattern used on LimitationTypeId.
        /// </summary>
        [Display(Name = "מספר תהליך", GroupName = "rt_MotionType.MotionTypeID", Description = "MotionTypeName")]
        public string ProcessNumber;
        
        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

        [Display(Name = "סוג הגבלה", GroupName = "rt_LimitationType.LimitationTypeId", Description = "LimitationTypeDesc")]
        public int LimitationTypeId;

        [Display(Name = "תום תוקף")]
        public DateTime LimitationEndDate;
        
        [Display(Name = "נוכחות חייב בדיון")]
        public bool IsDebtorPresenceRequiredInSitting;
        
        /// <summary>
        /// Declared as a double, unlike the float amounts in ExecutionProceeding.
        /// </summary>
        [Display(Name = "סכום חוב לביטול ")]
        public double CanceledDebtSum;

        [Display(Name = "סטאטוס ההגבלה", GroupName = "rt_DebtorLimitationType", Description = "Value")]
        // ReSharper restore StringLiteralTypo
        public int LimitedDebtorLimitationStatus;
        
        [Display(Name = "מועד יצירת הסטאטוס")]
        public DateTime LimitedDebtorLimitationStatusCreateDate;

        [Display(Name = "נומראטור ההגבלה")]
        public string ResrictionNumerator;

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
