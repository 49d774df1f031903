/*
 * Payment row with a case display identifier, a float receipt sum, an ordinal number, a clearing
 * payment id, a creation time, and bank number, branch and account.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiMasav
    {
        public int dbID { get; set; }
        public string CaseDisplayIdentifier { get; set; }
        public float ReceiptSum { get; set; }
        public int OrdinalNumber { get; set; }
        public string BankClearingPaymentId { get; set; }
        public DateTime DateCreated { get; set; }
        public int BankNum { get; set; }
        public int BankBranch { get; set; }
        public string BankAccount { get; set; }
    }
}
