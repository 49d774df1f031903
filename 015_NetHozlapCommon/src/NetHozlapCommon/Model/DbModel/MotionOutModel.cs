/*
 * Holds one outgoing motion record: its XML body, license, case and process identifiers,
 * timestamps for creation, output file and response, and integer flags and codes for sending,
 * abort and response state.
 */
using System;
using NetHozlapCommon.Model.Common;
using NetHozlapCommon.Model.Events.Entity;

namespace NetHozlapCommon.Model.DbModel
{
    public class MotionOutModel
    {
        public int dbID { get; set; }
        /// <summary>
        /// EnvelopeOpenMotion copies Body unescaped between Message tags, so it must already be
        /// well-formed XML content.
        /// </summary>
        public string Body { get; set; }
        public string LicenseNumber { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateMotionItemCreated { get; set; }
        public DateTime DateFileOutCreated { get; set; }
        public DateTime DateWriteResponseMotion { get; set; }
        public DateTime DateReceiveWriteMotion { get; set; }
        public int IsSendToHozlap { get; set; }
        public string CaseHozlap { get; set; }
        public string ProcessNumber { get; set; }
        public int MotionID { get; set; }
        public int MotionTypeID { get; set; }
        public string HozlapInternalID { get; set; }
        public string ErrorMessage { get; set; }
        public int ResponseFlagType { get; set; }
        public int SystemID { get; set; }
        public int FileID { get; set; }
        public int IsAbort { get; set; }
        public string ResponseFileName { get; set; }
        public bool IsAfterFix { get; set; }
        public int ModuleVersion { get; set; }
    }
}
