/*
 * Motion payload that holds only a numeric case-close reason; an unset value is written as 0.
 */
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionCaseOutOfUnionAndClosing
    {
        public int CaseCloseReasonID {get; set;}
    }
}
