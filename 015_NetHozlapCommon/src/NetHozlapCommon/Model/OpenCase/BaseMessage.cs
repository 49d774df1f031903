/*
 * Body of an OpenCase request. The constructor creates only CaseDetail; each type-specific detail
 * stays null, so XmlSerializer leaves it out until a caller assigns one. The test builders in
 * BaseOpenCase do this and also set Type to the detail's name.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    public class BaseMessage
    {
        [XmlAttribute("Type")]
        public string Type = string.Empty;

        public BaseCaseDetail CaseDetail { get; set; }

        public BaseTollRodeCaseDetail TollRodeCaseDetail { get; set; }

        public BaseVerdictCaseDetail VerdictCaseDetail { get; set; }

        public BaseCheckCaseDetail CheckCaseDetail { get; set; }

        public BaseLimitedAmountCaseDetail LimitedAmountCaseDetail { get; set; }

        public BaseMortgageCaseDetail MortgageCaseDetail { get; set; }

        public BaseAlimonyNationalInsuranceCaseDetail AlimonyNationalInsuranceCaseDetail { get; set; }

        public BaseMessage()
        {
                CaseDetail = new BaseCaseDetail();
        }
    }
}
