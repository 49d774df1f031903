/*
 * Holds one party record in a case: identity, status, two addresses and the list of parties linked
 * to it. The two addresses are street and mailbox, each with a local and a foreign form. Coded
 * fields carry a GroupName and Description in their Display attribute; the rest are free values.
 * The class only stores data: the two methods return fixed answers, and no field is checked
 * against another.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class AddedOrReplacedAssistantData
    {
        [Display(Name = "מספר חייב בתיק ")]
        public int OrdinalNumber;

        [Display(Name = "סוג זיהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        [Display(Name = "מספר זיהוי")]
        public string LegalEntityNumber;

        [Display(Name = "שם פרטי")]
        public string FirstName;

        [Display(Name = "שם משפחה")]
        public string LastName;

        [Display(Name = " סטטוס גורם", GroupName = "rt_ActivityStatus", Description = "Value")]
        public int ActivityStatusId;

        [Display(Name = "מספר רישיון עו''ד מייצג ")]
        public string LawyerLegalEntityNumber;

        [Display(Name = "מועד מסירת אזהרה ")]
        public System.DateTime WarningDate;

        [Display(Name = " תוצאת המצאה ", GroupName = "rt_TransmissionStatus", Description = "Value")]
        public int TransmissionStatusId;

        /// <summary>
        /// Kept as a string rather than a bool, so its content is whatever text the source sends,
        /// unlike IsTerritories below.
        /// </summary>
        [Display(Name = "  בוצעה חקירת יכולת לחייב אינדיקציה האם ")]
        public string IsDebtorAbilityInvestigationExecuted;

        /// <summary>
        /// A whole-number percentage; an int cannot store fractions.
        /// </summary>
        [Display(Name = "אחוז השתתפות ")]
        public int ParticipationPercent;

        [Display(Name = "מס' תיק איחוד, יופיע כאשר התיק הנוכחי הוא תיק ,בן")]
        public string CaseDisplayIdentifier;

        [Display(Name = "  מאפיין צד", GroupName = "rt_PartyProperty", Description = "Value")]
        public int PartyPropertyID;

        [Display(Name = "מקור הכתובת ", GroupName = "rt_LegalEntityAddressSource", Description = "Value")]
        public int LegalEntityAddressSourceId;

        [Display(Name = "לידי ")]
        public string Recipient;

        [Display(Name = "רחוב ובית ")]
        public string StreetName;

        [Display(Name = "ישוב ", GroupName = "rt_City", Description = "Value")]
        public int CityId;

        [Display(Name = "ישוב חוייל ")]
        public string ForeignCity;

        /// <summary>
        /// ZipCode and MailBoxZipCode are ints, so a code written with a leading zero loses it and
        /// an absent code reads as 0.
        /// </summary>
        [Display(Name = "מיקוד ")]
        public int ZipCode;

        [Display(Name = "ארץ ")]
        public string CountryName;

        [Display(Name = " ת.דואר")]
        public string MailBox;

        [Display(Name = "ישוב  ת.ד. ")]
        public int MailBoxCityId;

        [Display(Name = " ישוב ת.ד. חוייל")]
        public string ForeignMailBox;

        [Display(Name = "מיקוד ת.ד. ")]
        public int MailBoxZipCode;

        [Display(Name = "טלפון חוייל ")]
        public string ForeignPhoneNumber;

        [Display(Name = "מין")]
        public int SexID;

        [Display(Name = "תאריך לידה ")]
        public System.DateTime BirthDate;

        [Display(Name = "האם כתובת שטחים? ")]
        public bool IsTerritories;

        [Display(Name = "קוד תפקיד מסייע", GroupName = "rt_AssistantRole", Description = "Value")]
        public int AssistantRoleID;

        /// <summary>
        /// Starts as an empty list of PartyByAssistant entries, each an identification type and
        /// number. An assistant linked to no party keeps zero entries rather than null.
        /// </summary>
        [Display(Name = "קשר מסייע")]
        public List<PartyByAssistant> PartiesByAssistantList = new List<PartyByAssistant>();

        /// <summary>
        /// Per its label, 2 marks a union case and 0 no union case; other values are not
        /// interpreted here.
        /// </summary>
        [Display(Name = "2 - איחוד  0 - אין תיק איחוד ")]
        public int CaseLinkTypeID;

        /// <summary>
        /// A float, unlike the double amounts in the account-activity classes, so it keeps about
        /// seven significant digits; 12345.67 is near that limit.
        /// </summary>
        [Display(Name = "סכום צו חיוב בתשלומים ")]
        public float  DebitOrderSum;

        public class PartyByAssistant
        {
            [Display(Name = "קשר מסייע סוג זהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
            public int PartyAuthenticationTypeID;

            [Display(Name = "קשר מסייע מספר זיהוי")]
            public string PartyLegalEntityNumber;
        };

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
