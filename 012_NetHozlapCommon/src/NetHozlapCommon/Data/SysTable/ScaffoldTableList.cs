/*
 * Lists reference tables by name, each fixed to an integer code from 0 through 28.
 */
namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// Every member has an explicit value, so reordering or inserting members does not shift the
    /// others. Changing a number changes the value any cast or comparison sees. Only the first
    /// member uses the dt_ prefix; all the others use rt_.
    /// </summary>
    public enum ScaffoldTableList
        {
            dt_OrganizationUnit = 0,
            rt_ActivityStatus = 1,
            rt_AuthenticationType = 2,
            rt_City = 3,
            rt_CaseCloseReason = 4,
            rt_CaseType = 5,
            rt_Country = 6,
            rt_DebtorLimitationType = 7,
            rt_DebtFundChangeReason = 8,
            rt_DebtorCloseReason = 9,
            rt_DeliveryType = 10,
            rt_DocumentType = 11,
            rt_EventLevel = 12,
            rt_EventInitiatorType = 13,
            rt_ExecutionProceedingType = 14,
            rt_ExecutionProceedingState = 15,
            rt_ExecutionProceedingActivityState = 16,
            rt_ExecutionProceedingsInterfaceAnswerStatus = 17,
            rt_ExecutionProceedingCarSeizureFailureReason = 18,
            rt_ExecutionProceedingEventType = 19,
            rt_ExecutionProceedingThirdPartyComments = 20,
            rt_FinancialAssetCurrencyType = 21,
            rt_FinancialCalculationRuleType = 22,
            rt_FinancialDebtFundType = 23,
            rt_FinancialIndexType = 24,
            rt_LimitationType = 25,
            rt_MotionType = 26,
            rt_OrderType = 27,
            rt_PartyType = 28,
        }
}
