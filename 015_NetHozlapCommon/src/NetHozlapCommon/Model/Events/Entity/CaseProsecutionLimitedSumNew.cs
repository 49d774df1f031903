using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5030 : כתב תביעה לתביעה מצומצמת חדשה
    /// </summary>
    public class CaseProsecutionLimitedSumNew
    {

        /// <summary>
        /// נושא התביעה
        /// </summary>
        [Display(Name = "נושא התביעה")]
        public string ProsecutionIssue;

        /// <summary>
        /// מועד משלוח ההתראה
        /// </summary>
        [Display(Name = "מועד משלוח ההתראה")]
        public DateTime WarningDeliveryDate;

        /// <summary>
        /// מהות כתב התביעה
        /// </summary>
        [Display(Name = "מהות כתב התביעה")]
        public string ProsecutionStatementDesc;

        /// <summary>
        /// בית משפט הדן בהתנגדות
        /// </summary>
        [Display(Name = "בית משפט הדן בהתנגדות", GroupName = "rt_Court", Description = "Value")]
        public int ObjectionCourtId;

        /// <summary>
        /// סוג
        /// </summary>
        [Display(Name = "סוג", GroupName = "rt_CaseCourtNewType", Description = "Value")]
        public int NewCourtCaseTypeId;

        /// <summary>
        /// מספר
        /// </summary>
        [Display(Name = "מספר")]
        public string NewCourtCaseNumber;

        /// <summary>
        /// חודש
        /// </summary>
        [Display(Name = "חודש")]
        public int NewCourtCaseMonth;

        /// <summary>
        /// שנה
        /// </summary>
        [Display(Name = "שנה")]
        public int NewCourtCaseYear;


        /// <summary>
        /// Returns true for every instance, so callers can't use it to skip unchanged records of
        /// this type.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Never reads sql and always returns an empty string, so the preview for this claim
        /// statement is blank.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
