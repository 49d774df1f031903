/*
 * Maps car seizure result codes to Hebrew descriptions in one public static dictionary that
 * callers read by key.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public  class ExecutionProceedingCarSeizureFailureReason
    {
        /// <summary>
        /// Keys run 1 through 9 with no gaps; any other code makes the indexer throw
        /// KeyNotFoundException, which TryGetValue avoids.
        /// </summary>
        public static Dictionary<int, string> executionProceedingCarSeizureFailureReason = new Dictionary<int, string>() {
{1 ,"הרכב עוקל" },            {2 ,"הרכב לא עוקל - הרכב אינו בבעלות חייב זה לפי מספר הזיהוי אשר נמסר" },
            {3 ,"הרכב לא עוקל - פרטי הרכב שגויים" },
            {4 ,"הרכב לא עוקל - הועברה בעלות" },
            {5 ,"הרכב עוקל - הודעת עיקול חדש עם מקביל" },
            {6 ,"הרכב לא עוקל - ביטול ללא עיקול" },
            {7 ,"הרכב לא עוקל - תאריך ביטול לפני תאריך עיקול" },
            {8 ,"הרכב לא עוקל - סיבה אחרת" },
            {9 ,"הרכב עוקל  - ביטול עיקול עקב הליך שבוצע" }

        };

    }
}
