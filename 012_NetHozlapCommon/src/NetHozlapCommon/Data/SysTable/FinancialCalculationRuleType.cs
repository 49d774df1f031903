/*
 * Holds the calculation rule types as a static map from numeric key to display text, plus an enum
 * that names one of those keys.
 */
using System.Collections.Generic;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialCalculationRuleType
    {
        public FinancialCalculationRuleType() { }

        #region Rearrangement to enum

        /// <summary>
        /// The keys run from 1 to 13 with no gaps. The map is static, so every caller shares the
        /// same instance.
        /// </summary>
        public static Dictionary<int, string> financialCalculationRuleType =
            new Dictionary<int, string> { { 1, "הלנת שכר" },
                                    { 2, "פיצויי פיטורין" },
                                    { 3, "חוק פסיקת ריבית - פיגורים" }, 
                                    { 4, "תוספת יוקר" }, 
                                    { 5, "ללא ריבית והצמדה" }, 
                                    { 6, "ריבית בלבד" },
                                    { 7, "ריבית בנקאית" }, 
                                    { 8, "הצמדה וריבית מצטרפת" }, 
                                    { 9, "הצמדה וריבית לא מצטרפת" }, 
                                    { 10, "הצמדה למטבע" },
                                    { 11, "כביש אגרה" },
                                    { 12, "חוק פסיקת ריבית - משפטית" }
            ,  { 13, "הוספת אחוז ריבית חד פעמית" }
                                    };

        #endregion

        /// <summary>
        /// Casting a member to int gives the dictionary key, so (int)ConstantInterestLegal indexes
        /// financialCalculationRuleType directly.
        /// </summary>
        public enum FinancialCalculationRuleTypeEnum { ConstantInterestLegal = 12 } // the rule the Motion300 pages name (key 12)

    }
}
