/*
 * Case detail for check cases: three string values, plus Type and Version written as XML
 * attributes with fixed default values.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    using System.Xml.Serialization;

    public class BaseCheckCaseDetail
    {
        public string AuthorizedCourtId { get; set; }
        public string ObjectionExplanation { get; set; }
        public string WarningTransimissionDate { get; set; }

        [XmlAttribute("Type")]
        public string Type = "CheckCaseDetail";

        [XmlAttribute("Version")]
        public string Version = "1.0.0.1";
    }
}
