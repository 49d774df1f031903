using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// SeizureTypeID is an int, so a value never set is written as 0, which is not one of the
    /// listed codes 1 to 3.
    /// </summary>
    public class BaseMotionRenewedSeizure
    {
        /// <summary>
        ///סוג להגבלה
        ///1-לעיכוב יציאה מהארץ,2-להגבלה רישיון נהיגה ,3-להגבלה על מכאנית 
        /// </summary>
        public int SeizureTypeID { get; set; }
        /// <summary>
        ///קוד צד שאליו תשלח המזכירות את ההנמקה לבקשה
        /// </summary>
        public string HolderCasePartyID { get; set; }
        /// <summary>
        ///תאור הצד שאליו תשלח המזכירות את ההנמקה לבקשה (תוסר)
        /// </summary>
        public string HolderCasePartyDesc { get; set; }
        /// <summary>
        /// כתובת הצד שאליו תשלח המזכירות את ההנמקה לבקשה (תוסר)
        /// </summary>
        [XmlElement]
        public HolderAddressNode HolderAddress { get; set; }
        /// <summary>
        /// HolderAddress is created up front, so the element is always written, even when empty,
        /// unless a caller sets it to null.
        /// </summary>
        public BaseMotionRenewedSeizure()
        {
            HolderAddress = new HolderAddressNode();
        }
        /// <summary>
        ///  טקסטואלי | MT_SeizureEffectTypeOpenMotion | אפקט הגבלה (תוסר)
        /// </summary>
        public string SeizureEffectId { get; set; }
        /// <summary>
        ///  טקסטואלי | MT_HamedAssetType | סוג הנכס (תוסר)
        /// </summary>
        public string AssetTypeId { get; set; }
        /// <summary>
        /// להגבלת על פי דין תוסר , להגבלה רישיון נהיגה תוסר .
        ///  טקסטואלי | 15 | תיאור הנכס (תוסר)
        /// </summary>
        public string AssetDesc { get; set; }
        /// <summary>
        ///  טקסטואלי | 10 | הגבלה בתשלומים (החיוב חודשי(תוסר)
        /// </summary>
        public string MonthlyPayment { get; set; }
        /// <summary>
        ///ממסירה ביד  true , 
        ///ממסירה בדואר false (תוסר)
        ///   בוליאני | 1 |  דרך מסירת המכתב
        /// </summary>
        public string IsHandDelivery { get; set; }
        /// <summary>
        /// XmlSerializer needs the public parameterless constructor on this nested type as well.
        /// </summary>
        public class HolderAddressNode
        {
            public HolderAddressNode()
            { }
            /// <summary>
            /// טקסטואלי | 100 | מספר בית, מספר דירה ומספר כניסה
            /// </summary>
            public string StreetAndBuilding { get; set; }
            /// <summary>
            /// . טקסטואלי | MT_City | ישוב
            /// </summary>
            public string CityID { get; set; }
            /// <summary>
            /// טקסטואלי | 10 | מיקוד לביצוע
            /// </summary>
            public string ZipCode { get; set; }
            /// <summary>
            /// טקסטואלי | 100 | תיאור כתובת לביצוע
            /// </summary>
            public string AddressDesc { get; set; }
            /// <summary>
            ///  טקסטואלי | 10 | האם כתובת שטחים?
            /// </summary>
            public string IsTerritories { get; set; }
        }
    }
}
