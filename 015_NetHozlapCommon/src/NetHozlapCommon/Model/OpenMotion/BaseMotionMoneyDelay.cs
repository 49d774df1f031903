using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// MoneyDelayTypeID is a string, even though the codes listed for it are numeric.
    /// </summary>
    public class BaseMotionMoneyDelay
    {
        /// <summary>
        /// סוג דחיה
        /// 1-סגירת תיק זוכה 
        /// 2-סגירת תיק חייב 
        /// 3-מס' תיק חיצוני              
        /// </summary>
        
        public string MoneyDelayTypeID { get; set; }

        /// <summary>
        /// תאריך סיום
        /// </summary>
        public string EndDate { get; set; }
        /// <summary>
        /// מסגרת שמשוחחרת סך הכול
        /// </summary>
        public string TotalFromUntilSum { get; set; }
        /// <summary>
        /// סכום תיק
        /// </summary>
        public string Sum { get; set; }
        /// <summary>
        /// EndDate and the sums are strings, so no date or amount is validated here.
        /// </summary>
        public BaseMotionMoneyDelay(){}
    }
}
