/*
 * Groups the calculation rules and parameters for one debt fund in a case. A single int fund
 * number identifies the fund, and the nested RuleOrParameter class holds each dated rule. A rule
 * carries its rule type code, its date range, and its activity status. Its rate fields cover
 * interest, linkage, currency and weekly terms.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFundCalculation
    {
        /// <summary>
        /// An int here, unlike the String CaseDebtFundNumber on FinancialDebtFund.
        /// </summary>
        [Display(Name = "מספר קרן חוב בתיק")]
        public int CaseDebtFundNumber;


        /// <summary>
        /// Starts as an empty list, so a new instance can be iterated without a null check. The
        /// field is public, though, so it can still be replaced with null.
        /// </summary>
        [Display(Name = " ")]
        public List<FinancialDebtFundCalculationRuleOrParameter> RulesOrParametersList = new List<FinancialDebtFundCalculationRuleOrParameter>();

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }

        /// <summary>
        /// Each entry spans FromDate to ToDate. Nothing here checks that the range is ordered or
        /// that entries do not overlap.
        /// </summary>
        public class FinancialDebtFundCalculationRuleOrParameter
        {
            [Display(Name = " סוג כלל חישוב", GroupName = "rt_FinancialCalculationRuleType", Description = "Value")]
            public int CalculationRuleTypeId;

            [Display(Name = "מתאריך")]
            public DateTime FromDate;

            [Display(Name = "עד תאריך")]
            public DateTime ToDate;

            [Display(Name = " סוג פעילות רשומה", GroupName = "rt_ActivityStatus", Description = "Value")]
            public int ActivityStatusId;

            /// <summary>
            /// The rates are Single, which keeps about seven significant digits. For example,
            /// 12345678.9 stored as Single reads back as 12345679.
            /// </summary>
            [Display(Name = "אחוז ריבית")]
            public Single InterestRate;

            [Display(Name = "אחוז משתנה")]
            public Single VariablePercent;

            [Display(Name = "מספר טבלת ריבית")]
            public String InterestTableId;

            [Display(Name = "אחוז הצמדה")]
            public Single LinkagePercent;

            [Display(Name = "מספר טבלת מדד", GroupName = "rt_FinancialIndexType", Description = "Value")]
            public int IndexTableId;

            /// <summary>
            /// This compounding flag is a String rather than a bool, so its accepted values are not
            /// fixed by the type.
            /// </summary>
            [Display(Name = "צירוף ריבית כל רבעון")]
            public String IsQuarterlyJoinableInterest;

            [Display(Name = "צירוף ריבית כל חודשים")]
            public int MonthNumberJoinableInterest;

            [Display(Name = "טבלת מטבע")]
            public int CurrencyTableId;

            [Display(Name = "תוספת באחוזים")]
            public Single PercentageIncrease;

            [Display(Name = "תאריך הוספה")]
            public DateTime IncreaseDate;

            [Display(Name = "אחוז ריבית שבועית בשבוע")]
            public Single WeeklyInterestRateFirstWeek;

            [Display(Name = "אחוז ריבית שבועית לאחר השבוע הראשון")]
            public Single WeeklyInterestRateAfterFirstWeek;
        }
    }
}
