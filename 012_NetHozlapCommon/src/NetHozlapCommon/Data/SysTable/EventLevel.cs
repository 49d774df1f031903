using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// רמת הליך
    /// </summary>
    public class EventLevel
    {
        /// <summary>
        /// רמת הליך
        /// </summary>
        public static Dictionary<int, string> eventLevel = new Dictionary<int, string>()
        {
            {1, "כל ההליכים בתיק" },
            {2, "כל ההליכים נגד החייב בתיק" },
            {3, "כל ההליכים מסוג מסויים נגד החייב בתיק" },
            {4, "הליך ביצוע בודד" },
        };
    }
}
