/*
 * Holds static tables of Hebrew display text keyed by small integers: field labels, validation
 * error descriptions, and instructions to return to a named page and fix errors. The two enums
 * give names to some of those integer keys, so code can look up `FieldName[(int)Fields.x]` or
 * `Message[(int)Messages.y]` without bare numbers.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.UImotion
{
    /// <summary>
    /// All three tables are public, static and mutable, so every caller shares them. Keys start at
    /// 1, and indexing with an absent key such as 0 throws `KeyNotFoundException`.
    /// </summary>
    public class ErrorMessage
    {        
        //המערך של שמות  השדות
        public static Dictionary<int, string> FieldName = new Dictionary<int, string>(){
        	{1 ,"שם פרטי"},
        	{2 ,"שם משפחה"},
        	{3 ,"סוג זיהוי"},
        	{4 ,"מספר זיהוי"},
        	{5 ,"רחוב ומספר בית"},
        	{6 ," ישוב"},
        	{7 ," מיקוד"},
        	{8 ,"דואר אלקטרוני"},
        	{9 ,"מספר טלפון"},
        	{10 ,"סוג קרן"},
        	{11 ,"מספר חשבונית"},
        	{12 ,"סכום"},
        	{13 ,"מועד פרעון"},
        	{14 ,"מתאריך"},
        	{15 ,"עד תאריך"},
        	{16 ,"כלל חישוב"},
        	{17 ,"% ריבית"},
        	{18 ,"או טבלה"},
        	{19 ,"מידי כמה חודשים"},
        	{20 ,"צמוד למדד "},
        	{21 ,"מסי בנק"},
        	{22 ,"מסי סניף"},
        	{23 ,"מסי חשבון"},
        	{24 ,"מספר שטר"},
        	{25 ,"בנק זר"},
        	{26 ,"ר. הסכמית"},
        	{27 ,"סוג תיק"},
        	{28 ,"מספר תיק "},
        	{29 ,"בית משפט "},
        	{30 ,"אחוז הצמדה"},
            {31, "אחוז משמנה"}
        };

        //המערך של שגיאות          
        public static Dictionary<int, string> Message = new Dictionary<int, string>(){
        	{1 ,"חסר"},
        	{2 ,"שדה חייב להכיל אותיות בעברית בלבד"},
        	{3 ,"ערך בשדה אינו מהצורה 00.00"},
        	{4 ,"ערך בשדה אינו מספרי"},
        	{5 ,"לא נבחר ערך מהרשימה"},
            {6 ,"ערך בשדה אינו במבנה הנכון"}
        };

        //המערך של שמות  העמודים שבהם יש שגיאות 
        public static Dictionary<int, string> ErorrPageName = new Dictionary<int, string>(){
            { 1, " \n חזור לעמוד \"זוכה בתיק\" ולתקן שגיאות לפי הוראות" },
            { 2, " \n חזור לעמוד \" רשימת חייבים בתיק\" ולתקן שגיאות לפי הוראות" },
            { 3, " \n חזור לעמוד \" תשלומים\" ולתקן שגיאות לפי הוראות" },
            { 4, " \n חזור לעמוד \" קרנות\" ולתקן שגיאות לפי הוראות" },
            { 5, " \n חזור לעמוד \" פרטי העילה לביצוע\" ולתקן שגיאות לפי הוראות" },
            { 6, " \n חזור לעמוד \" פרטי התביעה\" ולתקן שגיאות לפי הוראות" }
        };

        // Keys of FieldName/Message by the names MotionDebtFundIncrease9 uses (same keys as MotionDebtFundIncrease1).
        public enum Fields { txtDebtOriginalSum = 12, txtDebtFromDate = 14, cmbFundCalculationRule = 16, Txt_Interest_Rate = 17, cmbFundInterestTable = 18, Txt_Interest_JoinMonth = 19, cmbFundLinkageRule = 20 }
        /// <summary>
        /// These values are keys into `Message`. Keys 2, 3 and 5 have no name here.
        /// </summary>
        public enum Messages { RequiredValue = 1, IllegalValue = 4, DataIllegalDate = 6 }
    }

}
