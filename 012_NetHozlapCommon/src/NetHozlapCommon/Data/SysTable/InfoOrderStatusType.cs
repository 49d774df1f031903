/*
 * Provides a process-wide int-to-string dictionary whose initializer leaves it empty.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class InfoOrderStatusType
    {
        public static Dictionary<int, string> infoOrderStatusType = new Dictionary<int, string>
        {

        };
    }
}
