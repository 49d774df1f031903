/*
 * Records one event on an execution proceeding as labelled public fields. These hold the event
 * type, level and initiator codes, the debtor's ordinal in the case, the source and target
 * proceeding numbers, an item description and three dates. MustUpdate and GetPreviewString do not
 * look at any of them.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion Using Directives

namespace NetHozlapCommon.Model.Events.Entity
{
    // ReSharper disable InconsistentNaming
    public class ExecutionProceedingEventEntity
    // ReSharper restore InconsistentNaming
    {
        [Display(Name = " סוג אירוע", GroupName = "rt_ExecutionProceedingEventType", Description = "Value")]
        public int EventTypeId;

        [Display(Name = " רמת האירוע", GroupName = "rt_EventLevel", Description = "Value")]
        public int EventLevelId;
        
        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

        [Display(Name = " סוג הליך", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int ExecutionProceedingTypeId;

        [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;

        [Display(Name = "מספר הליך מקור")]
        public string SourceCaseSequenceNum;

        [Display(Name = "תאור פריט")]
        public string ItemDesc;

        [Display(Name = " יוזם אירוע", GroupName = "rt_EventInitiatorType", Description = "Value")]
        public int EventInitiatorTypeId;

        [Display(Name = "מועד יצירה")]
        public DateTime CreationDate;

        /// <summary>
        /// OpenDate and CloseDate are non-nullable DateTime fields, so an event that has not been
        /// closed still holds DateTime.MinValue in CloseDate unless it is set.
        /// </summary>
        [Display(Name = "תאריך תחילה")]
        public DateTime OpenDate;
       
        [Display(Name = "תאריך סיום")]
        public DateTime CloseDate;

        /// <summary>
        /// Returns true in every case.
        /// </summary>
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
