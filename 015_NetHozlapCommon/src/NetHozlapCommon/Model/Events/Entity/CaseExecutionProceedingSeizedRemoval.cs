/*
 * Holds the details of a seized-goods removal proceeding as labelled public fields. These are a
 * proceeding type, an address, an expense total and a chattel description.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Same address shape as the chattels seizure, plus a free-text description of the chattels.
    /// </summary>
    public class CaseExecutionProceedingSeizedRemoval
    {
        [Display(Name = "סוג הליך ביצוע", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int ExecutionProceedingTypeId;
        [Display(Name = "מספר בית, מספר דירה ומספר כניסה")]
        public string StreetAndBuilding;
        /// <summary>
        /// CityId is an rt_City lookup id. ZipCode is an int, so leading zeros are dropped.
        /// </summary>
        [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
        public int CityId;
        [Display(Name = "מיקוד")]
        public int ZipCode;
        [Display(Name = "תאור כתובת")]
        public string AddressDesc;
        /// <summary>
        /// Expenses are whole ints, so fractional sums cannot be held.
        /// </summary>
        [Display(Name = "סכום הוצאות הליך")]
        public int TotalExpenses;
        /// <summary>
        /// Free text with no lookup table behind it.
        /// </summary>
        [Display(Name = "פרטי מטלטלין")]
        public string ChattelDesc;       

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
