using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// UnitID is written as 0 when unset, which is outside the listed codes 1 to 5.
    /// </summary>
    public class BaseMotionTransferToOtherUnit
    {
        public BaseMotionTransferToOtherUnit() { }
        /// <summary>
        /// סוג יחידה:(להעביר את תיק מהיחידה) 
        /// 1.ת"א 
        /// 2.י-ם
        /// 3.ב-ש
        /// 4.חיפה
        /// 5.כ-ס
        /// </summary>
        public int UnitID { get; set; }



    }
}
