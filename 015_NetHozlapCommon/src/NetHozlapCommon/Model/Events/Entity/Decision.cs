using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5062 : החלטה
    /// </summary>
    public class Decision
    {

        /// <summary>
        /// מספר הליך
        /// </summary>
        [Display(Name = "מספר הליך")]
        public string ProcessId;

        /// <summary>
        /// מספר הליך
        /// </summary>
        [Display(Name = "מספר הליך")]
        public string ProcessID;

        /// <summary>
        /// שם החלטה
        /// </summary>
        [Display(Name = "שם החלטה")]
        public string DecisionName;

        /// <summary>
        /// תאריך  
        /// </summary>
        [Display(Name = "תאריך  ")]
        public DateTime DecisionStatusChangeDate;

        /// <summary>
        /// גורם מחליט
        /// </summary>
        [Display(Name = "גורם מחליט")]
        public string DecisionSignatureUserName;

        /// <summary>
        /// גורם בתיק
        /// </summary>
        [Display(Name = " גורם בתיק", GroupName = "rt_PartyAlias", Description = "Value")]
        public int PartyAliasId;

        /// <summary>
        /// מספר גורם
        /// </summary>
        [Display(Name = "מספר גורם")]
        public int OrdinalNumber;

        /// <summary>
        /// שם המסמך
        /// </summary>
        [Display(Name = "שם המסמך")]
        public string DocumentFileName;

        /// <summary>
        /// מסמך
        /// </summary>
        [Display(Name = "מסמך", AutoGenerateFilter = true)]
        public string Document;

        /// <summary>
        /// החלטה מהסבה
        /// </summary>
        [Display(Name = " החלטה מהסבה")]
        public string DecisionConvertText;


        /// <summary>
        /// Always returns true. ProcessId and ProcessID are separate fields with the same label,
        /// and neither is read here.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Never reads sql and always returns an empty string, so a decision produces no preview
        /// text.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
