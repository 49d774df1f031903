/*
 * Holds one item of a third-party seizure report as a flat record of public fields, each tagged
 * with a DataAnnotations Display attribute whose Name carries a Hebrew label. The first four
 * fields key the item to its report and to the source and target case sequence numbers. The
 * remaining fields describe the item itself. Integer fields whose Display also sets GroupName and
 * Description hold a code, and GroupName gives an rt_-prefixed name with a column-style name in
 * Description beside it. MustUpdate and GetPreviewString read none of these fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ExecutionProceedingThirdPartySeizureInterfaceItem
    {
                                                      
        //------------------------ Report Fields------------------------    
        [Display(Name = "מזהה דיווח")]
        public int ReportId;

        [Display(Name = "מזהה פריט")]
        public int ItemId;

        [Display(Name = "מספר הליך")]
        public String SourceCaseSequenceNum;

        [Display(Name = "מספר הליך בתיק יעד")]
        public String TargetCaseSequenceNum;


        //------------------------ Item Fields------------------------    
        [Display(Name = "מספר סידורי")]
        public int SequenceNum;

        [Display(Name = "זיהוי נכס")]
        public String PropertyId;

        [Display(Name = "מצב פעילות", GroupName = "rt_ExecutionProceedingActivityState", Description = "Value")]
        public int ActivityStateId;

        [Display(Name = "קוד גורם")]
        public int HolderId;

        /// <summary>
        /// The GroupName uses the dotted form, a name plus a key column, with a description column
        /// in Description. The plain rt_ name paired with Value is the other form used in this
        /// class.
        /// </summary>
        [Display(Name = " סוג נכס", GroupName = "rt_SeizurePropertyType.PropertyTypeID", Description = "PropertyTypeDesc")]
        public int PropertyTypeId;

        [Display(Name = "קוד סוג גורם צד ג")]
        public int ThirdPartyTypeId;

        [Display(Name = "מספר גורם")]
        public int ThirdPartyId;

        [Display(Name = "מספר סניף בנק")]
        public int BranchCode;

        [Display(Name = "טלפון בסניף")]
        public String BranchPhone;

        /// <summary>
        /// A DateTime field is not nullable, so an item whose payment date is never assigned holds
        /// DateTime.MinValue rather than an empty value.
        /// </summary>
        [Display(Name = "מועד הפירעון של הנכס")]
        public DateTime PropertyPaymentDate;

        [Display(Name = "אחוז מס")]
        public int TaxPercentage;

        /// <summary>
        /// These seven comment code slots share one GroupName. Only slot 1 sets a non-empty
        /// ShortName, and slots 2 to 7 set it to an empty string. An unused slot keeps the int
        /// default of 0.
        /// </summary>
        [Display(Name = "הערת גורם צד ג על הנכס-1", GroupName = "rt_ExecutionProceedingThirdPartyComments", Description = "Value", ShortName = "הערות גורם")]
        public int ThirdPartyCommentId1;

        [Display(Name = "הערת גורם צד ג על הנכס-2", GroupName = "rt_ExecutionProceedingThirdPartyComments", Description = "Value", ShortName = "")]
        public int ThirdPartyCommentId2;

        [Display(Name = "הערת גורם צד ג על הנכס-3", GroupName = "rt_ExecutionProceedingThirdPartyComments", Description = "Value", ShortName = "")]
        public int ThirdPartyCommentId3;

        [Display(Name = "הערת גורם צד ג על הנכס-4", GroupName = "rt_ExecutionProceedingThirdPartyComments", Description = "Value", ShortName = "")]
        public int ThirdPartyCommentId4;

        [Display(Name = "הערת גורם צד ג על הנכס-5", GroupName = "rt_ExecutionProceedingThirdPartyComments", Description = "Value", ShortName = "")]
        public int ThirdPartyCommentId5;

        [Display(Name = "הערת גור צד ג על הנכס-6", GroupName = "rt_ExecutionProceedingThirdPartyComments", Description = "Value", ShortName = "")]
        public int ThirdPartyCommentId6;

        [Display(Name = "הערת גורם צד ג על הנכס-7", GroupName = "rt_ExecutionProceedingThirdPartyComments", Description = "Value", ShortName = "")]
        public int ThirdPartyCommentId7;

        [Display(Name = "תאריך ביצוע העיקול")]
        public DateTime SeizureDate;

        /// <summary>
        /// Held as Double here, while most amount fields in this namespace are Single or float.
        /// Copying this value into one of those narrows it and can lose digits.
        /// </summary>
        [Display(Name = "סכום מעוקל")]
        public Double SeizedAmount;

        [Display(Name = "סוג מטבע", GroupName = "rt_FinancialAssetCurrencyType", Description = "Value")]
        public int CurrencyTypeId;

        [Display(Name = " מצב הליך ביצוע", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStatus;


        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a new item whose answer status is
        /// never assigned keeps -1.
        /// </summary>
        [Display(Name = " מצב תשובה", GroupName = "rt_ExecutionProceedingsInterfaceAnswerStatus", Description = "Value")]
        public int AnswerStatusId=-1;


        /// <summary>
        /// These four free-text fields repeat the ShortName pattern of the comment slots: only the
        /// first carries a ShortName. An unassigned slot stays null.
        /// </summary>
        [Display(Name = "הערות נוספות 1", ShortName = "הערות נוספות")]
        public String AdditionalCommnets1;

        [Display(Name = "הערות נוספות 2", ShortName = "")]
        public String AdditionalCommnets2;

        [Display(Name = "הערות נוספות 3", ShortName = "")]
        public String AdditionalCommnets3;

        [Display(Name = "הערות נוספות 4", ShortName = "")]
        public String AdditionalCommnets4;

        /// <summary>
        /// Returns true whatever the field values are.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }




        /// <summary>
        /// Ignores sql and returns an empty string, never null.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }

    }
}
