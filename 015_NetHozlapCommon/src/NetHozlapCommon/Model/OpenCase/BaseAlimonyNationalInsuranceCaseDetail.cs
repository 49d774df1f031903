/*
 * Case detail for alimony and national-insurance cases, serialized as one element with Type and
 * Version attributes. It reuses the court identification node types nested in
 * BaseVerdictCaseDetail. The constructor creates all three of them, so each is written as an
 * element even when none of its values is set.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    public class BaseAlimonyNationalInsuranceCaseDetail
    {
        public BaseAlimonyNationalInsuranceCaseDetail()
        {
                NewCourtIdentification = new BaseVerdictCaseDetail.NewCourtIdentificationNode();
                OldCourtIdentification = new BaseVerdictCaseDetail.OldCourtCaseCourtIdNode();
                ExternalCourtIdentification = new BaseVerdictCaseDetail.ExternalCourtIdentificationNode();
        }
        

        public BaseVerdictCaseDetail.NewCourtIdentificationNode NewCourtIdentification { get; set; }

        public BaseVerdictCaseDetail.OldCourtCaseCourtIdNode OldCourtIdentification { get; set; }

        public BaseVerdictCaseDetail.ExternalCourtIdentificationNode ExternalCourtIdentification { get; set; }

        public string AlimonyCaseNumber { get; set; }

        [XmlAttribute("Type")]
        public string Type = "AlimonyNationalInsuranceCaseDetail";

        [XmlAttribute("Version")]
        public string Version = "1.0.0.1";
    }
}
