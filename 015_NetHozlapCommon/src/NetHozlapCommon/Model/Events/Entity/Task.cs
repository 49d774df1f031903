/*
 * Defines two document carriers. DocumentsFromECA is only a list of DocumentDetails.
 * SubmissionTaskData describes a task for the parties, with its dates, document type and process
 * id, plus its own list. Both lists start empty, so items can be added without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class DocumentsFromECA
    {

        [Display(Name = "מסמכים מצורפים")]
        public List<DocumentDetails> DocumentsList= new List<DocumentDetails>();

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }

    public class SubmissionTaskData
    {
        [Display(Name = "מזהה פעילות לצדדים")]
        public int SubmissionTaskDocumentID;

        [Display(Name = "שם פעילות לצדדים")]
        public string SubmissionTaskDesc;

        [Display(Name = "תאריך יעד לפעילות לצדדים")]
        public DateTime SubmissionTaskTargetDate;

        [Display(Name = "תאריך יצירת פעילות")]
        public DateTime SubmissionTaskCreateDate;

        /// <summary>
        /// GroupName here uses the table.column form rt_DocumentType.DocumentTypeID, with
        /// DocumentTypeName as the description, unlike the bare rt_ names elsewhere.
        /// </summary>
        [Display(Name = "קוד סוג מסמך להגשה", GroupName = "rt_DocumentType.DocumentTypeID", Description = "DocumentTypeName")]
        public int SubmissionDocumentTypeId;

        [Display(Name = "מספר תהליך")]
        public string ProcessID;


        [Display(Name = "מסמכים מצורפים")]
        public List<DocumentDetails> DocumentsList = new List<DocumentDetails>();
        /// <summary>
        /// SubmissionTaskData has GetPreviewString but no MustUpdate, unlike DocumentsFromECA; it
        /// ignores sql and returns an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }


}
