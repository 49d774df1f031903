/*
 * View model for a motion with shared arguments, a document identifier and a notes string. The
 * constructor sets all three, so none is null on a new instance.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P73 : BaseMotion
    {
        public P73()
        {
            Arguments = new BaseMotionArguments();
            SubmissionTaskDocumentID = string.Empty;
            Description = string.Empty;
        }
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "T1", ShortName = "מזהה פ. לצדדים")]
        public string SubmissionTaskDocumentID { get; set; }
        [Display(Name = "T2", ShortName = "הערות")]
        public string Description { get; set; }
    }
}
