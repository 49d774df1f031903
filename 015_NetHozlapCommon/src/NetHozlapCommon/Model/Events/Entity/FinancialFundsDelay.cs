/*
 * Describes a delay placed on a debtor's funds in a case. It records the debtor ordinal, the delay
 * type and activity status codes, and the start and end dates. It also records an amount band and
 * the cancel, change and release dates, plus the amount actually held back.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialFundsDelay
    {
        [Display(Name = "מספר חייב בתיק")] public int OrdinalNumber;

        [Display(Name = "מזהה סוג העיכוב", GroupName = "rt_FinancialFundsDelayType", Description = "Value")]
        public int DelayTypeId;


        [Display(Name = "תאריך הפעלה")] public DateTime StartDate;

        [Display(Name = "סטאטוס", GroupName = "rt_ActivityStatus", Description = "Value")] public int ActivityStatusId;

        [Display(Name = "תאריך סיום")] public DateTime EndDate;

        /// <summary>
        /// When set, the delay covers every amount. Otherwise the band from
        /// StartDelayFromPaymentAmounts to MaxPaymentAmountsToDelay describes it. Nothing here
        /// checks that the two bounds are ordered.
        /// </summary>
        [Display(Name = "כל סכום")] public bool IsDelayAllAmounts;

        [Display(Name = "מסכום לתשלום")] public Single StartDelayFromPaymentAmounts;

        [Display(Name = "עד סכום לתשלום")] public Single MaxPaymentAmountsToDelay;

        [Display(Name = "תאריך ביטול")] public DateTime CancelDate;

        [Display(Name = "תאריך עדכון")] public DateTime ChangeDate;

        [Display(Name = "תאריך שחרור")] public DateTime ReleaseDate;

        /// <summary>
        /// Single, like the band bounds, so large amounts lose digits beyond about seven
        /// significant figures.
        /// </summary>
        [Display(Name = "סכום שעוכב בפועל")] public Single OldTotalDelayedAmounts;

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
