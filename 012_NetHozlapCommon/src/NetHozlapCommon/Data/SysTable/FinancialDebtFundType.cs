/*
 * Maps debt fund type keys both to display text and to a range of case codes, and filters the text
 * map by case type. FinancialDebtFundTypeByCase reads financialDebtFundType and builds a new
 * dictionary on every call, so callers can change the result without touching the shared static
 * map. debtFundTypeWithDebtFundCaseRange uses keys 1 to 15 and pairs each key with a low code and
 * a high code.
 */
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.Shared;
using System.Data;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialDebtFundType
    {

        public FinancialDebtFundType() { }

        #region Rearrangement to enum

        #region Dictionary

        /// <summary>
        /// Key 0 maps to an empty string, and only case type 9 can return it, because that branch
        /// excludes keys instead of listing them.
        /// </summary>
        public static Dictionary<int, string> financialDebtFundType =
            new Dictionary<int, string> { { 0, "" }, { 1, "קרן אגרה דחויה" },
                                          { 2, "קרן אגרה" }, 
                                          { 3, "קרן הוצאות" }, 
                                          { 4, "קרן שכ\"ט עו\"ד" }, 
                                          { 5, "קרן הוצאות בית משפט" },
                                          { 6, "קרן שכ\"ט בית משפט" }, 
                                          { 7, "קרן שיק" }, 
                                          { 8, "קרן כביש אגרה" }, 
                                          { 9, "קרן חוב" },
                                          { 10, "קרן פיגורים" },
                                          { 11, "הוצאות למשטרה" },
                                          { 12, "קרן חוב להוצל\"פ" },
                                          { 13, "קרן אגרה והוצאות מסלול מזונות" },
                                          { 14, "קרן אגרה והוצאות מסלול מקוצר" },
                                          { 15, "קרן הוצאות מסלול גבייה אקטיבי" }
                                    };

        #endregion


        /// <summary>
        /// Each pair holds the low code as Key and the high code as Value. Fund 5, for example,
        /// spans 501 to 599, while single-code funds repeat one number, as fund 1 does with 2 and
        /// 2. There is no entry for key 0, so indexing this map with 0 throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, KeyValuePair<int, int>> debtFundTypeWithDebtFundCaseRange =
                new Dictionary<int, KeyValuePair<int, int>> {
                    { 1, new KeyValuePair<int, int>(2,2) },
                    { 2, new KeyValuePair<int, int>(30,30) },
                    { 3, new KeyValuePair<int, int>(38,38) },
                    { 4, new KeyValuePair<int, int>(34,34) },
                    { 5, new KeyValuePair<int, int>(501,599) },
                    { 6, new KeyValuePair<int, int>(601,699) },
                    { 7, new KeyValuePair<int, int>(101,199) },
                    { 8, new KeyValuePair<int, int>(201,299) },
                    { 9, new KeyValuePair<int, int>(301,399) },
                    { 10, new KeyValuePair<int, int>(701,799) },
                    { 11, new KeyValuePair<int, int>(39,39) },
                    { 12, new KeyValuePair<int, int>(40,40) },
                    { 13,new KeyValuePair<int,int>(3,3)},
                    { 14,new KeyValuePair<int,int>(4,4)},
                    { 15,new KeyValuePair<int,int>(5,5)}
                };


        #endregion

        /// <summary>
        ///  Dynamically Dictionary  function by casetype for control and logics
        /// </summary>
        public static Dictionary<int, string> FinancialDebtFundTypeByCase(int caseTypeID)
        {
            // Case types 5 and 6 share one filter. Any case type not listed, such as 2 or 8, gets
            // an empty dictionary rather than null.
            switch (caseTypeID)
            {
                // Each branch filters the static map with a Where predicate on the key and copies
                // the matches with ToDictionary, keeping the original text values.
                case 1: return financialDebtFundType.Where(m => m.Key == 5 || m.Key == 6
                                                                                      || m.Key == 9) // הוצאות שכ"ט 
                                                                                .ToDictionary(m => m.Key, m => m.Value);
                case 5:
                case 6: return financialDebtFundType.Where(m => m.Key == 1 || m.Key == 2
                                                                                      || m.Key == 3 || m.Key == 4
                                                                                      || m.Key == 5 || m.Key == 7) // הוצאות שכ"ט 
                                                                                .ToDictionary(m => m.Key, m => m.Value);
                case 7: return financialDebtFundType.Where(m => m.Key == 8) // כביש אגרה
                                                                                .ToDictionary(m => m.Key, m => m.Value);
                // Case 9 keeps every key except 8 and 14, which gives 14 of the 16 entries,
                // including key 0 with its empty text.
                case 9: return financialDebtFundType.Where(m => m.Key != 8 && m.Key != 14) // ללא כביש אגרה
                                                                                .ToDictionary(m => m.Key, m => m.Value);
                case 10: return financialDebtFundType.Where(m => m.Key == 1 || m.Key == 5
                                                                                  || m.Key == 6) // אגרה וכו
                                                                                .ToDictionary(m => m.Key, m => m.Value);
                // Case 13 returns keys 5 and 6, which is case 10 without key 1.
                case 13: return financialDebtFundType.Where(m => m.Key == 5 || m.Key == 6)
                                                                                .ToDictionary(m => m.Key, m => m.Value);
                default: return new Dictionary<int, string>();
            }

        }

    }
}
