/*
 * Holds the three index types as a static map from keys 1 to 3 to their display text; nothing here
 * reads a database.
 */
using System.Collections.Generic;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialIndexType
    {
        public FinancialIndexType() { }

        #region Rearrangement to enum

        public static Dictionary<int, string> financialIndexType =
            new Dictionary<int, string>{{ 1, "מדד יוקר המחיה" },
                                        { 2, "מדד תוספת יוקר" }, 
                                        { 3, "מדד תשומות הבניה" }
                                         };

        #endregion

    }
}
