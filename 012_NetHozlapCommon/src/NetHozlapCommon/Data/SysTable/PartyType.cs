/*
 * Maps party type codes 1 through 6 to Hebrew display text in one static dictionary.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class PartyType
    {
        public static Dictionary<int, string> partyType = new Dictionary<int, string>() {
{1, "צד"},
{2, "בא כוח"},
{3, "מסייע"},
{4, "כונס נכסים"},
 {5,"נציג חברה"},
 {6,"למחוק"}}; 
    }
}
