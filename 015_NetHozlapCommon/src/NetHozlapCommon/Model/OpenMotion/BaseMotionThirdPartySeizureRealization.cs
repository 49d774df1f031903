using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// NotificationTypeID is an int, so 0 is written when it is unset, outside the listed 1 to 5.
    /// </summary>
    public class BaseMotionThirdPartySeizureRealization
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor.
        /// </summary>
        public BaseMotionThirdPartySeizureRealization() { }
        /// <summary>
        ///מספר רץ 
        /// </summary>
        public string SourceCaseSequenceNum { get; set; }
        /// <summary>
        /// סוג הגבלה: 1.הגבלה על מקרקעין של צד שלישי
        /// 2.עיקול זכויות שכירות בשכירות מוגנת
        /// 3.עיקול זכויות בזכויות רגישות
        /// 4.עיקול על הלימודים של צד שלישי
        /// 5.עיקול על הלימודים של צד
        /// </summary>
        public int NotificationTypeID { get; set; }
        /// <summary>
        /// מקרקעין 
        /// </summary>
        public string AssetDesc { get; set; }
        /// <summary>
        /// צד שלישי 
        /// </summary>
        public string HolderCasePartyID { get; set; }
        /// <summary>
        /// הקוד של הצד
        /// </summary>
        public string HolderCasePartyDesc { get; set; }

    }
}
