/*
 * Holds a static int-to-string map, shared by all callers and created with no entries.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class InformationSource
    {
        public static Dictionary<int, string> informationSource = new Dictionary<int, string>
        {
        };
    }
}
