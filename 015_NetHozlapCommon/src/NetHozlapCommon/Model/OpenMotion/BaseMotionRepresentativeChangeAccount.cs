using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// Holds the credit account that the money is paid into when the representative changes.
    /// </summary>
    public class BaseMotionRepresentativeChangeAccount
    {
        /// <summary>
        /// CreditAccount is created here, so callers can set its fields without a null check and
        /// the element is always written.
        /// </summary>
        public BaseMotionRepresentativeChangeAccount()
        {
            CreditAccount = new CreditAccountNode();
        }

        /// <summary>
        /// The attribute stands above the doc comment, and both apply to the property below.
        /// </summary>
        [XmlElement]
        /// <summary>
        ///פרטי חשבון זיכוי אליו יופקד הכסף
        /// </summary>
        public CreditAccountNode CreditAccount { get; set; }
        /// <summary>
        /// BankID is an int, so an unset bank is written as 0. The branch and account number stay
        /// strings, which keeps any leading zeros.
        /// </summary>
        public class CreditAccountNode
        {
            /// <summary>
            /// קוד הבנק
            /// </summary>
            public int BankID { get; set; }
            /// <summary>
            /// קוד סניף
            /// </summary>
            public string BankBranchID { get; set; }
            /// <summary>
            /// מספר חשבון
            /// </summary>
            public string AccountNumber { get; set; }
        }
    }
}
