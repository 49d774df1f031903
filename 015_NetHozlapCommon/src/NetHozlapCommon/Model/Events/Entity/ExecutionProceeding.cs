/*
 * Carries the details of one execution proceeding as plain public fields, each tagged with a
 * DisplayAttribute whose Name holds the label shown for it. Fields that hold numeric codes also
 * set GroupName to an rt_ or dt_ identifier and Description to "Value". A consumer reading the
 * attributes by reflection can use these to look the code up, but nothing in the class reads them
 * itself. Holder data sits in the nested HolderDetail object, reached through HolderDetails.
 * MustUpdate and GetPreviewString take no account of any field value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    // ReSharper disable once InconsistentNaming
    public class ExecutionProceeding
    {
        /// <summary>
        /// AutoGenerateField is set explicitly only here and on Document. Elsewhere it is left
        /// unset, so DisplayAttribute.GetAutoGenerateField returns null for those fields and the
        /// consumer's own default applies.
        /// </summary>
        [Display(Name = "מספר תהליך", AutoGenerateField = true)]
        public string ProcessNumber;

        [Display(Name = "מספר הליך")]
        public string SourceCaseSequenceNum;

        [Display(Name = "סוג הליך", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int ExecutionProceedingTypeId;
        
        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

        [Display(Name = "סוג זיהוי מסייע", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AssistantAuthenticationTypeID;

        [Display(Name = "מספר זיהוי מסייע")]
        public string AssistantLegalEntityNumber;

        [Display(Name = "מצב הליך", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStateId;

        /// <summary>
        /// A DateTime field that is never assigned holds DateTime.MinValue, and an int code that is
        /// never assigned holds 0, so a consumer cannot tell an unset code from a real code of 0 by
        /// its value alone.
        /// </summary>
        [Display(Name = "תאריך יצירה")]
        public DateTime InitiationDate;
        
        [Display(Name = "תאריך חתימת הצו")]
        public DateTime OrderDate;
        
        [Display(Name = "מצב פעילות", GroupName = "rt_ExecutionProceedingActivityState", Description = "Value")]
        public int ExecutionActionStateId;
        
        [Display(Name = "סכום הליך")]
        public float ProceedingAmount;
        
        [Display(Name = "סכום חוב למחזיק")]
        public float AmountOwedToParty;

        [Display(Name = "סכום ההליך כולל הוצאות")]
        public float ProceedingAmountIncludingExpenses;

        [Display(Name = "סכום הוצאות ההליך")]
        public float ProceedingFeeSum;

        [Display(Name = "אישור על ביצוע טרם אזהרה- טרם קבלת אישור מסירה")]
        public bool ExecutionWithoutWarning;

        [Display(Name = "סוג הליך מקדים", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int PreProceedingTypeId;

        [Display(Name = "סוג הליך")]
        public string PreProceedingId;
        
        [Display(Name = "מספר ההליך המקדים")]
        public string PreSourceCaseSequenceNum;
        
        [Display(Name = "לשכה מבצעת", GroupName = "dt_OrganizationUnit", Description = "Value")]
        public int OrganizationUnitId;
        
        [Display(Name = "תאריך ביצוע")]
        public DateTime ExecutionDate;

        [Display(Name = "ישוב לביצוע", GroupName = "rt_City", Description = "Value")]
        public int CityId;

        [Display(Name = "מיקוד לביצוע")]
        public int ZipCode;

        [Display(Name = "תיאור כתובת לביצוע")]
        public string AddressDesc;
        
        [Display(Name = "מספר בית,מספר דירה ומספר כניסה")]
        public string StreetAndBuilding;
        
        [Display(Name = "תאריך שינוי סטאטוס")]
        public DateTime ExecutionProceedingStateDate;

        [Display(Name = "תאור סוג הרכב", GroupName = "rt_CarType", Description = "Value")]
        public int CarTypeID;
               
        [Display(Name = "מסירה אישית ")]
        public string IsHandDelivery;

        [Display(Name = "שם מסמך הצרופה")]
        public string DocumentFileName;

        [Display(Name = "מסמך הצרופה", AutoGenerateField = true)]
        public string Document;

        /// <summary>
        /// Returns true whatever the field values are, so a caller that gates an update on this
        /// result always updates.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores sql and returns an empty string in every case.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }

        /// <summary>
        /// Initialised inline so the nested holder fields can be assigned straight after
        /// construction without a null check. Because it is a public field, a caller can still
        /// replace it or set it to null.
        /// </summary>
        public HolderDetail HolderDetails = new HolderDetail();

        public class HolderDetail
        {

            [Display(Name = "קוד מחזיק", GroupName = "rt_SeizureHolders.HolderID", Description = "HolderDesc")]
            public int HolderID;

            [Display(Name = "שם מחזיק")]
            public string HolderCasePartyDesc;

            [Display(Name = "מספר בית, מספר דירה ומספר כניסה")]
            public string HolderStreetAndBuilding;

            [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
            public int HolderCityID;
            
            [Display(Name = "מיקוד")]
            public int HolderZipCode;

            [Display(Name = "תיאור כתובת")]
            public string HolderAddressDesc;
        }
    
    }
}
