/*
 * Records a seizure of funds that one case places on another. It holds the seizing case identifier
 * and the sequence numbers on both sides, an activation date, a status code, the seized and
 * implemented sums, and cancel, change and execution dates.
 */
using System.ComponentModel.DataAnnotations;
using System;


namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialFundsSeizure
    {
        [Display(Name = "מספר תיק מעקל")]
        public string OriginalCaseDisplayIdentifier;

        /// <summary>
        /// The initiating sequence number is a string, while the implementing one below is an int.
        /// Comparing them needs a conversion.
        /// </summary>
        [Display(Name = "מספר הליך בתיק המעקל")]
        public string InitiatingSourceCaseSequenceNum;

        [Display(Name = "מספר הליך מימוש בתיק המממש")]
        public int ImplementingSourceCaseSequenceNum;

        [Display(Name = "תאריך הפעלה")]
        public DateTime ActivationDate;

        [Display(Name = "סטאטוס", GroupName = "rt_ActivityStatus", Description = "Value")]
        public int ActivityStatusId;

        /// <summary>
        /// float is the same type as Single, so these sums carry the same seven-digit precision as
        /// elsewhere.
        /// </summary>
        [Display(Name = "סכום לעיקול")]
        public float SeizureSum;

        [Display(Name = "סכום ממומש")]
        public float ImplementedSum;

        [Display(Name = "תאריך ביטול")]
        public DateTime CancelationDate;

        [Display(Name = "תאריך עדכון")]
        public DateTime ChangeDate;

        [Display(Name = "תאריך מימוש")]
        public DateTime ExecutionDate;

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
