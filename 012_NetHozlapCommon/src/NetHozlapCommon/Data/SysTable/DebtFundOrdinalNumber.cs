/*
 * Maps debt fund codes to their Hebrew names in one public static dictionary that callers read by
 * key.
 */
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    public  class DebtFundOrdinalNumber
    {
        /// <summary>
        /// Entries are listed out of numeric order; lookups go by key, so that order does not
        /// affect them.
        /// </summary>
        public static Dictionary<int, string> debtFundOrdinalNumber = new Dictionary<int, string> () {
{2,	"קרן אגרה דחויה" },
{30,	"קרן אגרה" },
{38,	"קרן הוצאות" },
{34,	"קרן שכ\"ט עו\"ד" },
{501,	"קרן הוצאות בית משפט" },
{601,	"קרן שכ\"ט בית משפט" },
{101,	"קרן שיק" },
{201,	"קרן כביש אגרה" },
{301,	"קרן חוב" },
{701,	"קרן פיגורים" },
{39,	"הוצאות למשטרה" },
{40,	"קרן חוב להוצל\"פ" },
{3,	"קרן אגרה והוצאות מסלול מזונות" },
{4,	"קרן אגרה והוצאות מסלול מקוצר" },
{5,	"קרן הוצאות מסלול גבייה אקטיבי" },};
    }
}
