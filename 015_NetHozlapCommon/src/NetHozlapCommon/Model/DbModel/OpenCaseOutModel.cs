using System;

namespace NetHozlapCommon.Model.DbModel
{
    /// <summary>
    /// One outgoing case-opening row; Body holds the XML placed inside a Message element of the
    /// envelope.
    /// </summary>
    public class OpenCaseOutModel
    {
        public int dbID { get; set; }
        public string Body { get; set; }
        public string LicenseNumber { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateOpenCaseCreated { get; set; }
        public DateTime DateFileOutCreated { get; set; }
        public DateTime DateWriteResponseOpenCase { get; set; }
        public DateTime DateReceiveWriteOpenCase { get; set; }
        public int IsSendToHozlap { get; set; }
        public string SourceCaseNumber { get; set; }
        public string CaseNumber { get; set; }
        public string CaseTypeID { get; set; }
        public string ErrorMessage { get; set; }
        public int ResponseFlagType { get; set; }
        public int FileID { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Int flag from the database rather than a bool.
        /// </summary>
        public int IgnoreDuplicateInDay { get; set; }
        public string FileOutNumerator { get; set; }
    }
}
