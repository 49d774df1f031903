/*
 * Maps execution proceeding type codes to Hebrew names in one public static dictionary that
 * callers read by key.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public  class ExecutionProceedingType
    {
        /// <summary>
        /// Codes run 1 to 15 with 11 absent, then jump to 37; the indexer throws
        /// KeyNotFoundException for any code not listed.
        /// </summary>
        public static Dictionary<int, string> executionProceedingType = new Dictionary<int, string>() {
{  1, "רישום עיקול מטלטלין" },
{  2, "רישום עיקול רכב" },
{  3, "רישום עיקול צד ג" },
{  4, "רישום עיקול מקרקעין" },
{  5, "הוצאת מעוקלים" },
{  6, "מימוש עיקול צד ג" },
{  7, "תפיסת רכב" },
{  8, "עיכוב יציאה מן הארץ" },
{  9, "צו מאסר" },
{ 10, "צו הבאה" },
{ 12, "הודעת פינוי" },
{ 13 ,"צו פינוי" },
{ 14 ,"רישום עיקול כספי זוכה" },
{ 15 ,"מימוש עיקול כספי זוכה" },
{ 37 ,"עיקול צד ג מתחדש" },}; 
    
    }
}
