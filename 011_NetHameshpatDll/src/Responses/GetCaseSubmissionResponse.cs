/*
 * Wraps a submissions-by-case reply body together with an error id that is null until set.
 */
using NetHameshpatDll.Responses.Body.GetCaseSubmission;

namespace NetHameshpatDll.Responses
{
    public class GetCaseSubmissionResponse
    {
        public string ErrorID;
        public GetSubmissionsByCaseResponse ResBody;
        public GetCaseSubmissionResponse()
        {
            ErrorID = null;
        }
    }
}
