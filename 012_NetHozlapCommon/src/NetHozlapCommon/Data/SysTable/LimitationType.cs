/*
 * Maps limitation-type codes 0 to 6 to Hebrew labels in a shared static dictionary.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class LimitationType
    {
        /// <summary>
        /// Code 0 yields an empty label, so an unset value reads as blank, while codes above 6 are
        /// absent and throw on indexer lookup.
        /// </summary>
        public static Dictionary<Int32, String> limitationType = new Dictionary<int, string>
        {
            { 0, "" }, 
            { 1, "הגבלת חייב בתאגיד" }, 
            { 2, "הגבלת שימוש בכרטיס חיוב" }, 
            { 3, "לקוח מוגבל מיוחד" }, 
            { 4, "הגבלת יציאה מן הארץ" }, 
            { 5, "הגבלת חייב לקבל רישיון נהיגה או להחזיקו" }, 
            { 6, "הגבלת חייב מלקבל דרכון או להחזיקו" }
        };
    }
}
