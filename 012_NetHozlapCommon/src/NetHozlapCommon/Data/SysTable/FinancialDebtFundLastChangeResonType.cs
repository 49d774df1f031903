/*
 * Keeps one process-wide int-to-string dictionary whose initializer leaves it empty, so lookups
 * find nothing.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialDebtFundLastChangeResonType
    {
        public static Dictionary<int, string> financialDebtFundLastChangeResonType = new Dictionary<int, string>
        {

        };
    }
}
