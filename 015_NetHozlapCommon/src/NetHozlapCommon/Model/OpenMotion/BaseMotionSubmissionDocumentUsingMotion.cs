/*
 * Document-submission motion that holds only a document type number, 0 when unset.
 */
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionSubmissionDocumentUsingMotion
    {
        public int MotionDocumentType { get; set; }
    }
}
