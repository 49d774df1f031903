using System.Collections.Generic;
using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// Both members are public fields that are initialized inline. The list and the additional-info
    /// element are therefore never null after construction, and both are always written.
    /// </summary>
    public class BaseMotionWarrantConveyInformation
    {
        public BaseMotionWarrantConveyInformation() { }

        /// <summary>
        /// מקורות המידע (תוסר)
        /// </summary>
        public List<InformationEntity> InformationSources = new List<InformationEntity>();
        /// <summary>
        /// Each entity holds a source, an information type and a permission flag, all as strings.
        /// </summary>
        public class InformationEntity
        {
            public InformationEntity() { }
            /// <summary>
            /// מקור המידע לבקשת המידע (תוסר)
            /// </summary>
            public string InfoSourceID { get; set; }
            /// <summary>
            /// סוג מידע נדרש (תוסר)
            /// </summary>
            public string InfoEntityType { get; set; }
            /// <summary>
            /// האם ניתן להעבירו לזוכה (תוסר)
            /// </summary>
            public string IsPermmitedToWinner { get; set; }

        }

        /// <summary>
        /// מידע נוסף (תוסר)
        /// </summary>

        public AdditionalInfoSourceNode AdditionalInfoSource = new AdditionalInfoSourceNode();
        public class AdditionalInfoSourceNode
        {
            public AdditionalInfoSourceNode() { }
            /// <summary>
            /// מקור המידע האחר (תוסר)
            /// </summary>
            public string OtherInformationSource { get; set; }
            /// <summary>
            /// סוג מידע נדרש ממקור מידע אחר (תוסר)
            /// </summary>
            public string OtherInformationSourceInformationTypes { get; set; }
            /// <summary>
            /// מספר  בית, מספר דירה ומספר כניסה (תוסר)
            /// </summary>
            public string StreetAndBuilding { get; set; }
            /// <summary>
            /// ישוב (תוסר)
            /// </summary>
            public string CityID { get; set; }
            /// <summary>
            /// מיקוד (תוסר)
            /// </summary>
            public string ZipCode { get; set; }
            /// <summary>
            /// ת.ד (תוסר)
            /// </summary>
            public string POBOX { get; set; }
            /// <summary>
            /// האם ניתן להעביר לזוכה(תוסר)
            /// </summary>
            public string IsAdditionalDataOpenToWinner { get; set; }

        }
    }
}
