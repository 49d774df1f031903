/*
 * Holds one static, mutable int-to-string dictionary that starts with no entries.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class DeliveryChangeStatus
    {
        public static Dictionary<int, string> deliveryChangeStatus = new Dictionary<int, string>
        {

        };
    }
}
