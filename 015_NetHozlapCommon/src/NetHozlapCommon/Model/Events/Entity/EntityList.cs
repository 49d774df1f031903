/*
 * Assigns each entity kind a fixed integer code, with -1 marking an empty or missing entity. Every
 * code from 1 to 128 is used exactly once, but declaration order does not follow the numbers. Most
 * members run alphabetically from 1 to 101, codes 102 to 106 sit among them out of sequence, and
 * 107 to 128 are appended at the end. Because every value is explicit, reordering members changes
 * nothing, while renumbering one changes which name an integer converts to.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Represents an entities list.
    /// ישויות מערכת יש"ח
    /// </summary>
    public enum EntityList
    {
        /// <summary>
        /// default(EntityList) is 0, which names no member, so an unset field reads as neither a
        /// real entity nor this marker.
        /// </summary>
        EmptyOrMissingEntity = -1,
        AccountActivityOldPageForLawyer = 1,
        AccountActivityPageForLawyer = 2,
        AddBankAccountToRepresentative = 3,
        /// <summary>
        /// Codes 102 and 103 sit here by name, out of numeric sequence.
        /// </summary>
        AddedOrReplacedAssistantData = 102,
        AddedOrReplacedReceiverData = 103,
        Beeri = 4,
        BeeriWithAttachment = 5,
        CancelInfoOrderData = 6,
        Case = 7,
        CaseAlimonyNew = 8,
        CaseAlimonyOld = 9,
        CaseAlimonyOther = 10,
        CaseAssetsRealizationByReconstructive = 11,
        CaseExecutionProceedingCarSeizure = 12,
        CaseExecutionProceedingChattelsSeizure = 13,
        CaseExecutionProceedingSeizedRemoval = 14,
        CaseExecutionProceedingCreditorMoneySeizure = 15,
        CaseFeeType = 16,
        CaseMandateForTaxOrderCar = 17,
        CaseMandateForTaxOrderRealEstate = 18,
        CaseMandateForTaxOrderChattels = 19,
        CaseMortgageHypothecation = 20,
        CaseOrderTypeVerdict = 21,
        CasePartyCreditor = 22,
        CasePartyDebtor = 23,
        /// <summary>
        /// Code 104 is placed by name among the Case members.
        /// </summary>
        CasePath = 104,
        CasePromissoryNoteNew = 24,
        CasePromissoryNoteOld = 25,
        CaseProsecutionLimitedSumNew = 26,
        CaseProsecutionLimitedSumOld = 27,
        CaseVerdictGroupNew = 28,
        CaseVerdictGroupOld = 29,
        CaseVerdictGroupOther = 30,
        ClosePartyData = 31,
        CreditorMoneySeizureData = 32,
        CreditorMoneySeizureRealizationData = 33,
        Decision = 34,
        DecreaseDebtData = 35,
        IncreaseDecreaseDebtFundData = 36,
        ExecutionProceeding = 37,
        ExecutionProceedingCarSeizureItem = 38,
        ExecutionProceedingCarSeizureItemGeneralInfo = 39,
        ExecutionProceedingCaseLimitationDetails = 40,
        ExecutionProceedingEventEntity = 41,
        ExecutionProceedingRemovedItems = 42,
        ExecutionProceedingReporting = 43,
        ExecutionProceedingReportingItem = 44,
        ExecutionProceedingThirdPartySeizureInterfaceItem = 45,
        FinancialDebtFund = 46,
        FinancialDebtFundDetailsCheckCase = 47,
        FinancialDebtFundDetailsTollRoad = 48,
        FinancialDebtFundDetailsFixedAmount = 49,
        FinancialDebtFundDetailsResuscitation = 50,
        FinancialDebtFundBillingPeriodParameters = 51,
        FinancialDebtFundDetailsGeneral = 52,
        FinancialDebtFundCalculation = 53,
        FinancialDebtFundDebtors = 54,
        FinancialFundsDelay = 55,
        FinancialFundsSeizure = 56,
        FinancialGuarantee = 57,
        FreeDelayedFundsData = 58,
        GuaranteeOrCancelDepositData = 59,
        InformationOrder = 60,
        InformationOrderReply = 61,
        InformationOrderReplyAddress = 62,
        InOutInfoData = 63,
        LimitDebtorData = 64,
        /// <summary>
        /// Motion is 65; RejectedMotion and ClosedMotion have their own codes, 122 and 125.
        /// </summary>
        Motion = 65,
        PaidFeeToIncreaseDebtFundData = 66,
        PaidGuaranteeData = 67,
        PaymentsFromMasav = 68,
        PaymentsToMasav = 69,
        ReceivedDeliveryAprroval = 70,
        RefundDelayedFundsToDebtorData = 71,
        RefundDelayedFundsToDebtorInDiffCaseData = 72,
        RefundFeeToCaseWinnerData = 73,
        RefundGuaranteeToDepositorInCaseData = 74,
        RefundProceedingFeesToCaseWinnerData = 75,
        RenewedSeizureData = 76,
        ReplyBankAccountEntry = 77,
        ReplyCourts = 78,
        ReplyDebtsAndExpenses = 79,
        ReplyDismentles = 80,
        ReplyFinancialAsset = 81,
        ReplyNationalInsuranceIncome = 82,
        ReplyOtherAssets = 83,
        ReplyVehiclesSeizure = 84,
        ReplyVehiclesLimitation = 85,
        ReplyVehiclesAttachment = 86,
        ReplyVehiclesAdditionalOwner = 87,
        ReportExecutedArrestData = 88,
        ReportManuallyOnExecutionProceedingData = 89,
        SeizureBankGuaranteeToDebtorInCaseData = 90,
        SeizureBankGuaranteeToDebtorInDiffCaseData = 91,
        SeizureBankGuaranteeToThirdPartyData = 92,
        SeizureGuaranteeToDebtorInCaseData = 93,
        SeizureGuaranteeToDebtorInDiffCaseData = 94,
        SeizureGuaranteeToThirdPartyData = 95,
        SignOrder = 96,
        Sitting = 97,
        SittingProtocol = 98,
        SittingProtocolOld = 99,
        TransferDelayedFundsToThirdPartyData = 100,
        UpdateCaseOfficeData = 101,
        /// <summary>
        /// Code 106 comes before 105 in the listing; order does not affect the values.
        /// </summary>
        UpdatePaymentOrderData = 106,
        /// <summary>
        /// Shares its name with the Warning class in this namespace, as
        /// TransferDelayedFundsToThirdPartyData, UpdateCaseOfficeData and UpdatePaymentOrderData do
        /// with theirs.
        /// </summary>
        Warning = 105,
        /// <summary>
        /// From here on, codes follow declaration order, 107 upward.
        /// </summary>
        ReceiverReportData = 107,
        ReceiverAssignmentData = 108,
        DebtorIdentification = 109,
        ReplyVehicles = 110,
        ExecutionProceedingRealEstateSeizureInterfaceItem = 111,
        ReplyIsraeliBorderEntry = 112,
        InActiveCaseData = 113,
        RejectApproveCase = 114,
        SubmissionTaskData = 115,
        DocumentsFromECA = 116,
        ReturnedPaymentsFromMasav = 117,
        ReturnedPaymentsToMasav = 118,
        MoneySeizureRealizationInSeizuredCaseData = 119,
        CaptureAmountData = 120,
        RefundedAmountData = 121,
        RejectedMotion = 122,
        EventOnCase = 123,
        CasePartyLawyerDebtor = 124,
        ClosedMotion = 125,
        TrusteeDecisionInDebtClaim = 126,
        AggregatedFeeMovementsInCaseForLawyer = 127,
        /// <summary>
        /// Highest code in use; the next free one is 129. Casting an integer without a member, such
        /// as 0 or 200, still succeeds and yields an unnamed value for which Enum.IsDefined returns
        /// false.
        /// </summary>
        AccountActivityPageInUnionCaseForLawyer = 128
    }
}
