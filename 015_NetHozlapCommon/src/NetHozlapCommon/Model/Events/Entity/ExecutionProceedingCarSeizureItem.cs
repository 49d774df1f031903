/*
 * Describes one vehicle item within a car seizure proceeding. Vehicle identity, ownership and
 * status codes are held as scalar fields. Five lists hold nested rows for further seizures,
 * restrictions, attachments, additional owners and additional information. The nested classes are
 * plain row types, used only as the element types of those lists. Each field carries a
 * DisplayAttribute label, and coded fields add GroupName and Description for a consumer that reads
 * attributes by reflection; the class does not read them itself. MustUpdate and GetPreviewString
 * behave the same whatever the field values.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Model.Events.Entity;

#endregion Using Directives

namespace NetHozlapCommon.Model.Events.Entity
{   
    // ReSharper disable InconsistentNaming
    public class ExecutionProceedingCarSeizureItem
        // ReSharper restore InconsistentNaming
    {
        /// <summary>
        /// Row type for AdditionalSeizureForCarSeizureItemList. Its SeizureDate is a separate field
        /// from the item's own SeizureDate further down.
        /// </summary>
        public class AdditionalSeizureForCarSeizureItem
        {
            [Display(Name = "תאריך הליך")]
            public DateTime SeizureDate;
            [Display(Name = "גורם")]
            public string SeizingEntity;
            [Display(Name = "תיק מעקל")]
            public string CreatingCase;
            [Display(Name = "הליך מעקל")]
            public string SeizureProcessNumerator;
        }

        public class DMVRestrictionForCarSeizureItem
        {
            [Display(Name = "הליך הגבלה")]
            public string RestrictionNumber;
            [Display(Name = "תאריך הגבלה")]
            public DateTime RestrictionDate;
            [Display(Name = "מהות הגבלה")]
            public string Restriction;
            [Display(Name = "מקום הגבלה")]
            public string RestrictionPlace;
        }

        public class AttachmentsForCarSeizureItem
        {
            [Display(Name = "גורם")]
            public string AttachingEntity;
            [Display(Name = "ישוב")]
            public string AttachingEntityCity;
            [Display(Name = "תאריך שעבוד ")]
            public DateTime AttachmentDate;
            [Display(Name = "מספר הלוואה")]
            public string LoanNumber;
            [Display(Name = "מספר סניף")]
            public string BranchCode;
            [Display(Name = "ת.ז. (בעל רכב)")]
            // ReSharper disable once InconsistentNaming
            public string AttachingEntityID;
        }

        public class AdditionalSeizureCarOwner
        {
            [Display(Name = "ת.ז.")]
            public string AdditionalOwnerID;
            [Display(Name = "שם")]
            public string AdditionalOwnerName;
        }

        /// <summary>
        /// Row type for AdditionalInfoforCarSeizureItemList. Its SequenceNum is a separate field
        /// from the item's own SequenceNum, and nothing here links the two.
        /// </summary>
        public class AdditionalInfoforCarSeizureItem
        {
            [Display(Name = "מס\"ד")]
            public int SequenceNum;
            [Display(Name = "פירוט מידע נוסף")]
            public string AdditionalInformationDesc;
            [Display(Name = "כמות")]
            public int quantity;
            [Display(Name = "בעלות")]
            public string ownership;

        }
        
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

        /// <summary>
        /// Looks its code up under rt_ActivityStatus, whereas the matching field in
        /// ExecutionProceedingCarSeizureItemGeneralInfo uses rt_ExecutionProceedingActivityState.
        /// The same number may therefore get a different label in the two types.
        /// </summary>
        [Display(Name = "מצב פעילות", GroupName = "rt_ActivityStatus", Description = "Value")]
        public int ActivityStatusId;

        [Display(Name = "מספר רכב")]
        public string CarNumber;
        
        [Display(Name = "תאריך ביצוע העיקול")]
        public DateTime SeizureDate;
        
        [Display(Name = "מצב הליך ביצוע", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStatus;

        [Display(Name = "סיבת אי ביצוע", GroupName = "rt_ExecutionProceedingCarSeizureFailureReason", Description = "Value")]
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
        /// OwnerID and PreviousOwnerID are ints, so an identifier with a leading zero loses it. The
        /// general-info type spells these fields OwnerId and PreviousOwnerId, which a
        /// case-sensitive copy by field name would not match.
        /// </summary>
        [Display(Name = "זיהוי בעלים")]
        public int OwnerID;

        [Display(Name = "כתובת בעלים")]
        public string OwnerAddress;

        [Display(Name = "שם בעלים קודם")]
        public string PreviousOwnerName;

        [Display(Name = "זיהוי בעלים קודם")]
        public int PreviousOwnerID;

        [Display(Name = "כתובת בעלים קודם")]
        public string PreviousOwnerAddress;

        /// <summary>
        /// These counts are plain fields set independently of the lists below. Nothing in the class
        /// keeps, for example, SeizuresCount equal to AdditionalSeizureForCarSeizureItemList.Count,
        /// so whoever changes one must also update the other.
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
        /// Starts at -1 rather than the int default of 0, so an instance whose answer status was
        /// never assigned can be told apart from one holding code 0.
        /// </summary>
        [Display(Name = " מצב תשובה", GroupName = "rt_ExecutionProceedingsInterfaceAnswerStatus", Description = "Value")]
		public int AnswerStatusId = -1;

        /// <summary>
        /// Each list starts empty rather than null, so a new item can be enumerated or appended to
        /// at once. Because the fields are public, a caller can still assign null to any of them.
        /// </summary>
        [Display(Name = "מידע על עיקולים נוספים לפריט בעיקול רכב")]
		public List<AdditionalSeizureForCarSeizureItem> AdditionalSeizureForCarSeizureItemList
			= new List<AdditionalSeizureForCarSeizureItem>();

        [Display(Name = "מידע על הגבלה לפריט בעיקול רכב")]
		public List<DMVRestrictionForCarSeizureItem> DMVRestrictionForCarSeizureItemList
			= new List<DMVRestrictionForCarSeizureItem>();

        [Display(Name = "מידע על שיעבודים לפריט בעיקול רכב")]
		public List<AttachmentsForCarSeizureItem> AttachmentsForCarSeizureItemList
			= new List<AttachmentsForCarSeizureItem>();

        [Display(Name = "מידע על בעלים נוספים לפריט בעיקול רכב")]
		public List<AdditionalSeizureCarOwner> AdditionalSeizureCarOwnersList
		  = new List<AdditionalSeizureCarOwner>();

        [Display(Name = "מידע נוסף לפריט עיקול רכב מהסבה")]
        public List<AdditionalInfoforCarSeizureItem> AdditionalInfoforCarSeizureItemList
            = new List<AdditionalInfoforCarSeizureItem>();

		/// <summary>
		/// Always returns true, whatever the field values.
		/// </summary>
		public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores sql; the result is always an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
