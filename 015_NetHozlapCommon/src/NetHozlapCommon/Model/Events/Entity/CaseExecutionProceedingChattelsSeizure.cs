/*
 * Records a chattels-seizure proceeding as a type id, an address with a city id and an int zip,
 * and an int expenses total. The city is paired through GroupName with rt_City. An unset city or
 * zip reads as 0. MustUpdate and GetPreviewString return constant results.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseExecutionProceedingChattelsSeizure
    {
        [Display(Name = "סוג הליך ביצוע", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int ExecutionProceedingTypeId;          
        [Display(Name = "מספר בית, מספר דירה ומספר כניסה")]
        public string Address;
        [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
        public int City;
        [Display(Name = "מיקוד")]
        public int Zip;
        [Display(Name = "תאור כתובת")]
        public string AddressDescription;
        [Display(Name = "סכם הוצאות הליך")]
        public int TotalExpenses;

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
