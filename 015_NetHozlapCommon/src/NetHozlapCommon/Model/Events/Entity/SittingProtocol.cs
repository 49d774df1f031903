/*
 * A slimmer sitting record with the same type, date, time, debtor number, registrar, document,
 * decision text and status members as Sitting. It has no assistant, court, cancellation or
 * postponement fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class SittingProtocol
    {
        [Display(Name = "סוג דיון", GroupName = "rt_SittingType", Description = "Value")]
        public int SittingTypeId;

        [Display(Name = "תאריך")]
        public DateTime MeetingDate;

        [Display(Name = "שעה")]
        public string StartTime;

        [Display(Name = "חייב")]
        public int OrdinalNumber;

        [Display(Name = "רשם")]
        public string MeetingRegistrar;

        /// <summary>
        /// Here AutoGenerateField sits on the file name, and the document below carries
        /// AutoGenerateFilter, the DisplayAttribute flag for filter UI. In Sitting, the document
        /// has AutoGenerateField instead.
        /// </summary>
        [Display(Name = "שם מסמך הצרופה", AutoGenerateField = true)]
        public string DocumentFileName;

        [Display(Name = "מסמך הצרופה" , AutoGenerateFilter = true)]
        public string Document;

        [Display(Name = "מלל מהסבה")]
        public string DecisionConvertText;
      
        [Display(Name = "סטטוס הדיון ", GroupName = "rt_SittingActivityStatus", Description = "Value")]
        public int SittingActivityStatusID;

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
