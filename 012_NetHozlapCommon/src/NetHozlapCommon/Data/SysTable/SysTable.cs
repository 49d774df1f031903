/*
 * Holds fixed lookup tables that turn integer codes into Hebrew display labels, plus two
 * integer-to-integer maps in SeizureHolderCentral. Each table is a public static field that is not
 * readonly. It is built when its class is first used, and any caller can change its contents for
 * the whole process. SubMotionType is the one class with logic: GetSubMotionTypeByMotionTypeID
 * takes the ID pairs for one motion type from subMotionTypePermittedByMotionType and looks their
 * labels up in subMotionType. Callers read the other tables directly by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// מרצה סוג חוב
    /// </summary>
    public class DebtStatusType
    {
        /// <summary>
        /// סוגי חוב
        /// </summary>
        public static Dictionary<int, string> debtStatusType = new Dictionary<int, string>()
        {
            {0, "" },
            {1, "חוב רגיל" },
            {2, "חוב מובטח" },
            {3, "חוב בדין קדימה" },
            {4, "חוב משולב (רגיל + דין קדימה)" },
            {5, "חוב שאינו קצוב" },
        };
    }

    /// <summary>
    /// מרצה סוג ערבות
    /// </summary>
    public class OfficialReceiverGuaranteeType
    {
        /// <summary>
        /// סוגי ערבות
        /// </summary>
        public static Dictionary<int, string> officialReceiverGuaranteeType = new Dictionary<int, string>()
        {
            {1, "ערבות בנקאית" },
            {2, "כתב התחייבות כונס" },
        };
    }


    /// <summary>
    /// מרצה סוג שחרור חייב
    /// </summary>
    public class DebtorRestorationType
    {
        /// <summary>
        /// סוגי שחרור חייב
        /// </summary>
        public static Dictionary<int, string> debtorRestorationType = new Dictionary<int, string>()
        {
            {1, "כלל הקרנות שהנשוא היה פעיל בהן" },
            {2, "קרן חדשה" },
        };
    }

    /// <summary>
    /// מרצה סוג נכס אחר
    /// </summary>
    public class OtherAssetType
    {
        /// <summary>
        /// סוגי נכס אחר
        /// </summary>
        public static Dictionary<int, string> otherAssetType = new Dictionary<int, string>()
        {
            {3, "אחר" },
            {2, "יהלומים" },
            {5, "כלי טייס" },
            {4, "כלי שייט" },
            {1, "מניות" },
        };
    }

    /// <summary>
    /// מרצה סוג עיקול 
    /// </summary>
    public class SubMotionType
    {
        /// <summary>
        /// מרצה סוג עיקול 
        /// </summary>
        public Dictionary<int, string> GetSubMotionTypeByMotionTypeID(int motionTypeID)
        {
            // Each pair is (motion type, permitted sub-motion type ID). For motionTypeID 8 this
            // keeps (8,0) and (8,30); for 77 it keeps (77,0) and (77,24).
            List<KeyValuePair<int, int>> subMotionTypePermittedByMotionTypeList = subMotionTypePermittedByMotionType.Where(m => m.Key == motionTypeID).ToList();

            // A motion type with no pairs gives an empty dictionary, never null.
            if (subMotionTypePermittedByMotionTypeList.Count == 0)
            {
                // A motion type with no pairs, such as 51's neighbour 52, ends here and skips the
                // query below. That query would also produce an empty dictionary, because Contains
                // never matches an empty list. Each call returns a new instance, so a caller that
                // adds to the result does not affect later calls.
                return new Dictionary<int, string>();
            }

            // Keeps the labels whose IDs are permitted and sorts them by label text, so the empty
            // label for ID 0 comes first. For motionTypeID 8 the result is {0: "", 30: "חשבון
            // עו\"ש"}. A permitted ID that has no entry in subMotionType is dropped without error.
            // The sorted order survives only as the dictionary's insertion order, so removing
            // entries from the result can change it. The method reads only static tables, so every
            // instance returns the same result.
            return subMotionType.Where(m => subMotionTypePermittedByMotionTypeList.Select(l => l.Value).Contains(m.Key))
                          .OrderBy(m => m.Value)
                          .ToDictionary(m => m.Key, m => m.Value);
        }
        /// <summary>
        /// מרצה סוג עיקול 
        /// </summary>
        public static Dictionary<int, string> subMotionType = new Dictionary<int, string>()
        {
            { 0, "" },
            {2, "מתן הוראות עקב פשר" },
            {3, "שינוי פרטי חייב (שם ות.ז)" },
            {4, "שחרור כספים מעוכבים לגורם אחר/תיק אחר." },
            {5, "בקשת זוכה לצירוף תיק לאיחוד " },
            {6, "סגירת תיק פרטני השייך לתיק איחוד" },
            {7, "תגובה" },
            {8, "ביטול עיקול בחשבון עו\"ש" },
            {9, "עדכון קרן מזונות " },
            {10, "הארכת מועד להגשת תגובה" },
            {11, "בקשה לביטול החלטה" },
            {13, "צו פורמלי" },
            {14, "כינוסים" },
            {15, "הנחיות לשיקים שלא נפדו" },
            {16, "בקשת חייב להפחתת תוספת ריבית" },
            {17, "מימוש כספים" },
            {18, "בקשה כללית" },
            {19, "פתיחת הליך חדלות פירעון בסכום נמוך" },
            {20, "משיכת בקשה לפתיחת הליך חדלות פירעון" },
            {21, "מתן צו פתיחת הליכים נוסף" },
            {22, "פינוי מושכר ללא ייצוג" },
            {23, "ערר על אי פתיחת תיק/החלטת מזכירות" },
            {24, "הסדר מיוחד" },
            {25, "עיכוב הליכים לפי סעיף 77א" },
            {26, "זוכה – שיקים שלא נפדו" },
            {30, "חשבון עו\"ש" },
        };

        /// <summary>
        /// אפשרויות של תת סוג עיקול לפי סגנון כניסת עיקול
        /// </summary>
        public static List<KeyValuePair<int, int>> subMotionTypePermittedByMotionType = new List<KeyValuePair<int, int>>()
        {
            new KeyValuePair<int, int>(8,0),
            new KeyValuePair<int, int>(8,30),

            new KeyValuePair<int, int>(51,0),
            new KeyValuePair<int, int>(51,2),
            new KeyValuePair<int, int>(51,3),
            new KeyValuePair<int, int>(51,4),
            new KeyValuePair<int, int>(51,5),
            new KeyValuePair<int, int>(51,6),
            new KeyValuePair<int, int>(51,7),
            new KeyValuePair<int, int>(51,8),
            new KeyValuePair<int, int>(51,9),
            new KeyValuePair<int, int>(51,10),
            new KeyValuePair<int, int>(51,11),
            new KeyValuePair<int, int>(51,13),
            new KeyValuePair<int, int>(51,14),
            new KeyValuePair<int, int>(51,15),
            new KeyValuePair<int, int>(51,16),
            new KeyValuePair<int, int>(51,17),
            new KeyValuePair<int, int>(51,18),
            new KeyValuePair<int, int>(51,19),
            new KeyValuePair<int, int>(51,20),
            new KeyValuePair<int, int>(51,21),
            new KeyValuePair<int, int>(51,22),
            new KeyValuePair<int, int>(51,23),
            new KeyValuePair<int, int>(51,25),
            new KeyValuePair<int, int>(51,26),

            new KeyValuePair<int, int>(77,0),
            new KeyValuePair<int, int>(77,24),
        };
    }

    /// <summary>
    /// מרצה סוג עיקול כספים מעוכבים
    /// </summary>
    public class MoneyDelayType
    {
        /// <summary>
        /// מרצה סוג עיקול כספים מעוכבים
        /// </summary>
        public static Dictionary<int, string> moneyDelayType = new Dictionary<int, string>()
        {
            { 1, "עיכוב" },
            { 2, "שינוי עיכוב כספים" },
            {3, "ביטול עיכוב כספים" },
        };
    }

    /// <summary>
    /// מרצה סוג מעסיק השייך למסוף
    /// </summary>
    public class SeizureHolderCentral
    {
        /// <summary>
        /// Keys must stay unique. A duplicate key in this initializer throws while the static
        /// fields are set up, which makes the whole SeizureHolderCentral type unusable. This map
        /// and seizureHolderCentral differ for shared keys: for example, 1206 maps to 1299 here but
        /// to 9033 there, and 1027 maps to 1099 here but to 2099 there. Each lookup must name the
        /// map it means.
        /// </summary>
        public static Dictionary<int, int> seizureHolderCentral_OLD = new Dictionary<int, int>()
        {
          { 401, 3199 },
          { 402, 1099 },
          { 403, 1099 },
          { 404, 2099 },
          { 405, 3199 },
          { 406, 1099 },
          { 407, 3199 },
          { 408, 3199 },
          { 409, 3199 },
          { 410, 2099 },
          { 411, 2099 },
          { 412, 499 },
          { 413, 499 },
          { 417, 499 },
          { 418, 499 },
          { 419, 2099 },
          { 420, 499 },
          { 424, 499 },
          { 454, 1099 },
          { 455, 3199 },
          { 456, 1099 },
          { 457, 3199 },
          { 458, 3199 },
          { 459, 3199 },
          { 460, 2099 },
          { 462, 499 },

          { 999, 9999 },
          { 1001, 1099 },
          { 1002, 1099 },
          { 1003, 1099 },
          { 1004, 1099 },
          { 1005, 1099 },
          { 1006, 1099 },
          { 1007, 1099 },
          { 1008, 1099 },
          { 1009, 1099 },
          { 1010, 1099 },
          { 1011, 1099 },
          { 1012, 1099 },
          { 1013, 1099 },
          { 1014, 1099 },
          { 1015, 1099 },
          { 1016, 1099 },
          { 1017, 1099 },
          { 1019, 1299 },
          { 1020, 1099 },
          { 1021, 1099 },
          { 1022, 1099 },
          { 1023, 1099 },
          { 1024, 1099 },
          { 1025, 1099 },
          { 1026, 1099 },
          { 1027, 1099 },
          { 1028, 1099 },
          { 1029, 1099 },
          { 1030, 1099 },
          { 1031, 1099 },
          { 1032, 2099 },
          { 1033, 1099 },
          { 1034, 1099 },
          { 1036, 1099 },
          { 1037, 1099 },
          { 1038, 1099 },
          { 1040, 1099 },
          { 1041, 1099 },
          { 1042, 1099 },
          { 1043, 1099 },
          { 1044, 1099 },
          { 1045, 2099 },
          { 1046, 2099 },
          { 1047, 1299 },
          { 1048, 1299 },
          { 1049, 1299 },
          { 1050, 2099 },
          { 1051, 2099 },
          { 1052, 1099 },
          { 1053, 1099 },
          { 1054, 1099 },
          { 1055, 1099 },
          { 1056, 2099 },
          { 1057, 2099 },
          { 1060, 1099 },
          { 1061, 1099 },
          { 1062, 1099 },
          { 1063, 1099 },
          { 1064, 1099 },
          { 1065, 1099 },
          { 1066, 1099 },
          { 1067, 1099 },
          { 1068, 1099 },
          { 1069, 1099 },
          { 1070, 1099 },
          { 1071, 1099 },
          { 1072, 1099 },
          { 1073, 1099 },
          { 1074, 1099 },
          { 1075, 1099 },
          { 1076, 1099 },
          { 1077, 1099 },
          { 1078, 1099 },
          { 1079, 1099 },
          { 1080, 1299 },
          { 1081, 1099 },
          { 1082, 1299 },
          { 1085, 1099 },
          { 1086, 1099 },
          { 1087, 1099 },
          { 1090, 1099 },
          { 1091, 1099 },
          { 1092, 1099 },
          { 1093, 1099 },
          { 1095, 1099 },
          { 1096, 1099 },
          { 1101, 1199 },
          { 1102, 1199 },
          { 1103, 1199 },
          { 1104, 1199 },
          { 1110, 1199 },
          { 1129, 1199 },
          { 1199, 1299 },
          { 1201, 1299 },
          { 1202, 1299 },
          { 1203, 1299 },
          { 1204, 1299 },
          { 1205, 1299 },
          { 1206, 1299 },
          { 1207, 1299 },
          { 1208, 1299 },
          { 1209, 1299 },
          { 1210, 1299 },
          { 1211, 1299 },
          { 1212, 1299 },
          { 1213, 1299 },
          { 1214, 1299 },
          { 1215, 1299 },
          { 1216, 1299 },
          { 1217, 1299 },
          { 1218, 1299 },
          { 1219, 1299 },
          { 1220, 1299 },
          { 1221, 2099 },
          { 1222, 1299 },
          { 1223, 1299 },
          { 1225, 1299 },
          { 1226, 1299 },
          { 1227, 1299 },
          { 1228, 1299 },
          { 1229, 1299 },
          { 1230, 1299 },
          { 1231, 1299 },
          { 1232, 1299 },
          { 1233, 1299 },
          { 1234, 1299 },
          { 1235, 1299 },
          { 1236, 1299 },
          { 1237, 1299 },
          { 1238, 1299 },
          { 1239, 1299 },
          { 1240, 1299 },
          { 1241, 1299 },
          { 1242, 1299 },
          { 1243, 1299 },
          { 1244, 1299 },
          { 1250, 2099 },
          { 1251, 1299 },
          { 1252, 1299 },
          { 1257, 2099 },
          { 1258, 1299 },
          { 1270, 2099 },
          { 1271, 2099 },
          { 1272, 2099 },
          { 1273, 2099 },
          { 1274, 2099 },
          { 1275, 2099 },
          { 1276, 2099 },
          { 1277, 2099 },
          { 1278, 1299 },
          { 1279, 1299 },
          { 1280, 1299 },
          { 1281, 1299 },
          { 1282, 1299 },
          { 1283, 1099 },
          { 1286, 1299 },
          { 1287, 1299 },
          { 1288, 1099 },
          { 1289, 1099 },
          { 1290, 1299 },
          { 1299, 1299 },
          { 1401, 2099 },
          { 1402, 3199 },
          { 1403, 3199 },
          { 1404, 3199 },
          { 1405, 3199 },
          { 1499, 3199 },
          { 1705, 2099 },
          { 1706, 1799 },
          { 1708, 1799 },
          { 1715, 1799 },
          { 2001, 2099 },
          { 2002, 2099 },
          { 2003, 2099 },
          { 2004, 2099 },
          { 2005, 2099 },
          { 2006, 2099 },
          { 2007, 2099 },
          { 2008, 2099 },
          { 2009, 2099 },
          { 2010, 2099 },
          { 2011, 2099 },
          { 2012, 2099 },
          { 2013, 2099 },
          { 2014, 2099 },
          { 2015, 2099 },
          { 2017, 2099 },
          { 2018, 2099 },
          { 2019, 2099 },
          { 2020, 1099 },
          { 2021, 1099 },
          { 2022, 1099 },
          { 2023, 1099 },
          { 2024, 2099 },
          { 2025, 1099 },
          { 2028, 2099 },
          { 2029, 2099 },
          { 2030, 2099 },
          { 2031, 2099 },
          { 2033, 2099 },
          { 2034, 2099 },
          { 2035, 1099 },
          { 2036, 2099 },
          { 2037, 2099 },
          { 2038, 2099 },
          { 2039, 2099 },
          { 2040, 2099 },
          { 2041, 2099 },
          { 2042, 2099 },
          { 2043, 2099 },
          { 2044, 2099 },
          { 2045, 2099 },
          { 2046, 2099 },
          { 2047, 1099 },
          { 2048, 1099 },
          { 2049, 2099 },
          { 2050, 2099 },
          { 2055, 2099 },
          { 2056, 2099 },
          { 2057, 2099 },
          { 2058, 2099 },
          { 2059, 2099 },
          { 2060, 2099 },
          { 2061, 2099 },
          { 2062, 2099 },
          { 2063, 2099 },
          { 2064, 2099 },
          { 2065, 2099 },
          { 2066, 2099 },
          { 2067, 2099 },
          { 2068, 2099 },
          { 2069, 2099 },
          { 2070, 2099 },
          { 2071, 2099 },
          { 2072, 2099 },
          { 2073, 2099 },
          { 2074, 2099 },
          { 2075, 2099 },
          { 2076, 2099 },
          { 2077, 2099 },
          { 2078, 2099 },
          { 2079, 2099 },
          { 2080, 2099 },
          { 2081, 2099 },
          { 2082, 2099 },
          { 2083, 2099 },
          { 2084, 2099 },
          { 2090, 2099 },
          { 2091, 2099 },
          { 2092, 2099 },
          { 2093, 2099 },
          { 2094, 2099 },
          { 2095, 2099 },
          { 2096, 2099 },
          { 2097, 2099 },
          { 2101, 1099 },
          { 2102, 1099 },
          { 2103, 1099 },
          { 2104, 1099 },
          { 2105, 1099 },
          { 2106, 1099 },
          { 2107, 1099 },
          { 2108, 1099 },
          { 2109, 1099 },
          { 3101, 3199 },
          { 3102, 3199 },
          { 3103, 3199 },
          { 3104, 3199 },
          { 3105, 3199 },
          { 3106, 3199 },
          { 3107, 3199 },
          { 3108, 3199 },
          { 3109, 3199 },
          { 3115, 3199 },
          { 3116, 3199 },
          { 3117, 3199 },
          { 3118, 3199 },
          { 3119, 3199 },
          { 3121, 3199 },
          { 3122, 3199 },
          { 3123, 3199 },
          { 3124, 3199 },
          { 3125, 3199 },
          { 3126, 2099 },
          { 3127, 3199 },
          { 3128, 3199 },
          { 3129, 3199 },
          { 3130, 3199 },
          { 3140, 3199 },
          { 3151, 3199 },
          { 3152, 3199 },
          { 3153, 3199 },
          { 3160, 2099 },
          { 3161, 2099 },
          { 3162, 2099 },
          { 3300, 1700 },
          { 3400, 1000 },
          { 4601, 3199 },
          { 4602, 1299 },
          { 4603, 3199 },
          { 4604, 1299 },
          { 4605, 3199 },
          { 4606, 3199 },
          { 4607, 4699 },
          { 4608, 4699 },
          { 4609, 4699 },
          { 4610, 4699 },
          { 4611, 1299 },
          { 4612, 1299 },
          { 4621, 3199 },
          { 4622, 3199 },

          { 5001, 5000 },
          { 6001, 6000 },
          { 6002, 6000 },
          { 6010, 6000 },

          { 8001, 2099 },
          { 8002, 2099 },
          { 8003, 2099 },
          { 8004, 2099 },
          { 8099, 2099 },


          { 9993, 9999 },
        };

        /// <summary>
        /// Some keys exist only here, such as 1059, 1300, 2051 and 2201 to 2208, and many keys of
        /// the map above are absent. The indexer throws KeyNotFoundException for a missing key;
        /// TryGetValue avoids that. Entry order does not affect lookups, so keys need not be listed
        /// in numeric order. As with every initializer in this file, a duplicate key fails the
        /// type's static setup.
        /// </summary>
        public static Dictionary<int, int> seizureHolderCentral = new Dictionary<int, int>()
        {
          {1012,1099},
          {1013,1099},
          {1014,1099},
          {1015,1099},
          {1016,1099},
          {1020,1099},
          {1024,1099},
          {1026,1099},
          {1027,2099},
          {1028,2099},
          {1029,2099},
          {1052,1099},
          {1059,1099},
          {1060,1099},
          {1065,1099},
          {1066,1099},
          {1071,1099},
          {1076,1099},
          {1085,1099},
          {1086,1099},
          {1087,1099},
          {1090,2099},
          {1091,1099},
          {1092,1099},
          {1093,1099},
          {1202,1099},
          {1206,9033},
          {1209,1099},
          {1211,9033},
          {1240,9033},
          {1243,1099},
          {1244,1099},
          {1279,9033},
          {1281,1099},
          {1282,1099},
          {1283,1099},
          {1288,1099},
          {1289,1099},
          {1290,9033},
          {1300,2000},
          {2001,2099},
          {2007,2099},
          {2008,2099},
          {2011,2099},
          {2012,2099},
          {2013,2099},
          {2017,2099},
          {2030,2099},
          {2050,2099},
          {2051,1099},
          {2056,2099},
          {2057,2099},
          {2058,2099},
          {2059,2099},
          {2073,2099},
          {2074,2099},
          {2101,1099},
          {2102,1099},
          {2103,1099},
          {2104,1099},
          {2105,1099},
          {2106,1099},
          {2107,1099},
          {2108,1099},
          {2109,1099},
          {3101,9033},
          {3102,9033},
          {3103,9033},
          {3105,1099},
          {3106,9033},
          {3107,1099},
          {3108,1099},
          {3109,3199},
          {4605,9033},
          {4606,1099},
          {4621,9033},
          {4622,1099},
          {5001,5000},
          {6002,6000},
          {2201,1099},
          {2202,1099},
          {2203,1099},
          {2204,1099},
          {2205,1099},
          {2206,2099},
          {2207,2099},
          {2208,2099},
        };
    }

    /// <summary>
    /// מרצה סטטוס פעילות
    /// </summary>
    public class ActivityStatus
    {
        /// <summary>
        /// מרצה סטטוס פעילות
        /// </summary>
        public static Dictionary<int, string> activityStatus = new Dictionary<int, string>()
        {
            { -1, "לא רלוונטי" },
            { 0, "לא פעיל" },
            { 1, "פעיל" },
        };
    }

    /// <summary>
    /// ריבית מדורגת
    /// </summary>
    public class ProgressiveInterest
    {
        /// <summary>
        /// ריבית מדורגת
        /// </summary>
        public static Dictionary<int, string> progressiveInterest = new Dictionary<int, string>()
        {
            { 0, "ללא טבלת מדרוג" },
            { 1, "טבלת ריבית מדורגת חשכ\"ל 1.5% ל 3 חודשים" },
            { 2, "טבלת ריבית מדורגת חשכ\"ל 3% ל 9 חודשים" },
            { 3, "טבלת ריבית מדורגת חשכ\"ל 4.5% ל 12 חודשים" },
        };
    }

    /// <summary>
    /// מרצה טבלת מדרוג
    /// </summary>
    public class ProgressiveInterestTableType
    {
        /// <summary>
        /// מרצה טבלת מדרוג
        /// </summary>
        public static Dictionary<int, string> progressiveInterestTableType = new Dictionary<int, string>()
        {
            { 0, "ללא טבלת מדרוג" },
            { 1, "טבלת ריבית מדורגת חשכ\"ל" }
        };
    }

    /// <summary>
    /// מרצה סוג רכב
    /// </summary>
    public class CarType
    {
        /// <summary>
        /// מרצה סוג רכב
        /// </summary>
        public static Dictionary<int, string> carType = new Dictionary<int, string>()
        {
            { 4, "רכב" },
            { 5, "ציוד מכני הנדסי" },
            { 6, "כלי שיט" },
            { 7, "כלי טיס" },
        };

        /// <summary>
        /// This list holds every entry of carType (keys 4 to 7, with the same labels) plus keys 1
        /// to 3. A label changed for keys 4 to 7 must be changed in both dictionaries, or the two
        /// lists will show different text for the same key.
        /// </summary>
        public static Dictionary<int, string> carTypeFullList = new Dictionary<int, string>()
        {
            { 1, "טנדר" },
            { 2, "פרטי" },
            { 3, "מסחרי" },
            { 4, "רכב" },
            { 5, "ציוד מכני הנדסי" },
            { 6, "כלי שיט" },
            { 7, "כלי טיס" },
        };
    }

    /// <summary>
    /// מרצה סוגי מסלול תיק
    /// </summary>
    public class CasePathTypes
    {
        /// <summary>
        /// מרצה סוגי מסלול תיק
        /// </summary>
        public static Dictionary<int, string> partyType = new Dictionary<int, string>()
        {
            { 1, "מסלול מקוצר" },
            { 2, "מסלול מזונות" },
            { 3, "מסלול כונס" },
            { 4, "מסלול ממונה" },
            { 5, "תיק בהסדר" },
            { 6, "כינוס בהסדר" },
            { 8, "מנהל הגביה" }
        };
    }

    /// <summary>
    /// מרצה סטטוס הגבלת חייב
    /// </summary>
    public class DebtorLimitationType
    {
        /// <summary>
        /// מרצה סטטוס הגבלת חייב
        /// </summary>
        public static Dictionary<int, string> debtorLimitationType = new Dictionary<int, string>()
        {
            {0, "" },
            {1, "קיימת הגבלה" },
            {2, "נשלח לביצוע" },
            {3, "נרשמה הגבלה" },
            {4, "לא נרשמה הגבלה"},
            {5,"מבוטל	"},
            {6,"נשלח ביטול"},
            {7,"נרשם ביטול"},
            {8,"לא נרשם ביטול"},
            {9,"מוקפא\t"},
            {10,"נשלח ביטול/הקפאה"},
            {11,"נרשמה הקפאה"},
            {12,"לא נרשמה הקפאה"},
            {13,"נשלחה התראה"},
            {14,"לא נרשמה הגבלה - תעודת זהות אינה במרשם"},
            {15,"לא נרשמה הגבלה - אי התאמה בשם משפחה"},
            {16,"לא נרשמה הגבלה - נהג לא קיים"},
            {17,"לא נרשמה הגבלה - הגבלה כפולה"},
            {18,"לא נרשמה הגבלה - החייב נפטר"},
            {19,"לא נרשמה הגבלה - בבדיקת מ. רישוי"},
            {20,"לא נרשם - תעודת זהות אינה במרשם"},
            {21,"לא נרשם - אי התאמה בשם משפחה"},
            {22,"לא נרשם - נהג לא קיים"},
            {23,"לא נרשם - הגבלה כפולה"},
            {24,"לא נרשם - החייב נפטר"},
            {25,"לא נרשם - בבדיקת מ. רישוי"},
            {26,"נרשם ברשב\"ג"},
            {27,"לא נרשם ברשב\"ג"},
            {28,"ממתין לתשלום\t"},
            {29,"קיימת הגבלה ()"},
        };
    }

    /// <summary>
    /// מרצה סוג משלוח
    /// </summary>
    public class DeliveryType
    {
        /// <summary>
        /// מרצה סוג משלוח
        /// </summary>
        public static Dictionary<int, string> deliveryType = new Dictionary<int, string>()
        {
          {1,"תקשורת מחשבים"},
          {2,"דוא\"ל"},
          {4,"דואר"},
          {5,"דואר רשום"},
          {6,"ת.ד. פנימי בלשכת הוצל\"פ"},
          {7,"טלפון"},
          {8,"מסירה ידנית"},
          {9,"מסירה ע\"י גורם אחר בתיק"},
          {10,"מסירה ע\"י פקיד לשכת הוצל\"פ	"},
          {11,"דוא\"ל רשום"},
          {13,"הודע"},
          {14,"דפוס בארי"},
          {15,"תקשורת עו\"ד"},
          {16,"לא ידוע"},
          {17,"לא למשלוח בדואר רגיל"},
        };
    }
}
