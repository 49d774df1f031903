/*
 * Holds two static lookup tables that turn debt-fund change reason codes into Hebrew labels: a
 * full table and a four-entry subset of it.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class DebtFundChangeReason
    {
        /// <summary>
        /// Key 0 maps to an empty label, so an unset code reads as a blank string instead of
        /// throwing. The keys have gaps, for example 5, 29, 31 to 39 and 42 to 998 are absent, and
        /// indexing by any of them throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<Int32, String> debtFundChangeReason = new Dictionary<int, string>
        {
            { 0, "" }, 
            { 1, "שינוי קרן" }, 
            { 2, "הוצאות הליכים" }, 
            { 3, "טעות בחישוב" }, 
            { 4, "טעות סופר" }, 
            { 6, "פקודת מאסר" }, 
            { 7, "החלטת רשם" }, 
            { 8, "מסירה אישית" }, 
            { 9, "איתור כתובת" }, 
            { 10, "איתור ומסירה" }, 
            { 11, "משכנתא מקורית" }, 
            { 12, "תשלום פרטי" }, 
            { 13, "תשלום ממונה" }, 
            { 14, "תשלום חייב" }, 
            { 15, "תשלום ערב" },
            { 16, "שונות" },
            { 17, "הקטנת קרן חוב בשל החזר אגרה" },
            { 18, "הגדלת קרן חוב בשל ביטול החזר אגרה" },
            { 19, "הגדלת קרן חוב בשל חיוב תקופתי" },
            { 20, "הגדלת חוב בשל חיוב שכ\"ט א'" },
            { 21, "הגדלת חוב בשל חיוב שכ\"ט ב'" },
            { 22, "הגדלה בשל תשלום הליך/צו מידע" },
            { 23, "הגדלת חוב בשל ביטול תשלום" },
            { 24, "הקטנה בשל ביטול שובר אגרה" },
            { 25, "הקטנת קרן חוב בשל סגירת תיק" },
            { 26, "הקטנת קרן חוב בשל סגירת קרן" },
            { 27, "הקטנת קרן חוב בעקבות סגירת חייב יחיד בקרן" },
            { 28, "הגדלה בשל ביטול אגרה" },
            { 30, "הגדלת אגרה שנתית" },
            { 40, "דחיית תשלום תוספת אגרה" },
            { 41, "שכ\"ט נוסף" },
            { 999, "סיבה אחרת מהסבה" },
            { 1002, "איתור מעסיק" }
        };


        /// <summary>
        /// Each of the four entries repeats a key and label from debtFundChangeReason exactly, but
        /// the two dictionaries are separate objects, so editing a label in one leaves the other
        /// unchanged.
        /// </summary>
        public static Dictionary<Int32, String> debtFundChangeReasonInsrease1 = new Dictionary<int, string>
        {
            { 8, "מסירה אישית" }, 
            { 9, "איתור כתובת" }, 
            { 10, "איתור ומסירה" }, 
            { 16, "שונות" }
        };
    }
}
