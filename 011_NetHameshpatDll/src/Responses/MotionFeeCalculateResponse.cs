/*
 * Holds a calculated fee sum and an error code that starts null.
 */
namespace NetHameshpatDll.Responses
{
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class MotionFeeCalculateResponse
    {
        public int Sum;
        public string ErrorID;

        public MotionFeeCalculateResponse()
        {
            this.ErrorID = null;
        }
    }
}
