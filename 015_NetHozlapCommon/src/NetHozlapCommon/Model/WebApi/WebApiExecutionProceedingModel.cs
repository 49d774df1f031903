using System;

namespace NetHozlapCommon.Model.WebApi
{
    /// <summary>
    /// 3.1 
    /// 3.2   סטטוס חוקי על ביצוע
    /// </summary>
    public class WebApiExecutionProceedingModel
    {
        /// <summary>
        /// The numbers in the field summaries refer to field positions in the office's message, not
        /// to any order in this class.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// שדה 1
        /// </summary>
        public DateTime DateCteated { get; set; }
        /// <summary>
        /// שדה 13
        /// </summary>
        public string SourceCaseSequenceNum { get; set; }
        /// <summary>
        /// שדה 3
        /// </summary>
        public string ExecutionProceedingType { get; set; }
        /// <summary>
        /// This field has no field number, unlike its neighbours.
        /// </summary>
        public string HolderCasePartyDesc { get; set; }
        /// <summary>
        /// שדה 16
        /// </summary>
        public int HolderID { get; set; }
        /// <summary>
        /// שדה 12
        /// </summary>
        public string AdditionalCommnets { get; set; }
    }
}
