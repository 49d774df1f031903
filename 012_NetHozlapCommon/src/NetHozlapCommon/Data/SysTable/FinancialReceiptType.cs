/*
 * Declares a shared static int-to-string table that begins with no entries.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialReceiptType
    {
        public static Dictionary<int, string> financialReceiptType = new Dictionary<int, string>
        {

        };
    }
}
