/*
 * Exposes one static int-to-string dictionary for the process; its initializer adds no entries.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialRegistrationTransactionType
    {
        public static Dictionary<int, string> financialRegistrationTransactionType = new Dictionary<int, string>
        {
            
        };
    }
}
