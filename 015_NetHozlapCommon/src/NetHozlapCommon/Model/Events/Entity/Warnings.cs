using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Model.Common;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Represents a warning for receiving data.
    /// ישות  אזהרה
    /// </summary>
    public class Warnings
    {

        /// <summary>
        /// Represents Ordinal Number.
        /// מספר חייב בתיק
        /// </summary>
        [Display(Name = "מספר חייב בתיק ")]
        public int OrdinalNumber;

        /// <summary>
        /// Represents Authentication Type ID.
        ///  סוג זיהוי
        /// </summary>
        [Display(Name = " סוג זיהוי ", GroupName = "rt_AuthenticationType", Description = "Value", AutoGenerateFilter = true)]
        public int AuthenticationTypeID;

        /// <summary>
        /// Represents Legal Entity Number.
        /// מספר זיהוי
        /// </summary>
        [Display(Name = "מספר זיהוי", AutoGenerateFilter = true)]
        public string LegalEntityNumber;

        /// <summary>
        /// Represents Creation Date.
        /// תאריך יצירה
        /// </summary>
        [Display(Name = "תאריך יצירה")]
        public DateTime CreationDate;

        /// <summary>
        /// Represents Delivery Method ID.
        /// סוג אופן משלוח
        /// </summary>
        [Display(Name = "אופן משלוח")]
        public int DeliveryMode;

        /// <summary>
        /// Represents Delivery Address.
        /// כתובת למשלוח
        /// </summary>
        [Display(Name = "כתובת למשלוח")]
        public string DeliveryAddress;

        /// <summary>
        /// Represents Delivery Date.
        /// תאריך מסירה
        /// </summary>
        [Display(Name = "תאריך מסירה")]
        public DateTime DeliveryDate;

        /// <summary>
        /// Represents Transmission Result ID.
        /// מצב מסירה
        /// </summary>
        [Display(Name = "מצב מסירה")]
        public int TransmissionResultID;

        /// <summary>
        /// Represents Transmission Status ID.
        /// מסירה בוצעה/לא בוצעה
        /// </summary>
        [Display(Name = "תוצאות מסירה")]
        public int TransmissionStatusID;

        /// <summary>
        /// Represents Delivery Change Status ID.
        /// פירוט שינוי מסירה
        /// </summary>
        [Display(Name = "סיבת עדכון מסירה")]
        public int DeliveryChangeStatusID;

        /// <summary>
        /// Represents the debt sum that was captured on the case when the warning created.
        /// סכום חוב בעת האזהרה
        /// </summary>
        [Display(Name = "סכום החוב בעת האזהרה", AutoGenerateFilter = true)]
        public float WarningDebitSum;

        /// <summary>
        /// Represents Transmission Confirmation ID.
        /// מספר שעון מסירה
        /// </summary>
        [Display(Name = "אישור מסירה")]
        public string TransmissionConfirmationID;

        /// <summary>
        /// Represents Debt Fund ID.
        /// מזהה קרן חוב בתיק
        /// </summary>
        [Display(Name = "מספר קרן חוב בתיק", AutoGenerateFilter = true)]
        public int DebtFundID;
    }
}
