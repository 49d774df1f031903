using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// The Display attributes only supply labels. Most of them are empty, and they have no effect
    /// on the XML.
    /// </summary>
    public class BaseMotionThirdPartySeizure
    {
        /// <summary>
        /// HolderAddress is created here, so its element is always written unless a caller sets it
        /// to null.
        /// </summary>
        public BaseMotionThirdPartySeizure()
        {
            HolderAddress = new HolderAddressNode1();
        }
        /// <summary>
        /// The attribute stands above the doc comment, and both apply to the property below.
        /// </summary>
        [Display(Name = "")]
        /// <summary>
        ///קוד צד לו המזכירות שולחת את המקרקעין
        /// </summary>
        public string HolderCasePartyID { get; set; }
        /// <summary>
        ///תאור צד אליו המזכירות שולחת את המקרקעין 
        /// </summary>
        [Display(Name = "")]
        public string HolderCasePartyDesc { get; set; }
        /// <summary>
        /// כתובת לביצוע 
        /// </summary>
        [Display(Name = "")]
        public HolderAddressNode1 HolderAddress { get; set; }
        /// <summary>
        /// The Display names carry the field captions, since most of these properties have no doc
        /// comment.
        /// </summary>
        public class HolderAddressNode1
        {
            [Display(Name = "מספר בית, מספר דירה ומספר כניסה")]   
            public string StreetAndBuilding { get; set; }
            /// <summary>
            /// The Display attribute stands above the doc comment, and both apply to CityID.
            /// </summary>
            [Display(Name = "ישוב ")]
            /// <summary>
            /// ישוב
            /// </summary>
            public string CityID { get; set; }

            [Display(Name = "מיקוד לביצוע")]   
            public string ZipCode { get; set; }
            [Display(Name = "תיאור כתובת לביצוע")]
            public string AddressDesc { get; set; }
            [Display(Name = "האם כתובת שטחים?")]
            public string IsTerritories { get; set; }
        }
        /// <summary>
        /// אפקט ההגבלה
        /// </summary>
            [Display(Name = "")]
        public int SeizureEffectID { get; set; }
        /// <summary>
        /// ממסירה ביד 
        /// </summary>
            [Display(Name = "")]
        public string IsHandDelivery { get; set; }
        /// <summary>
        /// סוג כתובת
        /// </summary>
            [Display(Name = "")]
        public string AssetTypeID { get; set; }
            /// <summary>
            /// AssetDesc has no doc comment of its own. Its meaning here is only the empty Display
            /// label.
            /// </summary>
            [Display(Name = "")]
        public string AssetDesc { get; set; }


    }
}
