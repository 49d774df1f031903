using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// Groups the delivery details of a warning into three child elements: the warning itself, the
    /// delivery address and the added delivery expense.
    /// </summary>
    public class BaseMotionWarningDeliveryReport
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. None of the three nodes is
        /// created here, so each stays null until set, and a null node is left out of the XML.
        /// </summary>
        public BaseMotionWarningDeliveryReport() { }
        /// <summary>
        ///פרטי ההתראה
        /// </summary>
        [XmlElement]
        public WarningDetailsNode WarningDetails { get; set; }
        /// <summary>
        /// כתובת המסירה
        /// </summary>
        [XmlElement]
        public AddressNode Address { get; set; }
        /// <summary>
        /// פרטי הוצאה למסירה
        /// </summary>
        [XmlElement]
        public DeliveryExpenseDetailsNode DeliveryExpenseDetails { get; set; }

        /// <summary>
        /// Delivery date is kept as a string, so no date format is checked or applied when it is
        /// serialized.
        /// </summary>
        public class WarningDetailsNode
        {
            /// <summary>
            /// סיבת החזרת המכתב (תוסר)
            /// </summary>
            public int TransmissionResultID { get; set; }
            /// <summary>
            /// תאריך המסירה 
            /// </summary>
            public string DeliveryDate { get; set; }
        }
        /// <summary>
        /// Every address field except IsAddressChanged is a string, so a null value is left out of
        /// the XML instead of written as empty.
        /// </summary>
        public class AddressNode
        {
            /// <summary>
            /// האם הכתובת שונתה (תוסר)
            /// </summary>
            public int IsAddressChanged { get; set; }
            /// <summary>
            /// מספר בית, מספר דירה ומספר כניסה (תוסר)
            /// </summary>
            public string StreetAndBuilding { get; set; }
            /// <summary>
            /// האם מדינה או שטחים (תוסר)
            /// </summary>
            public string IsTerritories { get; set; }
            /// <summary>
            /// ישוב 
            /// </summary>
            public string CityID { get; set; }
            /// <summary>
            /// מיקוד לביצוע (תוסר)
            /// </summary>
            public string ZipCode { get; set; }
            /// <summary>
            /// תיאור כתובת לביצוע
            /// </summary>
            public string AddressDesc { get; set; }

        }
        /// <summary>
        /// IncreaseSum and RelevantDate are strings, so no numeric or date check happens before
        /// serialization.
        /// </summary>
        public class DeliveryExpenseDetailsNode
        {
            /// <summary>
            /// האם סכום ההוצאה למסירה שונה (תוסר)
            /// </summary>
            public int IsDeliveryExpenseDetailsChanged { get; set; }
            /// <summary>
            /// הסכום הנוסף
            /// </summary>
            public string IncreaseSum { get; set; }
            /// <summary>
            /// תאריך רלוונטי 
            /// </summary>
            public string RelevantDate { get; set; }
            /// <summary>
            /// סיבת הגידול בהוצאות
            /// </summary>
            public string DebtFundChangeReasonId { get; set; }

        }
    }
}
