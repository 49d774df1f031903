/*
 * Holds one integer document type code; an unset value serializes as zero, not absent.
 */
using System.Xml.Serialization;
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionSubmissionTask
    {
        /// <summary>
        /// סוג מסמך
        /// </summary>
        public int SubmissionTaskDocumentID { get; set; }
        public BaseMotionSubmissionTask() { }
    }
}
