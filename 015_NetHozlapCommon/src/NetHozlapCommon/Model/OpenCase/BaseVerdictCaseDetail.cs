/*
 * Models a verdict detail for XML serialization. Type and Version are written as attributes, while
 * the three court-identification nodes, the mandatory orders and the string fields become child
 * elements named after their properties. The constructor fills the identification nodes so they
 * exist even when left empty; MandatoryOrders is not created there.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenCase
{
    public class BaseVerdictCaseDetail
    {
        [XmlAttribute("Type")]
        public string Type = "VerdictCaseDetail";

        [XmlAttribute("Version")]
        public string Version = "1.0.0.1";

        /// <summary>
        /// Creating the three nodes up front lets callers set their fields directly without null
        /// checks. MandatoryOrders stays null until assigned, so code adding orders must create the
        /// list first.
        /// </summary>
        public BaseVerdictCaseDetail()
        {
            NewCourtIdentification = new NewCourtIdentificationNode();
            OldCourtIdentification = new OldCourtCaseCourtIdNode();
            ExternalCourtIdentification = new ExternalCourtIdentificationNode();

        }
        public NewCourtIdentificationNode NewCourtIdentification
        {
            get;
            set;
        }

        public OldCourtCaseCourtIdNode OldCourtIdentification
        {
            get;
            set;
        }

        public ExternalCourtIdentificationNode ExternalCourtIdentification
        {
            get;
            set;
        }

        public List<MandatoryOrdersNode> MandatoryOrders
        {
            get;
            set;
        }

        /// <summary>
        /// Dates and yes/no flags are plain strings, so no date format or boolean value is
        /// enforced; whatever text is assigned is what gets serialized.
        /// </summary>
        public string DecisionDate { get; set; }
        public string NotificationDate { get; set; }
        public string IsFeeExemptionGranted { get; set; }
        public string IsVerdictPredefineAnnouncement { get; set; }
        public string IsCourtTempSeizure { get; set; }
        public string VerdictDetails { get; set; }
        public class NewCourtIdentificationNode
        {

            public string NewCourtCaseCourtId { get; set; }
            public string NewCourtCaseTypeId { get; set; }
            public string NewCourtCaseNumber { get; set; }
            public string NewCourtCaseMonth { get; set; }
            public string NewCourtCaseYear { get; set; }
        }
        public class OldCourtCaseCourtIdNode
        {
            public string OldCourtCaseCourtId { get; set; }
            public string OldCourtCaseTypeId { get; set; }
            public string OldCourtCaseYear { get; set; }
            public string OldCourtCaseNumber { get; set; }
        }
        public class ExternalCourtIdentificationNode
        {
            public string ExternalCaseTypeID { get; set; }
            public string ExternalCaseNumber { get; set; }
        }
        public class MandatoryOrdersNode
        {
            public int OrderTypeID { get; set; }
            public string OrderDesc { get; set; }
        }
    }
}
