using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Represents a couple of document details.
    /// ישות זוגי פרטי מסמך
    /// </summary>
    public class DocumentDetails
    {
        /// <summary>
        /// Represents document Id.
        /// מזהה מסמך
        /// </summary>
        [Display(Name = "מספר מזהה של המסמך")]
        public string DocumentId;

        /// <summary>
        /// Represents document type.
        /// סוג מסמך
        /// </summary>
        [Display(Name = "שם מסמך", GroupName = "rt_DocumentType.DocumentTypeID", Description = "DocumentTypeName")]
        public int DocumentType;

        /// <summary>
        /// Represents document description.
        /// תיאור מסמך
        /// </summary>
        [Display(Name = "תאור המסמך")]
        public string DocumentDescription;

        /// <summary>
        /// Represents document file name.
        /// שם קובץ מסמך
        /// </summary>
        [Display(Name = "שם מסמך מצורף")]
        public string DocumentFileName;

        /// <summary>
        /// Represents document data.
        /// מידע במסמך
        /// </summary>
        [Display(Name = "מסמך מצורף")]
        public string Document;
    }
}
