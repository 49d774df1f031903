/*
 * Change-of-representative motion: a change type, text flags, the current lawyer's number, and an
 * optional new-lawyer node. That node stays null, and is left out of the XML, until a caller
 * assigns it.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionRepresentorChange
    {
        public int RepresentorChangeTypeId { get; set; }
        public string IsChangeOrAdd { get; set; }
        public string CancellationCode { get; set; }
        public string IsAllMotionSubjectCasesApproval { get; set; }
        public string CurrentLawyerLegalEntityNumber { get; set; }

        [XmlElement]
        public NewLawyerDetailsNode NewLawyerDetails {get;set;}

        /// <summary>
        /// Bank, branch and account type are text here, unlike the int members of the main motion's
        /// lawyer node.
        /// </summary>
        public class NewLawyerDetailsNode
        {
            public string LawyerLegalEntityNumber { get; set; }
            public string BankID { get; set; }
            public string BankBranchID { get; set; }
            public string AccountNumber { get; set; }
            public string AccountTypeID { get; set; }
        }
    }
}
