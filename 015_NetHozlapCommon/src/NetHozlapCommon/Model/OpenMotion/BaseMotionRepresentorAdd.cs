/*
 * Carries a represented party's identity, the string fields AllCases and ParentCase, and a
 * lawyer's bank account, with both nested nodes serialized as XML elements.
 */
using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionRepresentorAdd
    {
        [XmlElement]
        public RepresentedDetailsNode RepresentedDetails { get; set; }
        public string AllCases { get; set; }
        public string ParentCase { get; set; }
        [XmlElement]
        public LawyerAccountNode LawyerAccount { get; set; }
        /// <summary>
        /// Nested nodes aren't created here, so RepresentedDetails and LawyerAccount stay null
        /// until assigned, and a null one is left out of the XML.
        /// </summary>
        public BaseMotionRepresentorAdd() { }
        public class RepresentedDetailsNode
        {
            public RepresentedDetailsNode() { }
            public int PartyID { get; set; }
            public int AuthenticationTypeID { get; set; }
            public string LegalEntityNumber { get; set; }

        }
        public class LawyerAccountNode
        {
            public LawyerAccountNode() { }
            public string BankID { get; set; }
            public string BankBranchID { get; set; }
            public string AccountNumber { get; set; }
        }
    }
}
