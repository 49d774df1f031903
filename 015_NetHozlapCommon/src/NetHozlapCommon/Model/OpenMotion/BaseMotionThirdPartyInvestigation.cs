using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// The two int fields are written as 0 when unset, while LegalEntityNumber is left out of the
    /// XML when null.
    /// </summary>
    public class BaseMotionThirdPartyInvestigation
    {
        public BaseMotionThirdPartyInvestigation() { }
        /// <summary>
        /// סוג מזהה
        /// </summary>
        public int AuthenticationTypeID { get; set; }
        /// <summary>
        /// מס ת.ז 
        /// </summary>
        public string LegalEntityNumber { get; set; }
        /// <summary>
        /// שם משפחה(תוסר)
        /// </summary>
        public int LegalEntityCode { get; set; }


    }
}
