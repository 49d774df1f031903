/*
 * Provides a static int-to-string dictionary, empty at start, shared by all callers.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialDebtComponentType
    {
        public static Dictionary<int, string> financialDebtComponentType = new Dictionary<int, string>
        {

        };
    }
}
