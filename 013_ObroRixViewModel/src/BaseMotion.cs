using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// A motion form split into three sections. The constructor creates all three, so callers can
    /// set fields without null checks.
    /// </summary>
    public class BaseMotion
    {
        public BaseMotionHeader Header { get; set; }
        public BaseMotionAsker Asker { get; set; }
        public BaseMotionPredicate Predicate { get; set; }

        public BaseMotion()
        {
            // The three sections are created here, so Header, Asker and Predicate are never null
            // after construction.
            Header = new BaseMotionHeader();
            Asker = new BaseMotionAsker();
            Predicate = new BaseMotionPredicate();
        }
    }

    /// <summary>
    /// Motion header fields. Each Display Name is the PDF form-field key the value fills, and
    /// ShortName is its Hebrew label. The key comes from the attribute, not from the property name
    /// or order.
    /// </summary>
    public class BaseMotionHeader
    {
        /// <summary>
        /// Only the strings start empty. DateOfMotion keeps DateTime.MinValue until set, and
        /// IsMultiCaseMotion starts false.
        /// </summary>
        public BaseMotionHeader()
        {
            NoteWithCaseNum = string.Empty;
            UnitName = string.Empty;
            CaseNum = string.Empty;
            CaseNumFromUnitedCase = string.Empty;
            MultiCaseNum = string.Empty;
            NoteWithCaseNum = string.Empty;
        }
        /// <summary>
        /// לשכת ההוצאה לפועל
        /// </summary>
        [Display(Name = "A1", ShortName = "לשכת ההוצאה לפועל")]
        public string UnitName { get; set; }
        /// <summary>
        /// תיק מספר
        /// </summary>
        [Display(Name = "A2", ShortName = "תיק מספר")]
        public string CaseNum { get; set; }
        /// <summary>
        /// מסי תיק פרטני
        /// </summary>
        [Display(Name = "A3", ShortName = "מסי תיק פרטני")]
        public string CaseNumFromUnitedCase { get; set; }
        /// <summary>
        /// תאריך הבקשה
        /// </summary>
        [Display(Name = "A4", ShortName = "תאריך הבקשה")]
        public DateTime DateOfMotion { get; set; }
        /// <summary>
        /// רשימת תיקים
        /// </summary>
        [Display(Name = "R1", ShortName = "רשימת תיקים")]
        public bool IsMultiCaseMotion { get; set; }
        /// <summary>
        /// פירות רשימת תיקים
        /// </summary>
        [Display(Name = "A5", ShortName = "פירות רשימת תיקים")]
        public string MultiCaseNum { get; set; }
        /// <summary>
        /// הופק בתוכנה ליגל
        /// </summary>
        [Display(Name = "A28", ShortName = "הופק בתוכנה ליגל")]
        public string NoteWithCaseNum { get; set; }
    }
    /// <summary>
    /// The party filing the motion. R2 to R6 are separate checkboxes, and nothing in this class
    /// stops more than one being true or all being false.
    /// </summary>
    public class BaseMotionAsker
    {
        /// <summary>
        /// Every string starts empty rather than null. The bool flags, including the email and
        /// text-message consent boxes R14 and R15, start false.
        /// </summary>
        public BaseMotionAsker()
        {
            OtherCategoryName = string.Empty;
            SideNumber = string.Empty;
            NameFirst = string.Empty;
            NameLast = string.Empty;
            IdNum = string.Empty;
            // The address is split across A25 (street), A26 (city) and A27 (zip), so the keys do
            // not follow property order.
            StreetAndHousedNum = string.Empty;
            PhoneNumber = string.Empty;
            City = string.Empty;
            Email = string.Empty;
            LawyerName = string.Empty;
            LicenseNumber = string.Empty;
            ZipCode = string.Empty;
            // SideNumber, SideNumberDebtor and SideNumberCredtor share the same label but fill
            // different keys (A7, A71, A72). Only the Display Name tells them apart.
            SideNumberCredtor = string.Empty;
            SideNumberDebtor = string.Empty;
        }
        /// <summary>
        /// זוכה
        /// </summary>
        [Display(Name = "R2", ShortName = "זוכה")]
        public bool IsCreditor { get; set; }
        /// <summary>
        /// חייב
        /// </summary>
        [Display(Name = "R3", ShortName = "חייב")]
        public bool IsDebtor { get; set; }
        /// <summary>
        /// צד גי
        /// </summary>
        [Display(Name = "R4", ShortName = "צד גי")]
        public bool IsOtherSide { get; set; }
        /// <summary>
        /// כונס נכסים
        /// </summary>
        [Display(Name = "R5", ShortName = "כונס נכסים")]
        public bool IsOfficialReciever { get; set; }
        /// <summary>
        /// אחר
        /// </summary>
        [Display(Name = "R6", ShortName = "אחר")]
        public bool IsOtherCategory { get; set; }
        /// <summary>
        /// פירות אחר
        /// </summary>
        [Display(Name = "A6", ShortName = "פירות אחר")]
        public string OtherCategoryName { get; set; }
        /// <summary>
        /// מספר מעמד
        /// </summary>
        [Display(Name = "A7", ShortName = "מספר מעמד")]
        public string SideNumber { get; set; }
        /// <summary>
        /// שם
        /// </summary>
        [Display(Name = "A8", ShortName = "שם")]
        public string NameFirst { get; set; }
        /// <summary>
        /// שם משפחה
        /// </summary>
        [Display(Name = "A9", ShortName = "שם משפחה")]
        public string NameLast { get; set; }
        /// <summary>
        /// מס' מזהה
        /// </summary>
        [Display(Name = "A10", ShortName = "מס' מזהה")]
        public string IdNum { get; set; }
        /// <summary>
        /// כתובת
        /// </summary>
        [Display(Name = "A25", ShortName = "כתובת")]
        public string StreetAndHousedNum { get; set; }
        /// <summary>
        /// מס' טלפון
        /// </summary>
        [Display(Name = "A12", ShortName = "מס' טלפון")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// יישוב
        /// </summary>
        [Display(Name = "A26", ShortName = "יישוב")]
        public string City { get; set; }
        /// <summary>
        /// מייל
        /// </summary>
        [Display(Name = "A20", ShortName = "מייל")]
        public string Email { get; set; }
        /// <summary>
        /// פרטי עו"ד
        /// </summary>
        [Display(Name = "A11", ShortName = "פרטי עו\"ד")]
        public string LawyerName { get; set; }
        /// <summary>
        /// מ.ר.
        /// </summary>
        [Display(Name = "A19", ShortName = "מ.ר.")]
        public string LicenseNumber { get; set; }
        /// <summary>
        /// מיקוד
        /// </summary>
        [Display(Name = "A27", ShortName = "מיקוד")]
        public string ZipCode { get; set; }
        /// <summary>
        /// מעוניין לקבל מייל
        /// </summary>
        [Display(Name = "R14", ShortName = "מעוניין לקבל מייל")]
        public bool IsInterestedInReceivingEmail { get; set; }
        /// <summary>
        /// מעוניין לקבל מסרונים לנייד
        /// </summary>
        [Display(Name = "R15", ShortName = "מעוניין לקבל מסרונים לנייד")]
        public bool IsInterestedInReceivingMobileTextMessages { get; set; }
        /// <summary>
        /// מספר מעמד חייב
        /// </summary>
        [Display(Name = "A71", ShortName = "מספר מעמד")]
        public string SideNumberDebtor { get; set; }
        /// <summary>
        /// מספר מעמד זוכה
        /// </summary>
        [Display(Name = "A72", ShortName = "מספר מעמד")]
        public string SideNumberCredtor { get; set; }
    }
    /// <summary>
    /// The other party to the motion. Its keys (R7 to R11, A13 to A24, A29 to A32) never overlap
    /// with the asker's, so both sections can fill one form.
    /// </summary>
    public class BaseMotionPredicate
    {
        /// <summary>
        /// Every string starts empty rather than null. The five role flags start false and, as with
        /// the asker, are not kept exclusive.
        /// </summary>
        public BaseMotionPredicate()
        {
            OtherCategoryName = string.Empty;
            SideNumber = string.Empty;
            NameFirst = string.Empty;
            NameLast = string.Empty;
            IdNum = string.Empty;
            StreetAndHousedNum = string.Empty;
            PhoneNumber = string.Empty;
            City = string.Empty;
            Email = string.Empty;
            // The passport country, birth date, Latin-letter name and father's name (A29 to A32)
            // exist only on this side, not on the asker.
            CountryName = string.Empty;
            // The birth date is held as text, so it is written exactly as given, with no parsing
            // or date format applied.
            BirthDay = string.Empty;
            FullNameLatinLetters = string.Empty;
            FathersName = string.Empty;
        }
        /// <summary>
        /// זוכה
        /// </summary>
        [Display(Name = "R7", ShortName = "זוכה")]
        public bool IsCreditor { get; set; }
        /// <summary>
        /// חייב
        /// </summary>
        [Display(Name = "R8", ShortName = "חייב")]
        public bool IsDebtor { get; set; }
        /// <summary>
        /// צד גי
        /// </summary>
        [Display(Name = "R9", ShortName = "צד גי")]
        public bool IsOtherSide { get; set; }
        /// <summary>
        /// אחר
        /// </summary>
        [Display(Name = "R10", ShortName = "אחר")]
        public bool IsOtherCategory { get; set; }
        /// <summary>
        /// פירות אחר
        /// </summary>
        [Display(Name = "A13", ShortName = "פירות אחר")]
        public string OtherCategoryName { get; set; }
        /// <summary>
        /// מס' מעמד
        /// </summary>
        [Display(Name = "A14", ShortName = "מס' מעמד")]
        public string SideNumber { get; set; }
        /// <summary>
        /// שם
        /// </summary>
        [Display(Name = "A15", ShortName = "שם")]
        public string NameFirst { get; set; }
        /// <summary>
        /// שם משפחה
        /// </summary>
        [Display(Name = "A16", ShortName = "שם משפחה")]
        public string NameLast { get; set; }
        /// <summary>
        /// מס' מזהה
        /// </summary>
        [Display(Name = "A17", ShortName = "מס' מזהה")]
        public string IdNum { get; set; }
        /// <summary>
        /// כונס נכסים
        /// </summary>
        [Display(Name = "R11", ShortName = "כונס נכסים")]
        public bool IsOfficialReciever { get; set; }
        /// <summary>
        /// כתובת
        /// </summary>
        [Display(Name = "A21", ShortName = "כתובת")]
        public string StreetAndHousedNum { get; set; }
        /// <summary>
        /// מס' טלפון
        /// </summary>
        [Display(Name = "A23", ShortName = "מס' טלפון")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// יישוב
        /// </summary>
        [Display(Name = "A22", ShortName = "יישוב")]
        public string City { get; set; }
        /// <summary>
        /// מייל
        /// </summary>
        [Display(Name = "A24", ShortName = "מייל")]
        public string Email { get; set; }
        /// <summary>
        /// שם מדינת הוצאת הדרכון
        /// </summary>
        [Display(Name = "A29", ShortName = "(שם מדינה (הוצאת הדרכון")]
        public string CountryName { get; set; }
        /// <summary>
        /// תאריך לידה
        /// </summary>
        [Display(Name = "A30", ShortName = "תאריך לידה")]
        public string BirthDay { get; set; }
        /// <summary>
        /// שם פרטי + שם משפחה באותיות לועזיות
        /// </summary>
        [Display(Name = "A31", ShortName = "שם פרטי + שם משפחה באותיות לועזיות")]
        public string FullNameLatinLetters { get; set; }
        /// <summary>
        /// שם אב
        /// </summary>
        [Display(Name = "A32", ShortName = "שם אב")]
        public string FathersName { get; set; }
    }
}
