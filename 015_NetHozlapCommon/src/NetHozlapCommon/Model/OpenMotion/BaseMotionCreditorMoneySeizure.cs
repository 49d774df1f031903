/*
 * Money seizure motion data: an option id, the case display identifier and the seizure sum, all
 * kept as strings.
 */
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// 27	בקשה לתפיסת כספים
    /// </summary>
    public class BaseMotionCreditorMoneySeizure
    {
        public BaseMotionCreditorMoneySeizure()
        {
        }
        public string CreditorMoneySeizureOptionsID { get; set; }
        public string CaseDisplayIdentifier { get; set; }
        public string SeizureSum { get; set; }
        
    }
}
