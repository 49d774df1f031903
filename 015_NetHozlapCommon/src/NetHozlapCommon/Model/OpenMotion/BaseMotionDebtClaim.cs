/*
 * Groups a debt-claim motion into four nodes: claim details, and the creditor's address, bank
 * account and mail address. Each node is created by a field initializer, so none is null on a new
 * instance. Each creditor node opens with a bool update flag, which XmlSerializer writes as true
 * or false alongside the values it governs.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionDebtClaim
    {
        public DebtClaimDetailesNode DebtClaimDetailes = new DebtClaimDetailesNode();

        public class DebtClaimDetailesNode
        {
            public String DebtClaimTypeID { get; set; }

            public String DebtDebtor { get; set; }

            public String DebtStatusTypeID { get; set; }
        }

        public AddressCreditorNode AddressCreditor = new AddressCreditorNode();

        public class AddressCreditorNode
        {
            public bool IsUpdateAddress { get; set; }

            public String StreetAndBuilding { get; set; }

            public String CityID { get; set; }

            /// <summary>
            /// A bool here, while other address nodes in this model keep the same flag as text or
            /// int.
            /// </summary>
            public bool IsTerritories { get; set; }

            public String ZipCode { get; set; }

            public String AddressDesc { get; set; }
        }

        public AccountCreditorNode AccountCreditor = new AccountCreditorNode();

        public class AccountCreditorNode
        {
            public bool IsUpdateCreditAccount { get; set; }

            public String BankID { get; set; }

            public String BankBranchID { get; set; }

            public String AccountNumber { get; set; }
        }

        public MailCreditoNode MailCredito = new MailCreditoNode();

        public class MailCreditoNode
        {
            public bool IsUpdateMailAddress { get; set; }

            public String MailAddress { get; set; }
        }
    }
}
