/*
 * Maps three event type codes, 1 to 3, to Hebrew names.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class ExecutionProceedingEventType
    {
        /// <summary>
        /// Each value ends with a tab character, which is part of the returned string.
        /// </summary>
        public static Dictionary<int, string> executionProceedingEventType = new Dictionary<int, string>() {
{ 1, "עיכוב\t" }, 
{ 2 ,"חידוש\t" },
            { 3, "ביטול\t" }
        };

    }
}
