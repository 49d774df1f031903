/*
 * Declares one static int-to-string dictionary, empty when created and shared process-wide.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class SeizureHolders
    {
        public static Dictionary<int, string> seizureHolders = new Dictionary<int, string>
        {

        };
    }
}
