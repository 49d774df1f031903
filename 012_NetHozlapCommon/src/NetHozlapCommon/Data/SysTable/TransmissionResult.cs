/*
 * Maps numeric result codes to description texts in one static dictionary shared by the whole
 * process.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public class TransmissionResult
    {
        /// <summary>
        /// Codes run from 1 to 9, then 12, then 16 to 34, for 29 entries in all. Codes 10, 11 and
        /// 13 to 15 are absent, so the indexer throws KeyNotFoundException for them and TryGetValue
        /// is the way to test a code. Keys must stay unique, or type initialization fails.
        /// </summary>
        public static Dictionary<int, string> transmissionResult = new Dictionary<int, string>()
        {
            {1, "נמסר לידיו"},
            {2, "נמסר לידי בן משפחה"},
            {3, "סרב לקבל"},
            {4, "העתיק מקום מגוריו למען בלתי ידוע"},
            {5, "הנמען לא ידוע במען שצוין"},
            {6, "לא נדרש"},
            {7, "סיבה אחרת"},
            {8, "לא ידוע"},
            {9, "הודבק על הדלת"},      
            {12, "הודבק על הדלת"},
            {16, "החייב ביצע תשלום לחוב"},
            {17, "התקיים דיון התייצבות לחייב"},
            {18, "חייב הגיש בקשה"},
            {19, "איחוד תיקים לחייב"},
            {20, "סרב לחתום"},
            {21, "לא נמסר על פי החלטה"},
            {22, "הוגש מסמך תגובה"},
            {23, "נמסר למיופה כח"},
            {24, "דיון לפני הרשם"},
            {25, "חייב בחו\"ל"},
            {26, "חייב נפטר"},
            {27, "חברה לא פעילה"},
            {28, "חייב אסיר"},
            {29, "תחליף המצאה-עתונות"},
            {30, "תחליף המצאה-אתר אינטרנט"},
            {31, "בן משפחה - סרב לחתום"},
            {32, "נמסר למנהל חברה/בעל מניות"},
            {33, "מתן תוקף של החלטה לפשרה/הסדר"},
            {34, "מסירה במען התאגיד"}
        }; 
    }
}
