/*
 * Declares a static, shared int-to-string lookup that starts out empty.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class InfoEntityType
    {
        public static Dictionary<int, string> infoEntityType = new Dictionary<int, string>
        {

        };
    }
}
