/*
 * Holds a report's assignment id, type name and submission date, plus an attached document's file
 * name and content string; it has no methods.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class ReceiverReportData
    {
        #region Properties

        [Display(Name = "מזהה מינוי")]
        public int AssignmentId;

        [Display(Name = "סוג דוח כונס")]
        public string ReportTypeName;

        [Display(Name = "תאריך הגשה")]
        public DateTime SubmissionDate;

        /// <summary>
        /// Both document fields set AutoGenerateField to true; the file name and the content are
        /// separate strings with nothing linking them.
        /// </summary>
        [Display(Name = "שם מסמך הצרופה", AutoGenerateField = true)]
        public string DocumentFileName;

        [Display(Name = "מסמך הצרופה", AutoGenerateField = true)]
        public string Document;

        #endregion
    }
}
