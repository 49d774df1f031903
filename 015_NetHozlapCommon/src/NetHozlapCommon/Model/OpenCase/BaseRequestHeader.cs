/*
 * Header of an OpenCase request: request number, plus the user's type and id.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    public class BaseRequestHeader
    {
        public BaseRequestHeader()
        {
        }

        public int RequestId { get; set; }

        public string UserType { get; set; }

        public string UserId { get; set; }
    }
}
