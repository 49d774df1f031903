/*
 * Records a restriction placed on a debtor in a case. It holds the process number, debtor ordinal
 * and restriction type code, and the end date. It also holds a presence flag, the cancelled debt
 * sum, the status with its creation date, and a numerator string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Entity;
using NetHozlapCommon.Shared.Enums;
using NetHozlapCommon.Shared.Exceptions;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class LimitDebtorData
    {
        [Display(Name = "מספר תהליך")] 
        public String ProcessNumber;

        [Display(Name = "מספר חייב בתיק")] 
        public int OrdinalNumber;

        /// <summary>
        /// This restriction type is a coded field that pairs an rt_ name with Value.
        /// </summary>
        [Display(Name = "סוג הגבלה", GroupName = "rt_LimitationType", Description = "Value")]
        public int LimitationTypeID;

        [Display(Name = "תום תוקף")] 
        public DateTime LimitationEndDate;

        [Display(Name = "נוכחות חייב בדיון")]
        public bool IsDebtorPresenceRequiredInSitting;

        [Display(Name = "סכום חוב לביטול")] 
        public float CanceledDebtSum;

        /// <summary>
        /// Unlike the restriction type above, this status int has no GroupName or Description, so
        /// nothing on the attribute names its codes.
        /// </summary>
        [Display(Name = "סטאטוס ההגבלה")] 
        public int LimitedDebtorLimitationStatus;

        [Display(Name = "מועד יצירת הסטאטוס")]
        public DateTime LimitedDebtorLimitationStatusCreateDate;

        /// <summary>
        /// A string rather than a number, so any numbering format is kept as text.
        /// </summary>
        [Display(Name = " נומראטור ההגבלה")]
        public string ResrictionNumerator;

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
