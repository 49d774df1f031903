/*
 * Adds billing-period scheduling to FinancialDebtFund: an initial periodic sum, first and last
 * payment dates, a day of the month, a day count, a base calculation date with a month interval,
 * and a range for past debt.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFundBillingPeriodParameters : FinancialDebtFund
    {
        [Display(Name = "סכום תקופתי ראשוני")] 
        public Double InitialBillingPeriodSum;

        [Display(Name = "מועד תשלום ראשון")]
        public DateTime FirstPaymentDate;

        [Display(Name = "מועד תשלום אחרון")]
        public DateTime LastPaymentDate;

        /// <summary>
        /// A plain int with no range check. A value of 0 or one above 31 is stored as given.
        /// </summary>
        [Display(Name = "תשלום כל יום (N) בחודש")] 
        public int MonthPaymentDay;

        [Display(Name = " ימים X תוך ")]
        public int PaymentInNumberOfDays;

        [Display(Name = "תאריך בסיס לחישוב החוב")]
        public DateTime BaseDebtCalculationDate;

        [Display(Name = "חישוב כל X חודשים")]
        public int CalculationEveryNumberOfMonthes;

        [Display(Name = "חוב עבר מתאריך")]
        public DateTime OldDebtFromDate;

        [Display(Name = "חוב עבר עד תאריך")]
        public DateTime OldDebtToDate;
    }
}
