/*
 * Case holds one case's core record: office ids, type, status, dates, opening sums and the
 * lawyer's bank details. Each field has a Display attribute with a Hebrew label. Id fields add a
 * GroupName and a Description pair, such as rt_CaseType.CaseTypeID with CaseTypeName. Unset fields
 * keep the language defaults: 0 for the ints, false for IsShortPath, and DateTime.MinValue for the
 * dates. So an open case with no close date reads as DateTime.MinValue, not as null. The two
 * methods return fixed values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class Case
    {
        [Display(Name = "לשכה", GroupName = "dt_OrganizationUnit", Description = "Value")]
        public int UnitId;
        [Display(Name = "לשכת אם", GroupName = "dt_OrganizationUnit", Description = "Value")]
        public int MainUnitId;
        [Display(Name = "סוג תיק", GroupName = "rt_CaseType.CaseTypeID", Description = "CaseTypeName")]
        public int CaseTypeId;
        [Display(Name = "תאריך פתיחת התיק")]
        public DateTime CaseOpenDate;
        [Display(Name = "תאריך סגירת התיק")]
        public DateTime CaseCloseDate;
        [Display(Name = "סטטוס נוכחי", GroupName = "rt_CaseStatus", Description = "Value")]
        public int CaseStatusId;
        [Display(Name = "תאריך סטטוס נוכחי")]
        public DateTime CaseStatusChangeDate;
        /// <summary>
        /// While this is false, ShortPathEndDate is not tied to it by any code here and may still
        /// hold any value.
        /// </summary>
        [Display(Name = "מסלול מקוצר")]
        public Boolean IsShortPath;
        [Display(Name = "תאריך יציאה ממסלול מקוצר")]
        public DateTime ShortPathEndDate;
        /// <summary>
        /// These are double fields, so sums such as 0.1 + 0.2 are not exact. Rounding, if needed,
        /// is up to the consumer.
        /// </summary>
        [Display(Name = "סכום חוב בפתיחה")]
        public double OpeningDebtSum;
        [Display(Name = "תשלום ע\"ח בפתיחה")]
        public double OpeningDebtCoverPayments;
        /// <summary>
        /// This is an int here, while CasePartyCreditor keeps its lawyer number as a string. Moving
        /// values between the two needs conversion.
        /// </summary>
        [Display(Name = "מס' רשיון עו\"ד בא כח הזוכים בתיק")]
        public int LegalEntityNumber;
        [Display(Name = "מספר תיק חיצוני")]
        public string ExternalCaseNumber;
        [Display(Name = "מס' בנק בו מתנהל חשבון העו\"ד עבור התיק", GroupName = "dt_Bank", Description = "Value")]
        public int BankId;
        [Display(Name = "מס' סניף בו מתנהל חשבון העו\"ד עבור התיק")]
        public int BankBranchId;
        [Display(Name = "מס' חשבון העו\"ד עבור התיק")]
        public string AccountNumber;
        [Display(Name = "סיבת סגירה", GroupName = "rt_CaseCloseReason.CaseCloseReasonID", Description = "CaseCloseReasonDesc")]
        public int CaseCloseReasonId;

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
