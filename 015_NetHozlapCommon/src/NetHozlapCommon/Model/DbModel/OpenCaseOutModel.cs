/*
 * Describes one outgoing open-case record and pairs the table name and each property with a string
 * constant, so code that builds queries can name columns without repeating literals. Each _F_
 * constant's value equals the name of the property with the same suffix, so renaming either side
 * alone breaks that match.
 */
using System;

namespace NetHozlapCommon.Model.DbModel
{
    public class OpenCaseOutModel
    {
        // Table and column names, as created by 012 DataAccess.CreateTables.
        public const string _DBTABLE = "OpenCaseOut";
        public const string _F_dbID = "dbID";
        public const string _F_Body = "Body";
        public const string _F_LicenseNumber = "LicenseNumber";
        public const string _F_DateCreated = "DateCreated";
        public const string _F_DateOpenCaseCreated = "DateOpenCaseCreated";
        public const string _F_DateFileOutCreated = "DateFileOutCreated";
        public const string _F_DateWriteResponseOpenCase = "DateWriteResponseOpenCase";
        public const string _F_DateReceiveWriteOpenCase = "DateReceiveWriteOpenCase";
        public const string _F_IsSendToHozlap = "IsSendToHozlap";
        public const string _F_SourceCaseNumber = "SourceCaseNumber";
        public const string _F_CaseNumber = "CaseNumber";
        public const string _F_CaseTypeID = "CaseTypeID";
        public const string _F_ErrorMessage = "ErrorMessage";
        public const string _F_ResponseFlagType = "ResponseFlagType";
        public const string _F_FileID = "FileID";
        public const string _F_Description = "Description";
        public const string _F_IgnoreDuplicateInDay = "IgnoreDuplicateInDay";
        public const string _F_FileOutNumerator = "FileOutNumerator";
        /// <summary>
        /// Properties mirror the constants above one to one and in the same order; CaseTypeID and
        /// FileOutNumerator are strings while FileID, IsSendToHozlap and IgnoreDuplicateInDay are
        /// ints.
        /// </summary>
        public int dbID { get; set; }
        /// <summary>
        /// EnvelopeOpenCase inserts Body unescaped inside a Message element, so it has to be XML
        /// content already.
        /// </summary>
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
        public int IgnoreDuplicateInDay { get; set; }
        public string FileOutNumerator { get; set; }
    }
}
