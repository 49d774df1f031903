/*
 * Case detail for limited-amount cases: five string values written as child elements, and Type and
 * Version fields written as attributes of the element, defaulting to the fixed values below.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    using System.Xml.Serialization;

    public class BaseLimitedAmountCaseDetail
    {
        public string SourceCaseNumber { get; set; }

        public string ProsecutionIssue { get; set; }

        public string WarningDeliveryDate { get; set; }

        public string ProsecutionStatementDesc { get; set; }

        public string WarningTransmissionDate { get; set; }

        [XmlAttribute("Type")]
        public string Type = "LimitedAmountCaseDetail";

        [XmlAttribute("Version")]
        public string Version = "1.0.0.1";
    }
}
