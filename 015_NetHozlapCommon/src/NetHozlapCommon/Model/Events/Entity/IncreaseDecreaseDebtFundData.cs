/*
 * Describes a change to a debt fund's amount: the int fund number, a Single sum, a direction code,
 * and a reason.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class IncreaseDecreaseDebtFundData
    {
        [Display(Name = "מספר קרן חוב")] 
        public int CaseDebtFundNumber;

        [Display(Name = "סכום ")]
        public Single IncreaseOrDecreaseSum;

        /// <summary>
        /// The direction is an int code rather than a bool or an enum, and nothing here limits its
        /// range.
        /// </summary>
        [Display(Name = "סוג")] 
        public int IsIncreaseOrDecrease;

        [Display(Name = "הסיבה")]
        public String DecreaseReason;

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
