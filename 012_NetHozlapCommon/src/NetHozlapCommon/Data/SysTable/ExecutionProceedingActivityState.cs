using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// מרצה סטטוס פעילות הליך
    /// </summary>
    public class ExecutionProceedingActivityState
    {
        /// <summary>
        /// מרצה סטטוס פעילות הליך
        /// </summary>
        public static Dictionary<int, string> executionProceedingActivityState = new Dictionary<int, string>()
        {
            {1, "פעיל" },
            {2, "מעוכב" },
            {3, "מבוטל" },
            {4, "זמני" },
            {5, "פג תוקף	" },
            {6, "טרם נחתם" },
            {7, "טרם שולם" },
            {8, "טרם שולםמעוכב עו\"ש" },
            {9, "מומש ובוטל" },
        };
    }
}
