/*
 * Maps numeric case-type codes to Hebrew display labels through a shared static dictionary, with
 * no database access.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class CaseType
    {
        /// <summary>
        /// Keys run from 1 to 22 with no entry for 0, so indexing by 0 or any code outside that
        /// range throws KeyNotFoundException, while TryGetValue does not throw. The field is
        /// public, static and not readonly, so any caller can change the entries for the whole
        /// process.
        /// </summary>
        public static Dictionary<Int32, String> caseType = new Dictionary<int, string>() {
            { 1, "פסק דין כספי" }, 
            { 2, "פסק דין פינוי" }, 
            { 3, "פסק דין להשבת מיטלטלין" }, 
            { 4, "פסק דין אחר" }, 
            { 5, "פסק דין מזונות" }, 
            { 6, "מזונות ביטוח לאומי" }, 
            { 7, "כביש אגרה" }, 
            { 8, "שטרות" }, 
            { 9, "משכון דירת מגורים" }, 
            { 10, "משכון מקרקעין אחר" }, 
            { 11, "משכון רכב" }, 
            { 12, "משכון מיטלטלין אחר" }, 
            { 13, "תביעה על סכום קצוב" }, 
            { 14, "ביצוע הליך" }, 
            { 15, "הרשאה לפי פקודת מיסים (גבייה)" }, 
            { 16, "מימוש נכסים בהוראת משקם" }, 
            { 17, "תיק איחוד לבקשת חייב" }, 
            { 18, "תיק איחוד לחייב מוגבל" }, 
            { 19, "תיק חייב" }, 
            { 20, "תיק חוב חיצוני" }, 
            { 21, "חדלות פרעון הוצל\"פ" }, 
            { 22, "חדלות פרעון ממונה" }
        };
    }
}
