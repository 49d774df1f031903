using System;
using NetHozlapCommon.Model.Events.Entity;

namespace NetHozlapCommon.Model.ViewHelpers
{
    /// <summary>
    /// אוסף נתונים הממלא פרטי תצוגה מקדימה של ישות ביצוע / בירור לביצוע / העברה לביצוע / דיווח ביצוע המתעדכן מליטיגציה
    /// </summary>
    public class ExecutionProceedingPreviewData
    {
        /// <summary>
        /// תאריך אחרון של אירוע ב DataPackage
        /// </summary>
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// ישות נתונים
        /// </summary>
        public string ExecutionProceedingEntity { get; set; }
        /// <summary>
        /// אם יש דיווח מליטיגציה
        /// </summary>
        public string ExecutionProceedingReportingEntity { get; set; }
        /// <summary>
        /// ישות דיווח ביצוע ידני
        /// </summary>
        public string ReportManuallyOnExecutionProceedingData { get; set; }
        /// <summary>
        /// כתובת מסמך למודל
        /// </summary>
        public string DocUrl { get; set; }
    }
}
