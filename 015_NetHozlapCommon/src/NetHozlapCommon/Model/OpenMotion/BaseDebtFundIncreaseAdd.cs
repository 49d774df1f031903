/*
 * Request data for either adding a new debt fund or increasing an existing one, chosen by
 * DebtFundAction. The increase branch is one flat node, while the add branch is a small tree:
 * DebtFundAddNode holds a FundsCase and a CaseDebtors node, and FundsCase holds a list of
 * calculation rules. Most values are plain strings, so the caller decides how they are formatted.
 * The outer constructor creates neither branch; only the add branch builds its own children.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseDebtFundIncreaseAdd
    {
        public BaseDebtFundIncreaseAdd()
        {
        }

        /// <summary>
        /// 1 - הוספת חוב ומימון 
        /// 2 - הגדלת חוב
        /// </summary>
        public int DebtFundAction { get; set; }
        /// <summary>
        /// Increase branch, matching DebtFundAction 2. The constructor leaves it null, so the
        /// caller must create it. XmlSerializer writes no element for a null reference property.
        /// </summary>
        public DebtFundIncreaseNode DebtFundIncrease { get; set; }
        /// <summary>
        /// Add branch, matching DebtFundAction 1. It is also null until the caller sets it.
        /// </summary>
        public DebtFundAddNode DebtFundAdd { get; set; }


        /// <summary>
        /// Names the existing fund by ordinal number and fund name, and gives the increase amount,
        /// relevant date and change reason id.
        /// </summary>
        public class DebtFundIncreaseNode
        {
            public DebtFundIncreaseNode()
            {

            }
            public int DebtFundOrdinalNumber { get; set; }
            public string FinancialDebtFundName { get; set; }
            /// <summary>
            /// The increase is an int, so only whole amounts fit, unlike the string sums in
            /// FundsCaseNode.
            /// </summary>
            public int IncreaseSum { get; set; }
            public string RelevantDate { get; set; }
            public int DebtFundChangeReasonId { get; set; }
        }

        public class DebtFundAddNode
        {
            /// <summary>
            /// Both children are created here, so a fresh add node always has FundsCase and
            /// CaseDebtors ready for callers to fill without null checks.
            /// </summary>
            public DebtFundAddNode()
            {
                FundsCase = new FundsCaseNode();
                CaseDebtors = new CaseDebtorsNode();
            }
            public FundsCaseNode FundsCase { get; set; }
            public CaseDebtorsNode CaseDebtors { get; set; }
        }

        /// <summary>
        /// Details of the new fund. Only DebtFundTypeID, DebtFundLinkID and PrintOut are ints and
        /// default to 0; every other value is a string that is passed on exactly as given.
        /// </summary>
        public class FundsCaseNode
        {
            public FundsCaseNode()
            {
                // The rule list starts empty rather than null, so callers can call Add right away.
                CalculationRules = new List<CalculationRulesNode>();
            }
            public int DebtFundTypeID { get; set; }
            public int DebtFundLinkID { get; set; }
            public string ProgressiveInterestTableNumber { get; set; }
            public string InvoiceNumber { get; set; }
            public string CarNumber { get; set; }
            public string InvoiceSum { get; set; }
            public string InvoicePaymentDate { get; set; }
            public string IsPromissoryNoteCheck { get; set; }
            public string PromissoryNoteCheckNumber { get; set; }
            public string IsInterest { get; set; }
            public string PromissoryNoteCheckSum { get; set; }
            public string PaymentDate { get; set; }
            public string IsForeignBank { get; set; }
            public string BankID { get; set; }
            public string BankBranchID { get; set; }
            public string BankAccountNumber { get; set; }
            public string DebtFundOriginalSum { get; set; }
            public string FromDate { get; set; }
            public string RedemptionDate { get; set; }
            public string InitialBillingPeriodSum { get; set; }
            public string FirstPaymentDate { get; set; }
            public string MonthPaymentDay { get; set; }
            public string PaymentInNumberOfDays { get; set; }
            public string LastPaymentDate { get; set; }
            public string BaseDebtCalculationDate { get; set; }
            public string CalculationEveryNumberOfMonthes { get; set; }
            public string IsOldDebtExists { get; set; }
            public string OldDebtFromDate { get; set; }
            public string OldDebtToDate { get; set; }
            public int PrintOut { get; set; }
            /// <summary>
            /// With XmlElement, XmlSerializer writes each rule as its own CalculationRules element
            /// directly inside FundsCase, with no wrapping list element. An empty list writes
            /// nothing.
            /// </summary>
            [XmlElement]
            public List<CalculationRulesNode> CalculationRules { get; set; }
        }

        /// <summary>
        /// A single calculation rule. Only the rule type is an int; rates, percents, table ids and
        /// the FromDate/ToDate period are strings.
        /// </summary>
        public class CalculationRulesNode
        {
            public CalculationRulesNode()
            {
            }
            public int CalculationRuleTypeID { get; set; }
            public string IsBillingPeriod { get; set; }
            public string FromDate { get; set; }
            public string ToDate { get; set; }
            public string InterestTableID { get; set; }
            public string InterestRate { get; set; }
            public string VariablePercent { get; set; }
            public string IndexTableID { get; set; }
            public string LinkagePercent { get; set; }
            public string IsQuarterlyJoinableInterest { get; set; }
            public string MonthNumberJoinableInterest { get; set; }
            public string CurrencyTableID { get; set; }
            public string PercentageIncrease { get; set; }
            public string IncreaseDate { get; set; }
            public string WeeklyInterestRateFirstWeek { get; set; }
            public string WeeklyInterestRateAfterFirstWeek { get; set; }
        }

        /// <summary>
        /// Holds only the case ordinal number, which is kept as a string.
        /// </summary>
        public class CaseDebtorsNode
        {
            public CaseDebtorsNode()
            {
            }
            /// <summary>
            /// שדה 6
            /// </summary>
            public string CaseOrdinalNumber { get; set; }
        }
    }
}
