/*
 * Wraps a parties-by-case reply body with an error id that starts null.
 */
using NetHameshpatDll.Responses.Body.GetCaseSides;

namespace NetHameshpatDll.Responses
{
    public class GetCasePartiesResponse
    {
        public string ErrorID;

        public GetPartiesByCaseResponse ResBody;

        public GetCasePartiesResponse()
        {
            ErrorID = null;
        }
    }
}
