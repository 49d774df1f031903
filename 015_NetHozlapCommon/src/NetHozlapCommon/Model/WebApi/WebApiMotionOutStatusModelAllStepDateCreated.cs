/*
 * Motion status row with a creation time and two nullable step times, which are null while that
 * step has no time, plus a flag, error text, system id and process number.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    /// <summary>
    /// כולל מועד חד פעמית
    /// </summary>
    public class WebApiMotionOutStatusModelAllStepDateCreated
    {
        public int ResponseFlagType { get; set; }
        public string ErrorDescription { get; set; }
        public DateTime? DateWriteResponseMotion { get; set; }
        public DateTime? DateFileOutCreated { get; set; }
        public DateTime DateCreated { get; set; }
        public int SystemID { get; set; }
        public string ProcessNumber { get; set; }
    }
}
