using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// בקשה לתפיסת רכב
    /// </summary>
    public class BaseMotionCarCatch
    {
        /// <summary>
        /// Most fields are strings; only the executive type is an int, so it is written as 0 when
        /// it is not set.
        /// </summary>
        public BaseMotionCarCatch()
        {
        }
        public string CarPlateNumber { get; set; }      //בקשה לתפיסת רכב
        public string IsConstructionEquipment { get; set; }     //בקשה לתפיסת רכב
        public string ConstructionEquipmentDesc { get; set; }   //בקשה לתפיסת רכב
        public int ExecutiveTypeID { get; set; }        //בקשה לתפיסת רכב
        public string SourceCaseSequenceNum { get; set; }   //בקשה לתפיסת רכב
               
    }

    
    
    
           
}
