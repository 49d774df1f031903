/*
 * Holds one answer row from a real estate seizure interface as labelled public fields. These hold
 * the source proceeding number, the answer status and state codes, a free-text comment with four
 * numeric comment ids, and a first and last name with block, parcel, sub-parcel and part
 * identifiers. Unlike most types alongside it, it has no MustUpdate or GetPreviewString method.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{   
    // ReSharper disable once InconsistentNaming
    public class ExecutionProceedingRealEstateSeizureInterfaceItem
    {
        [Display(Name = "מספר הליך ביצוע  מקור בתיק")]
        public string SourceCaseSequenceNum;

        [Display(Name = "מצב תשובה בממשק", GroupName = "rt_ExecutionProceedingsInterfaceAnswerStatus", Description = "Value")]
        public int InterfaceAnswerStatusId;

        [Display(Name = "קוד דיווח", GroupName = "rt_ExecutionProceedingState", Description = "Value")]
        public int ExecutionProceedingStateId;
        
        [Display(Name = "הערה")]
        public string Comment;
        
        [Display(Name = "")]
        public int CommentId1;

        [Display(Name = "")]
        public int CommentId2;

        [Display(Name = "")]
        public int CommentId3;

        [Display(Name = "")]
        public int CommentId4;

        [Display(Name = "שם פרטי")]
        public string TaboFirstName;

        [Display(Name = "שם משפחה")]
        public string TaboLastName;

        [Display(Name = "קוד שטר מטבלת ")]  
        public string KodShtar;

        /// <summary>
        /// Block, Parcel, SubParcel and the two part fields are strings, so values are kept exactly
        /// as received, including any leading zeros.
        /// </summary>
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
    }
}
