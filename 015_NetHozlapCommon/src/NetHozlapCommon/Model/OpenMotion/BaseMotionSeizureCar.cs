using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// All three fields are strings, so an unset one is left out of the XML.
    /// </summary>
    public class BaseMotionSeizureCar
    {
        public BaseMotionSeizureCar() { }
        /// <summary>
        /// מספר רישוי 
        /// </summary>
        public string CarPlateNumber { get; set; }
        /// <summary>
        /// סוג רכב
        /// </summary>
        public string CarTypeID { get; set; }
        /// <summary>
        /// תיאור ציוד הנדסה 
        /// </summary>
        public string ConstructionEquipmentDesc { get; set; }
    }
}
