/*
 * Case opening status row holding a response flag, error text, change time, source and case
 * numbers, case type id and description.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiOpenCaseOutStatusModel
    {
        public int ResponseFlagType { get; set; }
        public string ErrorDescription { get; set; }
        public DateTime DateChanged { get; set; }
        public string SourceCaseNumber { get; set; }
        public string CaseNumber { get; set; }
        public string CaseTypeID { get; set; }
        public string Description { get; set; }
    }
}
