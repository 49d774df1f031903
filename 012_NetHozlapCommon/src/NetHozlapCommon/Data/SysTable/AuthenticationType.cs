/*
 * Maps numeric identification type codes to Hebrew descriptions in one public static dictionary
 * that callers read by key.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class AuthenticationType
    {
        /// <summary>
        /// Codes are sparse, 1 to 99 with gaps such as 5 and 7, so reading an absent code by
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, string> IdentificationType = new Dictionary<int, string>() {
            
  {1   ,  "ת.ז." },
  {2 , "דרכון"},
  {3  , "חברה/שותפות"},
{4    , "מ.ר."},
{6   , "אגודות שיתופיות"},
 {8   , "עמותות"},
{13  , "משרדי ממשלה וחברות ממשלתיות"},
{14  , "רשויות מקומיות"},
{19  , "ביטוח לאומי"},
{20  , "שירותי בריאות"},
{33  , "חסרי ישות"},
{36  , "תושב איו\"ש"},
{37  , "משרד עו\"ד/ארגון"},
{38  , "תחנות משטרה"},
{98  , "מחזיק שאינו מוגדר במערכת"},
{99 , "זיהוי לא ידוע" } 
        };

    }
}
