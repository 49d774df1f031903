/*
 * Extends FinancialDebtFund with a Single case amount and its start date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFundDetailsFixedAmount : FinancialDebtFund
    {
        [Display(Name = "סכום התיק")]
        public Single CaseAmount;

        [Display(Name = "מתאריך")]
        public DateTime FromDate;
    }
}
