/*
 * Maps numeric form IDs to display names and links each form to the motion IDs it covers, using
 * two static tables shared process-wide. TofesName gives one name per form ID, while
 * MotionIDByTofesID lists form-to-motion pairs, many per form. A caller finds a form's motions by
 * filtering the pair list on Key and can name that form through TofesName, because every Key used
 * in the pair list is also a key in TofesName.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// Holds only static data and has no instance members, so callers use it without constructing
    /// it.
    /// </summary>
    public class TofesPdfName
    {
        /// <summary>
        /// Fourteen entries, with keys ascending from 500211 to 500333 and gaps such as 500221 and
        /// 500223. The collection initializer calls Add, so a repeated key would throw when the
        /// class is first touched. Indexing with an unlisted ID throws KeyNotFoundException;
        /// TryGetValue avoids that.
        /// </summary>
        public static Dictionary<int, string> TofesName = new Dictionary<int, string>()
        {
            {500211, "בקשה כללית 1"},
            {500212, "בקשות כלליות 2"},
            {500213, "בקשה למסירת מידע"},
            {500214, "בקשה לעיכוב/ ביטול/ חידוש הליכים"},
            {500215, "בקשת זוכה לנקיטת הליכים מבצעיים"},
            {500216, "בקשת זוכה לנקיטת הליכי ביצוע 1"},
            {500217, "בקשת זוכה לנקיטת הליכי ביצוע 2"},
            {500218, "התנגדות / פרעתי"},
            {500219, "בקשה לעדכון פרטי גורם"},
            {500220, "בקשת זוכה- כספי"},
            {500222, "צו תשלומים/ חייב מוגבל/ איחוד תיקים"},
            {500224, "בקשה למינוי כונס/ת נכסים"},
            {500231, "בקשות כלליות 3"},
            {500333, "מרשם חייבים משתמטים"},            
        };

        /// <summary>
        /// This is a list of pairs rather than a dictionary because one form ID owns several motion
        /// IDs, so lookups must scan, for example with Where(p =&gt; p.Key == id). Pairs for a form
        /// are not always contiguous: filtering on 500216 yields 8, 65, 5 and 6, then 69 and 70
        /// from a later block, six in all. Each motion ID appears only once across the whole list,
        /// so a reverse search by Value finds at most one form, and adding a motion under a second
        /// form would break that. Within a form, order follows insertion, not numeric order.
        /// </summary>
        public static List<KeyValuePair<Int32, Int32>> MotionIDByTofesID = new List<KeyValuePair<int, int>>()
        {
        //בקשה כללית 1 500211
            new KeyValuePair<Int32, Int32>(500211,33),
            new KeyValuePair<Int32, Int32>(500211,62),
            new KeyValuePair<Int32, Int32>(500211,61),
            new KeyValuePair<Int32, Int32>(500211,50),
            new KeyValuePair<Int32, Int32>(500211,55),

        // בקשות כלליות 2 500212
            new KeyValuePair<Int32, Int32>(500212,31),
            new KeyValuePair<Int32, Int32>(500212,32),
            new KeyValuePair<Int32, Int32>(500212,21),
            new KeyValuePair<Int32, Int32>(500212,20),

        // בקשה למסירת מידע 500213
            new KeyValuePair<Int32, Int32>(500213,59),
            new KeyValuePair<Int32, Int32>(500213,60),

        // בקשה לעיכוב/ ביטול/ חידוש הליכים 500214
            new KeyValuePair<Int32, Int32>(500214,35),
            new KeyValuePair<Int32, Int32>(500214,37),
            new KeyValuePair<Int32, Int32>(500214,36),
            new KeyValuePair<Int32, Int32>(500214,229999),
            new KeyValuePair<Int32, Int32>(500214,64),

        // בקשת זוכה לנקיטת הליכים מבצעיים 500215
            new KeyValuePair<Int32, Int32>(500215,1),
            new KeyValuePair<Int32, Int32>(500215,7),
            new KeyValuePair<Int32, Int32>(500215,13),
            new KeyValuePair<Int32, Int32>(500215,14),
            new KeyValuePair<Int32, Int32>(500215,21599991),
            new KeyValuePair<Int32, Int32>(500215,21599992),
            new KeyValuePair<Int32, Int32>(500215,21599993),
            new KeyValuePair<Int32, Int32>(500215,2),
            new KeyValuePair<Int32, Int32>(500215,9),
            new KeyValuePair<Int32, Int32>(500215,4),
        // בקשת זוכה לנקיטת הליכי ביצוע 1 500216
            new KeyValuePair<Int32, Int32>(500216,8),
            new KeyValuePair<Int32, Int32>(500216,65),
            new KeyValuePair<Int32, Int32>(500216,5),
            new KeyValuePair<Int32, Int32>(500216,6),

        // בקשת זוכה לנקיטת הליכי ביצוע 2 500217
            new KeyValuePair<Int32, Int32>(500217,11),
            new KeyValuePair<Int32, Int32>(500217,12),
            new KeyValuePair<Int32, Int32>(500217,29),
            new KeyValuePair<Int32, Int32>(500217,30),
            new KeyValuePair<Int32, Int32>(500217,10),
            new KeyValuePair<Int32, Int32>(500217,34),

        // התנגדות / פרעתי 500218
            new KeyValuePair<Int32, Int32>(500218,46),
            new KeyValuePair<Int32, Int32>(500218,48),
            new KeyValuePair<Int32, Int32>(500218,47),
            new KeyValuePair<Int32, Int32>(500218,49),
            new KeyValuePair<Int32, Int32>(500218,45),
            new KeyValuePair<Int32, Int32>(500218,58),
            new KeyValuePair<Int32, Int32>(500218,57),

        //בקשה לעדכון פרטי גורם 500219
            new KeyValuePair<Int32, Int32>(500219,25),
            new KeyValuePair<Int32, Int32>(500219,24),
            new KeyValuePair<Int32, Int32>(500219,56),
            new KeyValuePair<Int32, Int32>(500219,23),

        // בקשת זוכה- כספי 500220
            new KeyValuePair<Int32, Int32>(500220,39),
            new KeyValuePair<Int32, Int32>(500220,41),
            new KeyValuePair<Int32, Int32>(500220,42),
            new KeyValuePair<Int32, Int32>(500220,43),
            new KeyValuePair<Int32, Int32>(500220,38),

        // צו תשלומים/ חייב מוגבל/ איחוד תיקים 500222
            new KeyValuePair<Int32, Int32>(500222,16),
            new KeyValuePair<Int32, Int32>(500222,17),
            new KeyValuePair<Int32, Int32>(500222,18),
            new KeyValuePair<Int32, Int32>(500222,15),
            new KeyValuePair<Int32, Int32>(500222,19),


        // בקשה למינוי כונס/ת נכסים 500224
            new KeyValuePair<Int32, Int32>(500224,2249999),
            new KeyValuePair<Int32, Int32>(500224,26),
            new KeyValuePair<Int32, Int32>(500224,27),

        // בקשות כלליות 3 500231
            new KeyValuePair<Int32, Int32>(500231,63),
            new KeyValuePair<Int32, Int32>(500231,22),
            new KeyValuePair<Int32, Int32>(500231,28),

        //הוספת בקשה
            new KeyValuePair<Int32, Int32>(500216,69),
            new KeyValuePair<Int32, Int32>(500216,70),

             // מרשם חייבים משתמטים 500333
            new KeyValuePair<Int32, Int32>(500333,68),
            new KeyValuePair<Int32, Int32>(500333,6899991),
            new KeyValuePair<Int32, Int32>(500333,6899992)

        };

    }
}
