/*
 * Holds a calculated case fee: the total sum, two flags for extra fee parts, and an error id that
 * starts null.
 */
namespace NetHameshpatDll.Responses
{
    public class CaseFeeCalculateResponse
    {
        public int Sum;
        public bool IsSecondHalfFeeExist;
        public bool IsVerdictFeeExist;
        public string ErrorID;

        public CaseFeeCalculateResponse()
        {
            ErrorID = null;
        }

    }
}
