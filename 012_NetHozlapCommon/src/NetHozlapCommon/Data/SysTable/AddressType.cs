/*
 * Declares a static int-to-string lookup table, created empty and shared process-wide.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class AddressType
    {
        public static Dictionary<int, string> addressType = new Dictionary<int, string>
        {

        };
    }
}
