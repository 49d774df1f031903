namespace NetHozlapCommon.Data.SysTableSchema
{
    /// <summary>
    /// Reference tables fetched from the SystemTable service; the name is sent as RequestData.TableName and
    /// Persist creates the local table under it, so it carries the rt_/dt_ prefix that the readers query.
    /// </summary>
    public enum RdTables
    {
        dt_Bank, dt_BankBranch, dt_FinancialFeesList, dt_FinancialIndexRates, dt_FinancialInterestRates, dt_FinancialLawyerFees,
        dt_LegalEntityTypeAuthenticationType, dt_OrganizationUnit,
        rt_AddressType, rt_CaseCloseReason, rt_CaseCloseReasonByCaseType, rt_CaseCourtNewType, rt_CaseCourtOldType, rt_CaseDocType,
        rt_CasePathTypes, rt_CaseStatus, rt_CaseType, rt_CheckReturnReason, rt_City, rt_CityZipCodeRange, rt_Court,
        rt_DebtFundChangeReason, rt_DebtorCloseReason, rt_DeliveryChangeStatus, rt_DistributionCaseConnectionLink,
        rt_DistributionType, rt_DocumentType, rt_EntityAnswerStatus, rt_ExecutionProceedingState, rt_FinancialAssetType,
        rt_FinancialDebtComponentType, rt_FinancialDebtFundLastChangeResonType, rt_FinancialDebtFundToCaseType,
        rt_FinancialDebtFundType, rt_FinancialInterestType, rt_FinancialReceiptType, rt_FinancialRegistrationDebtEntryType,
        rt_FinancialRegistrationTransactionType, rt_InfoEntityType, rt_InfoOrderStatusType, rt_InfoTypeToInfoSource,
        rt_InformationSource, rt_InformationSourceExpenses, rt_LimitationType, rt_MasavReturnReason, rt_MotionDocType,
        rt_MotionType, rt_MotionTypePermittedByCaseType, rt_OldCourt, rt_ProgressiveInterest,
        rt_RelevantThirdPartyFinancialAssetType, rt_RequiredDocRules, rt_SAPPaymentMethodType, rt_SeizureHolderLink,
        rt_SeizureHolders, rt_SeizurePropertyType, rt_SubMotionTypePermittedByMotionType, rt_TransmissionResult
    }
}
