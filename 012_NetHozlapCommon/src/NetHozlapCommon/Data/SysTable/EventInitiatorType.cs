using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// מאפיין יוזם אירוע
    /// </summary>
    public class EventInitiatorType
    {
        /// <summary>
        /// מאפיין יוזם אירוע
        /// </summary>
        public static Dictionary<int, string> eventInitiatorType = new Dictionary<int, string>()
        {
            {1, "רשם" },
            {2, "זוכה" },
            {3, "בית משפט" },
            {4, "איחוד תיקים" },
        };
    }
}
