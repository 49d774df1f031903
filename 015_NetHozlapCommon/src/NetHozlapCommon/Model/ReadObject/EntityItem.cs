using static NetHozlapCommon.Model.Events.Entity.PaymentsFromMasav;

namespace NetHozlapCommon.Model.ReadObject
{/// <summary>
 /// מודל לצורך קריאה - כולל פריט לזיהוי מהמרכז
 /// </summary>
    public class EntityItem
    {
        /// <summary>
        /// במקרה של get 
        /// זהו הקוד המבדיל שהדותבייס יחזיר
        /// הקריאה מהמרכז
        /// </summary>
        public int dbID { get; set; }
        /// <summary>
        /// זהו קוד מבדיל שאנו יורדים ובמדות בו - זהו ו
        /// על מנת שניתן יהיה לכתוב עדכון 
        /// במקרה של set 
        /// מוכנס השדה שאותו שלחה המרכז בשכבות שלה כאשר נוצר האירוע מתוך הדאטה פקג'ים
        /// ובדרך כלל נקראים (דאטה בייס) קוד מבדיל 
        /// </summary>
        public int EntityDbID { get; set; }
        /// <summary>
        /// זה המודל הישן של המסב
        /// </summary>
        public NetHozlapCommon.Model.Events.Entity.PaymentsFromMasav.MasavPaymentInfo MasavPayment { get; set; }

    }
}
