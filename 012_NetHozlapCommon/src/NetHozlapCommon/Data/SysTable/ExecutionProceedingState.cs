/*
 * Exposes a shared static int-to-string map; its initializer adds no entries.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class ExecutionProceedingState
    {
        public static Dictionary<int, string> executionProceedingState = new Dictionary<int, string>
        {

        };
    }
}
