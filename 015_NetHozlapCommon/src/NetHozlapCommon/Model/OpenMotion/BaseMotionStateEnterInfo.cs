using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// All fields are strings, so each one that is unset is left out of the XML.
    /// </summary>
    public class BaseMotionStateEnterInfo
    {
        /// <summary>
        /// מקור המידע לבקשת המידע (תוסר)
        /// </summary>
        public string InfoSourceID { get; set; }
        /// <summary>
        /// סוג מידע נדרש(תוסר)
        /// </summary>
        public string InfoEntityType { get; set; }
        /// <summary>
        /// האם ניתן להעבירו לזוכה (תוסר)
        /// </summary>
        public string IsPermmitedToWinner { get; set; }


        /// <summary>
        /// XmlSerializer needs this public parameterless constructor.
        /// </summary>
        public BaseMotionStateEnterInfo() { }
    }
}
