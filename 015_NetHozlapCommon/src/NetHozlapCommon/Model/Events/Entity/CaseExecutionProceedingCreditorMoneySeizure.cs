/*
 * Records a seizure of money owed to a creditor. It holds a proceeding type id, a flag covering
 * all of the debtor's cases, old and new case numbers as strings, and a float sum. A float carries
 * about seven significant digits, so large sums lose precision. The methods return fixed values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseExecutionProceedingCreditorMoneySeizure
    {
        [Display(Name = "סוג הליך ביצוע", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int ExecutionProceedingTypeID;
        /// <summary>
        /// When true, the case-number fields are not cleared or checked by this class.
        /// </summary>
        [Display(Name = "אינדיקציה כלל תיקי החייב")]
        public Boolean IsAllDebtorCases;
        [Display(Name = "מספר תיק ישן")]
        public string OldCaseNumber;
        [Display(Name = "מספר תיק חדש")]
        public string CaseNumber;
        [Display(Name = "סכום לעיקול")]
        public float SeizureSum;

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
