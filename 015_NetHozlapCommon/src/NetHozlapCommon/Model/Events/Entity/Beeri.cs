/*
 * Beeri holds the flat data of one Beeri form as public fields. Each field carries a Display
 * attribute with a Hebrew label. Some attributes also carry a GroupName and a Description pair.
 * Every value except Unit is a string, and that includes the amounts and dates, so this class
 * parses and checks nothing. The two methods take no part in the data: MustUpdate answers yes for
 * any instance, and GetPreviewString gives back empty text. Because these are fields rather than
 * properties, reflection that enumerates them must use field lookup, not property lookup.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class Beeri
    {
        /// <summary>
        /// Unlike the int ExecutionProceedingTypeId fields in the proceeding classes of this
        /// namespace, this one is a string, so any id must be converted before it is compared with
        /// them.
        /// </summary>
        [Display(Name = "סוג הליך ביצוע", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public string ExecutionProceedingType;
        /// <summary>
        /// Unit is the numeric office id, paired through GroupName with dt_OrganizationUnit.
        /// UnitName, UnitAddress, UnitCity and UnitZipCode below are separate free-text copies, and
        /// no code here keeps them consistent with Unit.
        /// </summary>
        [Display(Name = "לשכה", GroupName = "dt_OrganizationUnit", Description = "Value")]
        public int Unit;
        [Display(Name = "תיק מספר")]
        public string CaseNumber;
        [Display(Name = "מספר הליך")]
        public string ProceedingNumber;
        [Display(Name = "כתובת לביצוע")]
        public string ExecutionAddress;
        [Display(Name = "עיר לביצוע")]
        public string ExecutionCity;
        [Display(Name = "מיקוד לביצוע")]
        public string ExecutionZipCode;
        [Display(Name = "שם לביצוע")]
        public string ExecutionName;
        [Display(Name = "שם הלשכה")]
        public string UnitName;
        [Display(Name = "כתובת הלשכה")]
        public string UnitAddress;
        [Display(Name = "עיר לשכה")]
        public string UnitCity;
        [Display(Name = "מיקוד הלשכה")]
        public string UnitZipCode;
        [Display(Name = "תאור הליך")]
        public string ProceedingDescription;
        [Display(Name = "פרטי הליך")]
        public string ProceedingDetails;
        /// <summary>
        /// The debtor is split into first name, last name and an identification string, all
        /// unvalidated. The creditor fields further down follow the same shape, but have no
        /// identification field.
        /// </summary>
        [Display(Name = "שם חייב")]
        public string DebtorFirstName;
        [Display(Name = "שם משפחה של חייב")]
        public string DebtorLastName;
        [Display(Name = "זיהוי חייב")]
        public string DebtorAuthentication;
        [Display(Name = "כתובת של חייב")]
        public string DebtorAddress;
        [Display(Name = "עיר של חייב")]
        public string DebtorCity;
        [Display(Name = "מיקוד של חייב")]
        public string DebtorZipCode;
        [Display(Name = "שם עורך דין")]
        public string LawyerName;
        [Display(Name = "כתובת של עורך דין")]
        public string LawyerAddress;
        [Display(Name = "עיר של עורך דין")]
        public string LawyerCity;
        [Display(Name = "מיקוד של עורך דין")]
        public string LawyerZipCode;
        [Display(Name = "מספר ת.ד עורך דין")]
        public string LawyerPOBox;        
        [Display(Name = "שם הזוכה")]
        public string CreditorFirstName;
        [Display(Name = "שם משפחה של זוכה")]
        public string CreditorLastName;
        [Display(Name = "כתובת של זוכה")]
        public string CreditorAddress;
        [Display(Name = "עיר של זוכה")]
        public string CreditorCity;
        [Display(Name = "מיקוד של זוכה")]
        public string CreditorZipCode;
        [Display(Name = "סוג התיק")]
        public string CaseType;
        [Display(Name = "מספר שובר")]
        public string VoucherNumber;
        /// <summary>
        /// Two separate account slots exist for the office. Nothing here requires the second one to
        /// be filled or to differ from the first.
        /// </summary>
        [Display(Name = "חשבון הלשכה בבנק הדואר-1")]
        public string UnitAcountInPostalBank1;
        [Display(Name = "חשבון הלשכה בבנק הדואר-2")]
        public string UnitAcountInPostalBank2;
        [Display(Name = "כתובת למשלח יד")]
        public string HandDelivery;
        /// <summary>
        /// All money values from here to Amount are strings, so arithmetic needs parsing first.
        /// Their format and currency are whatever the writer supplied.
        /// </summary>
        [Display(Name = "סכום חוב לפני האגרה")]
        public string DebtAmountBeforeFee;
        [Display(Name = "שכר טרחה")]
        public string LawyerFeeAmount;
        [Display(Name = "סכום אגרה")]
        public string FeeAmount;
        [Display(Name = "סכום הצו")]
        public string OrderAmount;
        [Display(Name = "סכום חוב")]
        public string DebtAmount;
        [Display(Name = "סכום")]
        public string Amount;
        [Display(Name = "תחנת משטרה")]
        public string PoliceStation;
        [Display(Name = "אסמכתא")]
        public string Reference;
        [Display(Name = "כתובת להחזרת ספח של אישור מסירה")]
        public string AddressForTransmissionConfirmationReturn;
        /// <summary>
        /// Text1 through Text20 are twenty generic string slots. The code gives none of them a
        /// specific meaning or label text.
        /// </summary>
        [Display(Name = "")]
        public string Text1;
        [Display(Name = "")]
        public string Text2;
        [Display(Name = "")]
        public string Text3;
        [Display(Name = "")]
        public string Text4;
        [Display(Name = "")]
        public string Text5;
        [Display(Name = "")]
        public string Text6;
        [Display(Name = "")]
        public string Text7;
        [Display(Name = "")]
        public string Text8;
        [Display(Name = "")]
        public string Text9;
        [Display(Name = "")]
        public string Text10;
        [Display(Name = "")]
        public string Text11;
        [Display(Name = "")]
        public string Text12;
        [Display(Name = "")]
        public string Text13;
        [Display(Name = "")]
        public string Text14;
        [Display(Name = "")]
        public string Text15;
        [Display(Name = "")]
        public string Text16;
        [Display(Name = "")]
        public string Text17;
        [Display(Name = "")]
        public string Text18;
        [Display(Name = "")]
        public string Text19;
        [Display(Name = "")]
        public string Text20;
        [Display(Name = "מספר סידורי של חייב בתיק")]
        public string DebtorOrdinalNumberInCase;
        [Display(Name = "מספר דואר רשום מקביל למספר ברקוד בבמה")]
        public string RegisteredMailNumber;
        [Display(Name = "תאריך בקשה")]
        public string RequestDate;
        /// <summary>
        /// This shares its label text with DebtAmountLastUpdateDate2, so anything that shows labels
        /// alone cannot tell the two apart.
        /// </summary>
        [Display(Name = "תאריך העדכון האחרון של סכום החוב")]
        public string DebtAmountLastUpdateDate1;
        [Display(Name = "שם מסמך הצרופה")]
        public string DocumentFileName;
        /// <summary>
        /// This is the only field in the class that sets AutoGenerateField = true explicitly. It
        /// holds the attachment content as a string, next to its file name in DocumentFileName.
        /// </summary>
        [Display(Name = " מסמך הצרופה", AutoGenerateField = true)]
        public string Document;
        [Display(Name = "תאריך העדכון האחרון של סכום החוב")]
        public string DebtAmountLastUpdateDate2;
        [Display(Name = "מס' רשיון עורך דין")]
        public string LawyerLicenseNum;
        [Display(Name = "מספר טופס בארי")]
        public string BeeriFormNumber;        

        /// <summary>
        /// Returns true for every instance without looking at any field.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores the sql argument and returns an empty string on every call, including when sql
        /// is null.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
