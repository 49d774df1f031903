using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5029 : כתב תביעה לתביעה מצומצמת ישנה
    /// </summary>
    public class CaseProsecutionLimitedSumOld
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
        /// בית משפט
        /// </summary>
        [Display(Name = "בית משפט", GroupName = "rt_OldCourt", Description = "Value")]
        public int OldCourtCaseCourtId;

        /// <summary>
        /// סוג
        /// </summary>
        [Display(Name = "סוג", GroupName = "rt_CaseCourtOldType", Description = "Value")]
        public int OldCourtCaseTypeId;

        /// <summary>
        /// שנה
        /// </summary>
        [Display(Name = "שנה", GroupName = "", Description = "")]
        public int OldCourtCaseYear;

        /// <summary>
        /// מספר
        /// </summary>
        [Display(Name = "מספר", GroupName = "", Description = "")]
        public string OldCourtCaseNumber;

        /// <summary>
        /// שם התיק
        /// </summary>
        [Display(Name = "שם התיק", GroupName = "", Description = "")]
        public string CaseName;

 
        /// <summary>
        /// Always true. The old-court fields are never compared or checked before reporting that an
        /// update is needed.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string for any sql, including null, because the argument is not
        /// touched.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
