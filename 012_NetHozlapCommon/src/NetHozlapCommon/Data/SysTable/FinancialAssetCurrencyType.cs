/*
 * Maps the two currency-type codes, 1 and 2, to Hebrew labels, and has no entry for any other
 * code.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialAssetCurrencyType
    {
        public static Dictionary<Int32, String> financialAssetCurrencyType = new Dictionary<int, string>
        {
            { 1, "שקל" }, 
            { 2, "מט\"ח" }
        };
    }
}
