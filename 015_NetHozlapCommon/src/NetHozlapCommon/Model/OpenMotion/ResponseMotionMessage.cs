using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// XmlType renames the serialized type to Message, so it must match the response element name.
    /// </summary>
    [XmlType("Message")]
    public class ResponseMotionMessage
    {




        /// <summary>
        ///    מזהה מערכת
        /// </summary>
        public string IdentificationFromSystem { get; set; }
        /// <summary>
        ///   מזהה אישיות של בעל מקצוע
        /// </summary>
        public int LawyerLegalEntityNumber { get; set; }
        /// <summary>
        ///   מזהה בקשה-ייחודי
        /// </summary>
        public int MotionID { get; set; }
        /// <summary>
        ///   מספר תיק
        /// </summary>
        public string ProcessNumber { get; set; }
        /// <summary>
        ///  שם בקשה
        /// </summary>
        public string MotionName { get; set; }
        /// <summary>
        /// סוג הודעה
        /// </summary>
        public string MessageType { get; set; }
        /// <summary>
        /// הודעת שגיאה ,הוסר מליקוט
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// The two trailing members have no doc comment. lawyerLicenseID keeps its lowercase name
        /// in the XML.
        /// </summary>
        public string InternalIdentification { get; set; }
        public int lawyerLicenseID { get; set; }
    }
}
