using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Model.Common;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Represents a warning for uploading single data.
    /// ישות  אזהרה
    /// </summary>
    public class Warning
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
        [Display(Name = " סוג זיהוי ", GroupName = "rt_AuthenticationType", Description = "Value", AutoGenerateField = true)]
        public int AuthenticationTypeID;

        /// <summary>
        /// Represents Legal Entity Number.
        /// מספר זיהוי
        /// </summary>
        [Display(Name = "מספר זיהוי", AutoGenerateField = true)]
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
        [Display(Name = "אופן משלוח", GroupName = "rt_DeliveryType", Description = "Value")]
        public int DeliveryMode;

        /// <summary>
        /// Represents Legal Entity Address Desc.
        /// תיאור כתובת
        /// </summary>
        [Display(Name = "תיאור כתובת")]
        public string LegalEntityAddressDesc;

        /// <summary>
        /// Represents Delivery Street Name.
        /// שם רחוב
        /// </summary>
        [Display(Name = "רחוב")]
        public string DeliveryStreetName;

        /// <summary>
        /// Represents Delivery Zip Code.
        /// מיקוד
        /// </summary>
        [Display(Name = "מיקוד")]
        public string DeliveryZipCode;

        /// <summary>
        /// Represents Delivery City Name.
        /// שם ישוב
        /// </summary>
        [Display(Name = "ישוב")]
        public string DeliveryCityName;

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
        [Display(Name = "מצב מסירה", GroupName = "rt_TransmissionResult.TransmissionResultID", Description = "TransmissionResultName")]
        public int TransmissionResultID;

        /// <summary>
        /// Represents Transmission Status ID.
        /// מסירה בוצעה/לא בוצעה
        /// </summary>
        [Display(Name = "תוצאות מסירה", GroupName = "rt_TransmissionStatus", Description = "Value")]
        public int TransmissionStatusID;

        /// <summary>
        /// Represents Delivery Change Status ID.
        /// פירוט שינוי מסירה
        /// </summary>
        [Display(Name = "סיבת עדכון מסירה", GroupName = "rt_DeliveryChangeStatus", Description = "Value")]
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
        [Display(Name = "מספר קרן חוב בתיק", AutoGenerateField = true)]
        public int DebtFundID;

        /// <summary>
        /// Represents Resistance Date.
        /// תאריך התנגדות
        /// </summary>
        [Display(Name = "תאריך תום ימי התנגדות ")]
        public DateTime ResistanceDate;

        /// <summary>
        /// Represents Is Hand Delivery
        /// מסירה ידנית
        /// </summary>
        [Display(Name = "מסירה אישית")]
        public string IsHandDelivery;

        /// <summary>
        /// Represents Document File Name.
        /// שם מסמך הצרופה
        /// </summary>
        [Display(Name = "שם מסמך הצרופה")]
        public string DocumentFileName;

        /// <summary>
        /// Represents Documents List.
        /// מסמכים
        /// </summary>
        [Display(Name = "מסמך הצרופה", AutoGenerateField = true)]
        public string Document;

        /// <summary>
        /// Represents Assistant Authentication Type ID.
        /// סוג זיהוי מסייע
        /// </summary>
        [Display(Name = "סוג זיהוי מסייע", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AssistantAuthenticationTypeID;

        /// <summary>
        /// Represents Legal Entity Number.
        /// מספר זיהוי מסייע
        /// </summary>
        [Display(Name = "מספר זיהוי מסייע")]
        public string AssistantLegalEntityNumber;

        /// <summary>
        /// Represents Role ID.
        /// קוד תפקיד מסייע
        /// </summary>
        [Display(Name = "קוד תפקיד מסייע", GroupName = "rt_AssistantRole", Description = "Value")]
        public int AssistantRoleID;
    }
}
