using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות צד חייב 
    /// </summary>
    public class CasePartyDebtor
    {

        /// <summary>
        /// מספר חייב בתיק
        /// </summary>
        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

        /// <summary>
        /// סוג זיהוי
        /// </summary>
        [Display(Name = "סוג זיהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        /// <summary>
        /// מספר זיהוי
        /// </summary>
        [Display(Name = "מספר זיהוי")]
        public string LegalEntityNumber;

        /// <summary>
        /// שם משפחה
        /// </summary>
        [Display(Name = "שם משפחה")]
        public string LastName;

        /// <summary>
        /// שם פרטי
        /// </summary>
        [Display(Name = "שם פרטי")]
        public string FirstName;

        /// <summary>
        /// מין
        /// </summary>
        [Display(Name = "מין")]
        public int SexID;

        /// <summary>
        /// תאריך לידה
        /// </summary>
        [Display(Name = "תאריך לידה")]
        public DateTime BirthDate;

        /// <summary>
        /// מספר רישיון עו"ד מייצג
        /// </summary>
        [Display(Name = "מספר רישיון עו\"ד מייצג")]
        public String LawyerLegalEntityNumber;

        /// <summary>
        /// מועד מסירת אזהרה
        /// </summary>
        [Display(Name = "מועד מסירת אזהרה")]
        public DateTime WarningDate;

        /// <summary>
        /// תוצאת המצאה
        /// </summary>
        [Display(Name = "תוצאת המצאה", GroupName = "rt_TransmissionStatus", Description = "Value")]
        public int TransmissionStatusId;
        
        /// <summary>
        /// אינדיקציה האם בוצעה חקירת יכולת לחייב
        /// </summary>
        [Display(Name = "אינדיקציה האם בוצעה חקירת יכולת לחייב")]
        public string IsDebtorAbilityInvestigationExecuted;

        /// <summary>
        /// אחוז השתתפות
        /// </summary>
        [Display(Name = "אחוז השתתפות")]
        public int ParticipationPercent;
       
        /// <summary>
        /// מאפיין צד
        /// </summary>
        [Display(Name = " מאפיין צד", GroupName = "rt_PartyProperty", Description = "Value")]
        public string PartyPropertyId;

        /// <summary>
        /// מקור הכתובת
        /// </summary>
        [Display(Name = "מקור הכתובת", GroupName = "rt_LegalEntityAddressSource", Description = "Value")]
        public int LegalEntityAddressSourceId;

        /// <summary>
        /// לידי
        /// </summary>
        [Display(Name = "לידי")]
        public String Recipient;

        /// <summary>
        /// רחוב ובית
        /// </summary>
        [Display(Name = "רחוב ובית")]
        public String StreetName;

        /// <summary>
        /// ישוב
        /// </summary>
        [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
        public int CityId;

        /// <summary>
        /// ישוב חוץ לארץ
        /// </summary>
        [Display(Name = "ישוב חוץ לארץ")]
        public String ForeignCity;

        /// <summary>
        /// מיקוד
        /// </summary>
        [Display(Name = "מיקוד")]
        public int ZipCode;

        /// <summary>
        /// ארץ
        /// </summary>
        [Display(Name = "ארץ")]
        public String CountryName;

        /// <summary>
        /// ת.דואר
        /// </summary>
        [Display(Name = "ת.דואר")]
        public String MailBox;

        /// <summary>
        /// ישוב תא דואר
        /// </summary>
        [Display(Name = "ישוב תא דואר")]
        public int MailBoxCityId;

        /// <summary>
        /// ישוב ת.ד. חוץ לארץ
        /// </summary>
        [Display(Name = "ישוב ת.ד. חוץ לארץ")]
        public String ForeignMailBox;

        /// <summary>
        /// מיקוד תא דואר
        /// </summary>
        [Display(Name = "מיקוד תא דואר")]
        public int MailBoxZipCode;


        /// <summary>
        /// האם הכתובת בשטחים
        /// </summary>
        [Display(Name = "האם הכתובת בשטחים")]
        public string IsTerritories;


        /// <summary>
        /// טלפון חוץ לארץ
        /// </summary>
        [Display(Name = "טלפון חוץ לארץ")]
        public String ForeignPhoneNumber;


        /// <summary>
        /// סטטוס גורם
        /// </summary>
        [Display(Name = "סטטוס גורם", GroupName = "rt_ActivityStatus", Description = "Value")]
        public int ActivityStatusId;

        /// <summary>
        /// חייב על פי חוק הוצל"פ
        /// </summary>
        [Display(Name = "   חייב על פי חוק הוצל\"פ  ")]
        public String IsLimitedDebtor;

        /// <summary>
        /// עיכוב הליכים לחייב
        /// </summary>
        [Display(Name = "עיכוב הליכים לחייב ")]
        public String IsExecutionProceedingDelay;
        
        /// <summary>
        /// תיק איחוד
        /// </summary>
        [Display(Name = "תיק איחוד")]
        public int CaseLinkTypeId;

        /// <summary>
        /// מספר תיק איחוד,מיועד לתיק בן
        /// </summary>
        [Display(Name = " מספר תיק איחוד,מיועד לתיק בן")]
        public String CaseDisplayIdentifier;

        /// <summary>
        /// סכום צו חיוב בתשלומים
        /// </summary>
        [Display(Name = "סכום צו חיוב בתשלומים")]
        public float DebitOrderSum;

        /// <summary>
        /// מייל
        /// </summary>
        [Display(Name = "מייל")]
        public string EmailAddress;

        /// <summary>
        /// תאריך יצירת צו החיוב בתשלומים
        /// </summary>
        [Display(Name = "תאריך יצירת צו החיוב בתשלומים")]
        public string CreateDebitOrderDate;

        /// <summary>
        /// מזהה תצוגת פשיטת רגל
        /// </summary>
        [Display(Name = "מזהה תצוגת פשיטת רגל")]
        public string BankruptcyCaseDisplayIdentifier;


        /// <summary>
        /// Always returns true, whatever the field values, so every debtor record is reported as
        /// needing an update. Callers that branch on this never take the no-update path for this
        /// type.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }


        /// <summary>
        /// The sql argument is never read, and the result is always an empty string. A preview
        /// built from it shows nothing for a debtor.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
