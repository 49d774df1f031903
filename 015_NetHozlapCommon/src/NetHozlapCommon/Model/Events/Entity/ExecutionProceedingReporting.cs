/*
 * Carries one execution report for an item as labelled public fields. These hold the report and
 * item ids, the source and target proceeding numbers, the execution date, the reported state, a
 * failure reason, a comment and parcel identifiers. It is the only type alongside that uses
 * XmlSerializer attributes. MustUpdate and GetPreviewString ignore the field values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.Events.Entity
{
    // ReSharper disable once InconsistentNaming
    public class ExecutionProceedingReporting
    {
        [Display(Name = "מזהה דיווח")]
        public int ReportId;

        [Display(Name = "מספר הליך")]
        public string SourceCaseSequenceNum;

        /// <summary>
        /// IsNullable = true makes XmlSerializer write a null TargetCaseSequenceNum as an element
        /// marked xsi:nil instead of leaving the element out. ReportComment below behaves the same
        /// way.
        /// </summary>
        [XmlElement(IsNullable = true)] [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;

        [Display(Name = "מזהה פריט")]
        public int ItemId;
        
        [Display(Name = "מועד ביצוע")]// ReSharper restore StringLiteralTypo
        public DateTime ExecutionDate;
        
        [Display(Name = " דיווח", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStateId;

        [XmlElement(IsNullable = true)] [Display(Name = "הערה")]
        public string ReportComment;

        [Display(Name = "סיבת אי ביצוע", GroupName = "rt_ExecutionProceedingCarSeizureFailureReason", Description = "Value")]
        public int ExecutionFailureReason;

        [Display(Name = "קוד שטר מטבלת ")]
        public string KodShtar;

        [Display(Name = "גוש")]
        public string Block;

        [Display(Name = "חלקה")]
        public string Parcel;

        [Display(Name = "תת חלקה")]
        public string SubParcel;

        [Display(Name = "חלקים 1")]
        public string ParcelPart1;

        [Display(Name = "חלקים 2")]
        public string ParcelPart2;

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
