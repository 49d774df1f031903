using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 4300 : הליך ביצוע
    /// </summary>
    public class ExecutionProceedingOLD
    {

        /// <summary>
        /// מספר תהליך
        /// </summary>
        [Display(Name = "מספר תהליך", AutoGenerateField = true)]
        public string ProcessNumber;

        /// <summary>
        /// מספר הליך
        /// </summary>
        [Display(Name = "מספר הליך")]
        public string SourceCaseSequenceNum;

        /// <summary>
        /// סוג הליך
        /// </summary>
        [Display(Name = "סוג הליך", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int ExecutionProceedingTypeId;

        /// <summary>
        /// מספר חייב בתיק
        /// </summary>
        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

        /// <summary>
        /// מצב הליך
        /// </summary>
        [Display(Name = "מצב הליך", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStateId;

        /// <summary>
        /// תאריך יצירה
        /// </summary>
        [Display(Name = "תאריך יצירה")]
        public DateTime InitiationDate;

        /// <summary>
        /// תאריך חתימת הצו
        /// </summary>
        [Display(Name = "תאריך חתימת הצו")]
        public DateTime OrderDate;

        /// <summary>
        /// מצב פעילות
        /// </summary>
        [Display(Name = "מצב פעילות", GroupName = "rt_ExecutionProceedingActivityState", Description = "Value")]
        public int ExecutionActionStateId;
        
        
        /// <summary>
        /// סכום הליך
        /// </summary>
        [Display(Name = "סכום הליך")]
        public float ProceedingAmount;
        
        /// <summary>
        /// סכום חוב לגורם
        /// </summary>
        [Display(Name = "סכום חוב לגורם")]
        public float AmountOwedToParty;

        /// <summary>
        /// סכום ההליך כולל הוצאות
        /// </summary>
        [Display(Name = "סכום ההליך כולל הוצאות")]
        public float ProceedingAmountIncludingExpenses;

        /// <summary>
        /// סכום הוצאות ההליך
        /// </summary>
        [Display(Name = "סכום הוצאות ההליך")]
        public float ProceedingFeeSum;

        /// <summary>
        /// אישור על ביצוע טרם אזהרה- טרם קבלת אישור מסירה
        /// </summary>
        [Display(Name = "אישור על ביצוע טרם אזהרה- טרם קבלת אישור מסירה")]
        public Boolean ExecutionWithoutWarning;

        /// <summary>
        /// סוג הליך מקדים
        /// </summary>
        [Display(Name = "סוג הליך מקדים", GroupName = "rt_ExecutionProceedingType", Description = "Value")]
        public int PreProceedingTypeId;

        /// <summary>
        /// לשכה מבצעת
        /// </summary>
        [Display(Name = "לשכה מבצעת", GroupName = "dt_OrganizationUnit", Description = "Value")]
        public int OrganizationUnitId;

        #region ביצוע

        /// <summary>
        /// תאריך ביצוע
        /// </summary>
        [Display(Name = "תאריך ביצוע")]
        public DateTime ExecutionDate;

        /// <summary>
        /// ישוב לביצוע
        /// </summary>
        [Display(Name = "ישוב לביצוע", GroupName = "rt_City", Description = "Value")]
        public int CityId;

        /// <summary>
        /// מיקוד לביצוע
        /// </summary>
        [Display(Name = "מיקוד לביצוע")]
        public int  ZipCode;

        /// <summary>
        /// תיאור כתובת לביצוע
        /// </summary>
        [Display(Name = "תיאור כתובת לביצוע")]
        public string AddressDesc;

        /// <summary>
        /// מספר בית,מספר דירה ומספר כניסה
        /// </summary>
        [Display(Name = "מספר בית,מספר דירה ומספר כניסה")]
        public string StreetAndBuilding;

        #endregion

        /// <summary>
        /// תאריך שינוי סטאטוס
        /// </summary>
        [Display(Name = "תאריך שינוי סטאטוס")]
        public DateTime ExecutionProceedingStateDate;


        /// <summary>
        /// Always returns true. The execution-proceeding amounts, dates and HolderDetails are not
        /// examined.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores sql and always returns an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }

        /// <summary>
        /// ישות מס' 4304 : מחזיקים של ישות הליך ביצוע
        /// </summary>

        public List<HolderDetail> HolderDetails = new List<HolderDetail>();

        /// <summary>
        /// ישות מס' 4304 : מחזיקים של ישות הליך ביצוע
        /// </summary>
        public class HolderDetail
        {

            /// <summary>
            /// קוד מחזיק
            /// </summary>
            [Display(Name = "קוד מחזיק", GroupName = "rt_SeizureHolders.HolderID", Description = "HolderDesc")]
            public int HolderID;

            /// <summary>
            /// שם מחזיק
            /// </summary>
            [Display(Name = "שם מחזיק")]
            public string HolderCasePartyDesc;

            ///<summary> 
            /// מספר בית, מספר דירה ומספר כניסה
            /// </summary>
            [Display(Name = "מספר בית, מספר דירה ומספר כניסה")]
            public string HolderStreetAndBuilding;

            /// <summary> 
            /// ישוב
            /// </summary>
            [Display(Name = "ישוב", GroupName = "rt_City", Description = "Value")]
            public int HolderCityID;

            /// <summary>  
            /// מיקוד
            /// </summary>
            [Display(Name = "מיקוד")]
            public int HolderZipCode;

            ///<summary>  
            /// תיאור כתובת
            /// </summary>
            [Display(Name = "תיאור כתובת")]
            public string HolderAddressDesc;
        }
    }
}
