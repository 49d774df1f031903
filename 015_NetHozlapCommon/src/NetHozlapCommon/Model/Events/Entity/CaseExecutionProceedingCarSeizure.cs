/*
 * Records a car-seizure proceeding: its type id, the plate number, a model id, the production year
 * and the total expenses. IsConstructionEquipment is a string here, whereas CommonCar in
 * CaseMandateForTaxOrderCar uses a Boolean. The methods return fixed values.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseExecutionProceedingCarSeizure
    {
        [Display(Name = "סוג הליך ביצוע", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int ExecutionProceedingTypeId;
        [Display(Name = "האם ציוד מכני הנדסי")]
        public string IsConstructionEquipment;
        [Display(Name = "מספר רישוי")]
        public string CarPlateNumber;
        [Display(Name = " דגם רכב", GroupName = "rt_CarModel", Description = "Value")]
        public int CarModelId;
        [Display(Name = "שנת יצור")]
        public string CarYear;
        /// <summary>
        /// An int, so expenses keep whole units only; a value such as 150.75 cannot be stored.
        /// </summary>
        [Display(Name = "סכום הוצאות הליך")]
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
