/*
 * Extends FinancialDebtFund with a start date and the original fund sum.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Entity;
using NetHozlapCommon.Shared.Enums;
using NetHozlapCommon.Shared.Exceptions;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFundDetailsGeneral : FinancialDebtFund
    {
        [Display(Name = "מתאריך")]
        public DateTime FromDate;

        /// <summary>
        /// This is an auto-property while FromDate is a field. Reflection that reads only fields,
        /// or only properties, will see just one of the two.
        /// </summary>
        [Display(Name = "סכום קרן חוב מקורי")]
        public Single DebtFundOriginalSum { get; set; }
    }
}
