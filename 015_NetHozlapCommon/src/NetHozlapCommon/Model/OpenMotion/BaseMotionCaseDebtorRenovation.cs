/*
 * Describes a debtor-renovation motion: a restoration type and one funds-case node, which carries
 * an optional calculation-rules node. Neither nested node is created on construction, so both stay
 * null until a caller assigns them. XmlSerializer leaves a null member out of the XML instead of
 * writing an empty element. Almost every value is text, so dates, sums and percentages are stored
 * exactly as given, with no parsing here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NetHozlapCommon.Model.OpenCase;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionCaseDebtorRenovation
    {
        public String DebtorRestorationTypeID { get; set; }

        [XmlElement]
        [Display(Name = "")]
        public FundsCaseOpenMotionNode FundsCase { get; set; }

        public class FundsCaseOpenMotionNode
        {
            public String DebtFundTypeID { get; set; }

            public String CaseOrdinalNumber { get; set; }

            public String ProgressiveInterestTableNumber { get; set; }

            /// <summary>
            /// This is the start date of the fund itself. The rules node below has its own separate
            /// FromDate and ToDate.
            /// </summary>
            public String FromDate { get; set; }

            public String DebtFundOriginalSum { get; set; }

            [Display(Name = "")]
            public CalculationRulesNodeRenovation CalculationRules { get; set; }

            public class CalculationRulesNodeRenovation
            {
                /// <summary>
                /// The only numeric member in the rules node, so it is written as 0 when unset.
                /// </summary>
                public int CalculationRuleTypeID { get; set; }

                public String FromDate { get; set; }

                public String ToDate { get; set; }

                public String InterestTableID { get; set; }

                public String InterestRate { get; set; }

                public String VariablePercent { get; set; }

                public String IndexBaseTypeID { get; set; }

                public String LinkagePercent { get; set; }

                public String IsQuarterlyJoinableInterest { get; set; }

                public String MonthNumberJoinableInterest { get; set; }

                public String CurrencyTableID { get; set; }

                public String PercentageIncrease { get; set; }

                public String IncreaseDate { get; set; }

                public String WeeklyInterestRateFirstWeek { get; set; }

                public String WeeklyInterestRateAfterFirstWeek { get; set; }
            }
        }
    } 
}
