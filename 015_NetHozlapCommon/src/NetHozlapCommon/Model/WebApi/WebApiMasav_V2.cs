/*
 * Same fields as WebApiMasav plus MasavOrdinal. Here MasavOrdinal is a string, while
 * MasavPaymentInfoWithMasavOrdinal holds it as an int.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiMasav_V2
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
        public string MasavOrdinal { get; set; }
    }
}
