/*
 * Holds a reply about opening a case. XmlType gives it the XML name Message, and the empty public
 * constructor keeps the parameterless construction XmlSerializer requires.
 */
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenCase
{
    [XmlType("Message")]
    public class ResponseOpenCaseMessage
    {
        public string SourceCaseNumber { get; set; }
        public string LawyerLicenseID { get; set; }
        public string ErrorMessage { get; set; }

        public string MessageType { get; set; }

        public string CaseNumber { get; set; }

        public string LicenseNumber { get; set; }

        public ResponseOpenCaseMessage()
        {
        }

    }
}
