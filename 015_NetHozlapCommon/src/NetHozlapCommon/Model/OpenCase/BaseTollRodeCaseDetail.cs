/*
 * Case detail for toll road cases: three string values as elements, while Type and Version default
 * to fixed values and serialize as attributes.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    using System.Xml.Serialization;

    public class BaseTollRodeCaseDetail
    {
        public string SourceCaseNumber { get; set; }

        public string DebitAnnouncementMode { get; set; }

        public string ConclusiveDate { get; set; }

        [XmlAttribute("Type")]
        public string Type = "TollRodeCaseDetail";

        [XmlAttribute("Version")]
        public string Version = "1.0.0.1";
    }
}
