/*
 * Holds the six order types as a static map from keys 1 to 6 to their display text. The class has
 * no other state or behaviour.
 */
using System.Collections.Generic;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.SysTable
{
    public class OrderType
    {
        public OrderType()
        {
        }

        #region Rearrangement to enum

        public static Dictionary<int, string> orderType =
            new Dictionary<int, string> {
                {1, "החזרת חפץ"},
                {2, "פינוי"},
                {3, "אחר"},
                {4, "חיפוש"},
                {5, "הודעה בדבר עשיית מעשה"},
                {6, "צו עשיית מעשה"}
            };

        #endregion

    }
}
