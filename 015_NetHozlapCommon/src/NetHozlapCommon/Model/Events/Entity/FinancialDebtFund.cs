/*
 * Base record for a debt fund in a case. It holds the fund type code, the case fund number, the
 * opening date and estimated balance, an activity status code, a link flag and extra text. The
 * Details and BillingPeriodParameters classes derive from it and inherit these fields along with
 * its MustUpdate and GetPreviewString.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFund
    {
        [Display(Name = " שם קרן ", GroupName = "rt_FinancialDebtFundType.DebtFundTypeID", Description = "DebtFundTypeDesc")]
        public int DebtFundTypeId;

        /// <summary>
        /// This number is a String here, while the calculation, debtor and increase/decrease
        /// records hold CaseDebtFundNumber as an int. Matching them needs a conversion.
        /// </summary>
        [Display(Name = "מספר קרן חוב בתיק")]
        public String CaseDebtFundNumber;

        [Display(Name = "תאריך פתיחה")]
        public DateTime OpeningDate;

        [Display(Name = "סכום חוב משוערך לפתיחה")]
        public Double EstimatedOpeningDebtBalance;

        [Display(Name = " סוג פעילות רשומה", GroupName = "rt_ActivityStatus", Description = "Value")]
        public int ActivityStatusId;

        [Display(Name = "אינדיקציה לקישור כל החייבים לקרן החוב")]
        public Boolean DebtFundLinkIndication;

        [Display(Name = "תיאור נוסף לסוג הקרן")]
        public String AdditionalFundDesc;

        /// <summary>
        /// Not virtual, so derived fund records share this body, which returns true.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }

    }
}
