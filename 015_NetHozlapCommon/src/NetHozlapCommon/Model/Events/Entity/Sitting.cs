/*
 * Describes a court sitting: its type, date and time, the debtor's ordinal number, an assistant's
 * identity, the registrar, an attached document and its file name, decision text, cancellation and
 * postponement dates, the court and the activity status. Date and time are split: the date is a
 * DateTime and the start time is a free string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class Sitting 
    {
        [Display(Name = "סוג דיון", GroupName = "rt_SittingType", Description = "Value")]
        public int SittingTypeId;

        [Display(Name = "תאריך הדיון")]
        public DateTime MeetingDate;

        [Display(Name = "שעת הדיון")]
        public string StartTime;

        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

        [Display(Name = "סוג זיהוי מסייע", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AssistantAuthenticationTypeID;

        [Display(Name = "מספר זיהוי מסייע")]
        public string AssistantLegalEntityNumber;

        [Display(Name = "רשם הדיון")]
        public string MeetingRegistrar;

        [Display(Name = "שם מסמך הצרופה")]
        public string DocumentFileName;

        /// <summary>
        /// AutoGenerateField = true is the DisplayAttribute flag that lets generated UI include the
        /// field; the document content itself is held as a string.
        /// </summary>
        [Display(Name = "מסמך הצרופה" , AutoGenerateField = true)]
        public string Document;

        [Display(Name = "מלל החלטה מהסבה")]
        public string DecisionConvertText;

        /// <summary>
        /// Unset cancellation or postponement dates stay DateTime.MinValue.
        /// </summary>
        [Display(Name = "תאריך ביטול דיון")]
        public DateTime RejectionDate;

        [Display(Name = "תאריך דחיית דיון")]
        public DateTime OldMeetingDate;

        [Display(Name = "מזהה לשכה בה נקבע הדיון", GroupName = "rt_Court", Description = "Value")]
        public int CourtID;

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
