using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// H עמוד פתיחת תיק - חלק עליון
    /// </summary>
    public class BaseOpenCaseHeader
    {
        /// <summary>
        /// Only the strings are set here. DateOfMotion keeps DateTime.MinValue, and every YES/NO
        /// pair starts with both boxes unchecked. IsDebotrLimited and IsShortRoute are write-only
        /// switches: their getter always returns false. Setting one writes the value to its YES box
        /// (b2/b5) and the opposite to its NO box (b3/b6), so exactly one box of the pair is
        /// checked. To read the state back, use the YES/NO properties.
        /// </summary>
        public BaseOpenCaseHeader()
        {
            // This is the linked case number (L19). Its flags b11 and b12 are plain properties and
            // are not kept opposite the way the YES/NO pairs are.
            ConnectionCaseHozlap = string.Empty;
            TypeOfConnection = string.Empty;
            UnitName = string.Empty;
            SourceCaseNumber = string.Empty;
            // The link percentage is kept as text and is not range-checked or parsed.
            PercentageLink = string.Empty;
            OtherDescriptions = string.Empty;
        }

        /// <summary>
        /// שובר
        /// </summary>
        [Display(Name = "b0", ShortName = "שובר")]
        public bool IsPayTypeVoucher { get; set; }
        /// <summary>
        /// כרטיס אשראי
        /// </summary>
        [Display(Name = "b1", ShortName = "כרטיס אשראי")]
        public bool IsPayTypeCreditCard { get; set; }
        /// <summary>
        /// הרשאה לחיוב חשבון
        /// </summary>
        [Display(Name = "b9", ShortName = "הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }
        /// <summary>
        /// האם חייב מוגבל
        /// </summary>
        [Display(Name = "2")]
        public bool IsDebotrLimited { get { return false; } set { IsDebotrLimitedYES = value; IsDebotrLimitedNO = !value; } }
        /// <summary>
        /// האם חייב מוגבל
        /// </summary>
        [Display(Name = "b2", ShortName = "האם חייב מוגבל")]
        public bool IsDebotrLimitedYES { get; set; }
        /// <summary>
        /// האם חייב מוגבל
        /// </summary>
        [Display(Name = "b3", ShortName = "האם חייב לא מוגבל")]
        public bool IsDebotrLimitedNO { get; set; }
        /// <summary>
        /// מסירת אישור
        /// </summary>
        [Display(Name = "b4", ShortName = "מסירת אישור")]
        public bool IsPersonalDelivery { get; set; }
        /// <summary>
        /// אם מסלול מקוצר
        /// </summary>
        [Display(Name = "4")]
        public bool IsShortRoute { get { return false; } set { IsShortRouteYES = value; IsShortRouteNO = !value; } }
        /// <summary>
        /// אם מסלול מקוצר
        /// </summary>
        [Display(Name = "b5", ShortName = "אם מסלול מקוצר")]
        public bool IsShortRouteYES { get; set; }
        /// <summary>
        /// אם מסלול מקוצר
        /// </summary>
        [Display(Name = "b6", ShortName = "אם מסלול לא מקוצר")]
        public bool IsShortRouteNO { get; set; }
        /// <summary>
        /// מס' תיק 
        /// </summary>
        [Display(Name = "num1", ShortName = "מס' תיק ")]
        public string SourceCaseNumber { get; set; }
        /// <summary>
        /// לשכה הוצל"פ
        /// </summary>
        [Display(Name = "b7", ShortName = "לשכה הוצל\"פ")]
        public string UnitName { get; set; }
        /// <summary>
        /// תאריך בקשה
        /// </summary>
        [Display(Name = "b8", ShortName = "תאריך בקשה")]
        public DateTime DateOfMotion { get; set; }
        /// <summary>
        /// קישור לתיק הוצל"פ עיקרי
        /// </summary>
        [Display(Name = "L19", ShortName = "קישור לתיק הוצל\"פ עיקרי")]
        public string ConnectionCaseHozlap { get; set; }
        /// <summary>
        /// האם קיים קשור לתיק הוצל"פ
        /// </summary>
        [Display(Name = "b11", ShortName = "קיים קשור לתיק הוצל\"פ")]
        public bool IsExistLinkCaseHozlap { get; set; }
        /// <summary>
        /// האם קיים קשור לתיק הוצל"פ
        /// </summary>
        [Display(Name = "b12", ShortName = "לא קיים קשור לתיק הוצל\"פ")]
        public bool IsNotExistLinkCaseHozlap { get; set; }
        /// <summary>
        /// סוד קשר - חייב-ערב
        /// </summary>
        [Display(Name = "b13", ShortName = "סוד קשר - חייב-ערב")]
        public bool IsLinklArav { get; set; }
        /// <summary>
        /// סוד קשר -חייב צד ג
        /// </summary>
        [Display(Name = "b14", ShortName = "סוד קשר -חייב צד ג")]
        public bool IsLinkThirdParty { get; set; }
        /// <summary>
        /// סוד קשר -אותו פס"ד
        /// </summary>
        [Display(Name = "b15", ShortName = "סוד קשר -אותו פס\"ד")]
        public bool IsLinkVerdict { get; set; }
        /// <summary>
        /// סוד קשר -אחר
        /// </summary>
        [Display(Name = "b16", ShortName = "סוד קשר -אחר")]
        public bool IsLinkOther { get; set; }
        /// <summary>
        /// סוג קשר
        /// </summary>
        [Display(Name = "L20", ShortName = "סוג קשר")]
        public string TypeOfConnection { get; set; }
        /// <summary>
        /// אחוז קישור
        /// </summary>
        [Display(Name = "L22", ShortName = "אחוז קישור")]
        public string PercentageLink { get; set; }
        /// <summary>
        /// סוג קשר -פירוט אחר
        /// </summary>
        [Display(Name = "L31", ShortName = "פירוט -אחר")]
        public string OtherDescriptions { get; set; }
        /// <summary>
        /// אין מסירת אישור
        /// </summary>
        [Display(Name = "b10", ShortName = "אין מסירת אישור")]
        public bool IsNoPersonalDelivery { get; set; }
    }
}
