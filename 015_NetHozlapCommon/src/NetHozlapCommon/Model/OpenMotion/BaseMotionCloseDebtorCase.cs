/*
 * Close debtor case motion data: an integer CaseorDebtorClose selector plus two close reason ids
 * kept as strings.
 */
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// 29 הודעה על סגירת תיק חייב
    /// </summary>
    public class BaseMotionCloseDebtorCase
    {
        public BaseMotionCloseDebtorCase()
        {
        }
        public int CaseorDebtorClose { get; set; }
        public string CaseCloseReasonID { get; set; }
        public string LECloseReasonID { get; set; }
    }
}
