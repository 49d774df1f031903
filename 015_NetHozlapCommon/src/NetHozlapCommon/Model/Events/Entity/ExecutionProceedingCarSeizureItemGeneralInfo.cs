/*
 * Holds the scalar details of a car seizure item. It has the same vehicle, owner, status and count
 * fields as ExecutionProceedingCarSeizureItem but none of its nested lists, so it carries only the
 * summary row. Each field has a DisplayAttribute label, and coded fields add GroupName and
 * Description for whatever consumer reads them. MustUpdate and GetPreviewString ignore the field
 * values.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion Using Directives

namespace NetHozlapCommon.Model.Events.Entity
{   
    // ReSharper disable once InconsistentNaming
    public class ExecutionProceedingCarSeizureItemGeneralInfo
    {
        [Display(Name = "מספר הליך מקור")]
        public string SourceCaseSequenceNum;

        [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;
        
        [Display(Name = "מזהה דיווח")]
        public int ReportId;
        
        [Display(Name = "מזהה פריט")]
        public int ItemId;

        [Display(Name = "מספר סידורי")]
        public int SequenceNum;

        [Display(Name = "מספר רכב")]
        public string CarNumber;

        /// <summary>
        /// Its code is described under rt_ExecutionProceedingActivityState, unlike the
        /// rt_ActivityStatus used by the field of the same name in
        /// ExecutionProceedingCarSeizureItem.
        /// </summary>
        [Display(Name = "מצב פעילות", GroupName = "rt_ExecutionProceedingActivityState", Description = "Value")]
        public int ActivityStatusId;

        [Display(Name = "תאריך ביצוע העיקול")]
        public DateTime SeizureDate;

        [Display(Name = " מצב הליך ביצוע", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStatus;

        [Display(Name = " סיבת אי ביצוע", GroupName = "rt_ExecutionProceedingCarSeizureFailureReason", Description = "Value")]
        public int ExecutionFailureReason;

        [Display(Name = "מקוריות רכב")]// ReSharper restore StringLiteralTypo
        public string CarOriginality;

        [Display(Name = "תאריך בעלות")]
        public DateTime OwnershipDate;

        [Display(Name = "שנת ייצור")]
        public int ProductionYear;

        [Display(Name = "דגם")]
        public string Model;

        [Display(Name = "יצרן")]
        public string Manufacturer;

        [Display(Name = "סוג רכב")]
        public string CarType;

        [Display(Name = "נפח")]
        public string EngineCapacity;

        [Display(Name = "מספר מנוע")]
        public string EngineNumber;

        [Display(Name = "מספר שילדה")]
        public string BodyNumber;

        [Display(Name = "שם בעלים")]
        public string OwnerName;

        /// <summary>
        /// Spelled OwnerId here but OwnerID in ExecutionProceedingCarSeizureItem. Code that copies
        /// between the two types by exact field name must map this field and PreviousOwnerId by
        /// hand.
        /// </summary>
        [Display(Name = "זיהוי בעלים")]
        public int OwnerId;

        [Display(Name = "כתובת בעלים")]
        public string OwnerAddress;

        [Display(Name = "שם בעלים קודם")]
        public string PreviousOwnerName;

        [Display(Name = "זיהוי בעלים קודם")]
        public int PreviousOwnerId;

        [Display(Name = "כתובת בעלים קודם")]
        public string PreviousOwnerAddress;

        /// <summary>
        /// The counts are independent fields, and this type has no lists to check them against.
        /// </summary>
        [Display(Name = "כמות בעלים נוספים")]
        public int AdditionalOwnersCount;

        [Display(Name = "כמות עיקולים")]
        public int SeizuresCount;

        [Display(Name = "כמות שעבודים")]
        public int AttachmentsCount;

        [Display(Name = "כמות הגבלות")]
        public int RestrictionsCount;

        [Display(Name = "כמות בעלים קודמים")]
        public int PreviousOwnersCount;

        [Display(Name = "רכב קיים")]
		public bool IsCarExist;

        /// <summary>
        /// -1 marks an answer status that was never assigned, as distinct from a code of 0.
        /// </summary>
        [Display(Name = " מצב תשובה", GroupName = "rt_ExecutionProceedingsInterfaceAnswerStatus", Description = "Value")]
		public int AnswerStatusId = -1;

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string whatever sql holds.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
