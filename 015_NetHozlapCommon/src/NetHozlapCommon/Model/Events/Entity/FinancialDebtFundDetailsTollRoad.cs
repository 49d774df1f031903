/*
 * Extends FinancialDebtFund with the invoice number, vehicle number, Single amount and payment
 * date of a toll road invoice.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFundDetailsTollRoad : FinancialDebtFund
    {
        [Display(Name = "מספר חשבונית")]
        public String InvoiceNumber;

        [Display(Name = "מספר רכב")]
        public String CarNumber;

        /// <summary>
        /// Single keeps about seven significant digits, so an amount of 12345678.9 reads back as
        /// 12345679.
        /// </summary>
        [Display(Name = "סכום חשבונית")]
        public Single InvoiceSum;

        [Display(Name = "תאריך פרעון חשבונית")]
        public DateTime InvoicePaymentDate;
    }
}
