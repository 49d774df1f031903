/*
 * Holds one old-court-case record as labelled public fields. Court and type are lookup ids, while
 * year, number and name are plain values.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Empty GroupName and Description mark these fields as plain values with no lookup table.
    /// </summary>
    public class CaseAlimonyOld
    {
        [Display(Name = "מספר תיק ביטוח לאומי")]
        public string AlimonyCaseNumber;
        /// <summary>
        /// The court and type ints are ids, each shown through the Value column of its rt_ table.
        /// </summary>
        [Display(Name = "בית משפט", GroupName = "rt_OldCourt", Description = "Value")]
        public int OldCourtCaseCourtId;
        [Display(Name = "סוג", GroupName = "rt_CaseCourtOldType", Description = "Value")]
        public int OldCourtCaseTypeId;
        [Display(Name = "שנה", GroupName = "", Description = "")]
        public int OldCourtCaseYear;
        /// <summary>
        /// The number is a string while the year above is an int, so leading zeros survive here.
        /// </summary>
        [Display(Name = "מספר", GroupName = "", Description = "")]
        public string OldCourtCaseNumber;
        [Display(Name = "שם התיק", GroupName = "", Description = "")]
        public string CaseName;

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
