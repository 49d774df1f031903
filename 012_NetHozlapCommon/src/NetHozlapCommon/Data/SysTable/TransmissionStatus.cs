/*
 * Maps three status codes, 1 to 3, to their descriptions in a shared static dictionary.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class TransmissionStatus
    {
        public static Dictionary<int, string> transmissionStatus = new Dictionary<int, string>()
        {
            {1, "מסירה חלקית"},
            {2, "מסירה מלאה"},
            {3, "לא נמסר"}
        };
    }
}
