/*
 * Carries the list of debtors linked to a debt fund. Each nested entry pairs a fund number with a
 * debtor ordinal number, a creation date and an activity status code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFundDebtors
    {
        /// <summary>
        /// Initialized to an empty list, so an event with no debtors carries an empty list instead
        /// of null.
        /// </summary>
        [Display(Name = "")]
        public List<FinancialDebtFundDebtor> DebtorsList = new List<FinancialDebtFundDebtor>();

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }

        public class FinancialDebtFundDebtor
        {
            /// <summary>
            /// An int, unlike the String CaseDebtFundNumber on FinancialDebtFund.
            /// </summary>
            [Display(Name = "מספר קרן חוב בתיק")]
            public int CaseDebtFundNumber;


            [Display(Name = "מספר חייב בתיק")]
            public int OrdinalNumber;

            [Display(Name = "תאריך הוספה")]
            public DateTime CreationDate;

            [Display(Name = " סוג פעילות רשומה- דגל פעילות רשומה", GroupName = "rt_ActivityStatus", Description = "Value")]
            public int ActivityStatusId;
        }
    }
}
