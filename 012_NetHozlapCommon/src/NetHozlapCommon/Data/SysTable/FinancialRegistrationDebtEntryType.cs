/*
 * Holds a static int-to-string dictionary, initialized empty and shared by every caller.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialRegistrationDebtEntryType
    {
        public static Dictionary<int, string> financialRegistrationDebtEntryType = new Dictionary<int, string>
        {

        };
    }
}
