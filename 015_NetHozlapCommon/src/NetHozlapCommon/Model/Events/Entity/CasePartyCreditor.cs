/*
 * Describes one creditor party in a case. It holds an ordinal number, an identification type and
 * number, the representing lawyer's license number, a close date, the name, an address and an
 * activity status. The ids are paired with lookup names through GroupName and Description. An
 * unset close date reads as DateTime.MinValue, and an unset ZipCode or CityId reads as 0. Both
 * identifying numbers are strings, so leading zeros are kept. The methods return fixed values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CasePartyCreditor
    {
        /// <summary>
        /// Numbers the creditor within its case. Nothing here checks that it is positive or unique
        /// among a case's creditors.
        /// </summary>
        [Display(Name = "מספר זוכה בתיק- מספר מעמד")]
        public int OrdinalNumber;
        [Display(Name = "סוג זיהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;
        [Display(Name = "מספר זיהוי")]
        public string LegalEntityNumber;
        [Display(Name = "מספר רישיון עורך דין מייצג")]
        public string LawyerLegalEntityNumber;
        [Display(Name = "תאריך סגירת זוכה בתיק")]
        public DateTime CaseLegalEntityClosedDate;
        [Display(Name = "שם פרטי של הזוכה, שם גורם")]
        public string FirstName;
        [Display(Name = "שם משפחה של הזוכה, שם משפחה")]
        public string LastName;
        [Display(Name = "כתובת זוכה: רחוב ומספר בית")]
        public string StreetName;
        [Display(Name = "כתובת זוכה: שם ישוב", GroupName = "rt_City", Description = "Value")]
        public int CityId;
        [Display(Name = "מיקוד")]
        public int ZipCode;
        [Display(Name = "פעיל כן/לא- סטטוס גורם", GroupName = "rt_ActivityStatus", Description = "Value")]
        public int ActivityStatusId;

        /// <summary>
        /// Returns true for any creditor record.
        /// </summary>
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
